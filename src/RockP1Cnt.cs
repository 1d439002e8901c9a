/// <summary>
/// Counts P1's points through AddScore and pushes the count to GrpScore every frame.
/// </summary>
public class RockP1Cnt : UnityEngine.MonoBehaviour
{
	int score;
	public DrawScore1P GrpScore;


	public void AddScore(){
		score++;
	}
	public int GetScore(){
		return score;
	}
	void Start ()
	{
		score=(int)Def.NUMBER.SCORE_START;
	}

	void Update ()
	{
		GrpScore.SetScore (GetScore ());
	}
}
