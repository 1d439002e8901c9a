/// <summary>
/// Each frame shows digit[score / 10], the tens digit of DrawScore1P's score, so a score of 27
/// selects index 2.
/// </summary>
public class FirstDigit1P : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] digit;
	int no;
	
	private void GetNo()
	{
		no=UnityEngine.Object.FindObjectOfType<DrawScore1P>().GetScore()/10;
		GetComponent<UnityEngine.SpriteRenderer>().sprite = digit[no];

	}
	void Start ()
	{
		GetNo();
	}

	void Update ()
	{
		GetNo();
	}
}
