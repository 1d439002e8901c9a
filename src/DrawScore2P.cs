/// <summary>
/// Holds the P2 score. Update restores score1 from the last SetScore value every frame.
/// </summary>
public class DrawScore2P : UnityEngine.MonoBehaviour
{
	public int score1;
	int temp;

	public void SetScore(int n){
		score1 = n;
		temp = n;
	}
	public int GetScore(){
		return score1;
	}
	
	void Start ()
	{
		score1 = (int)Def.NUMBER.SCORE_START;
	}

	void Update ()
	{
		score1 = temp;
	}
}
