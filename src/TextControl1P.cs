using UnityEngine;

/// <summary>
/// Writes the player 1 score into the attached TextMesh.
/// </summary>
public class TextControl1P : MonoBehaviour {

	TextMesh MyScore;
    // Use this for initialization
    void Start () {
	  	MyScore = GetComponent<TextMesh>();
    }
	
	// スコア表示
	public void DrawScore(int score){
		MyScore.text = "SCORE : " + score;
	}

    // Update is called once per frame
    void Update () {
    }
}
