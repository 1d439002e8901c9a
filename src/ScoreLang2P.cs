using UnityEngine;

/// <summary>
/// 制限時間の文字表記
/// </summary>
public class ScoreLang2P : MonoBehaviour {
	public Sprite[] lang;

	// Use this for initialization
	void Start() {
		// Language 0 selects lang[0]. Every other value selects lang[1].
		if( Def.Language == 0 ) {		// 英語
			GetComponent<SpriteRenderer>().sprite = lang[0];
		} else {						// 日本語
			GetComponent<SpriteRenderer>().sprite = lang[1];
		}
	}
	
	// Update is called once per frame
	void Update() {
	}
}
