using UnityEngine;

/// <summary>
/// ゲームオーバー時の再チャレンジ表示クラス
/// </summary>
public class Retry : MonoBehaviour {
	public Sprite[] RetryImg;

	// Use this for initialization
	void Start() {
		// A GameMode other than 0 or 1 keeps the sprite set in the scene.
		if( Def.GameMode == 0 ) {		// ノーマルモード
			GetComponent<SpriteRenderer>().sprite = RetryImg[0];
		} else if( Def.GameMode == 1 ) {		// シャッフルモード
			if( Def.ShuffleNo >= Def.STAGE_END ) {	// ステージ数より上にあたったら！
				GetComponent<SpriteRenderer>().sprite = RetryImg[2];	// グレートな表示のポインタ指し！
			} else {
				GetComponent<SpriteRenderer>().sprite = RetryImg[1];	// 普通のシャッフルの表示のポインタ指し！
			}
		}
	}
	
	// Update is called once per frame
	void Update() {
	}
}
