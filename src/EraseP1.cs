using UnityEngine;

public class EraseP1 : MonoBehaviour {
	
	//加算される得点
	private int score;
	
	//取得いれエフェクト
	public P1ScoreAdd AddEffect;
	
	//画面のスコア要素
	public DrawScore1P GrpScore;
	
	//SE
	public AudioClip impact;
	AudioSource audio;
	
	//m_P1スコアから減算げ
	public void SubScore(int no){
		// The -1 popup does not depend on no. The clamp runs after subtracting, so score 0 minus 1
		// stays 0.
		score -= no;
		//マイナス１したぞ！を表示させる
		AddEffect.AddPl1Score(-1);
		Instantiate (AddEffect, transform.position, Quaternion.Euler (0, 0, 0));//ついでの表示
		if (score < 0) {
			score = 0;
		}
	}
	
	public void AddScore(int n){
		score += n;	//スコア加算
		AddEffect.AddPl1Score(n);
		Instantiate (AddEffect, transform.position, Quaternion.Euler (0, 0, 0));//ついでの表示
		//SE再生
		audio.pitch = 1.0f + Random.Range (0.000f, 0.100f);
		audio.PlayOneShot(impact, 0.3f);
	}
	
	//スコア取得用
	 public int GetScore(){
		return score;
	}
	
	// Use this for initialization
	void Start () {
		//自分が持ってるSE設定
		audio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		//GrpScoreに自分のスコア代入
		GrpScore.SetScore(GetScore());
	}
}
