/// <summary>
/// Alternates between two CopyText sprites. It flips the lowest bit of changer once every 120
/// frames and reapplies the chosen sprite every frame.
/// </summary>
public class CopyRight : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] CopyText;
	int changer;
	int timer;
	
	void Start ()
	{
		changer = (int)Def.NUMBER.CHARACTOR_FIRST;
		timer = (int)Def.NUMBER.TIMER_FIRST;
	}

	void Update ()
	{
		timer++;
		if ((timer % 120) == (int)Def.NUMBER.TIMER_FIRST) {
			changer ^= 1;
		}
		GetComponent<UnityEngine.SpriteRenderer>().sprite = CopyText[changer];
	}
}
