using UnityEngine;

/// <summary>
/// 終了勝利者表示
/// </summary>
public class PlayerWin : MonoBehaviour {
	public SpriteRenderer show;	// メニューに進めるメッセージ表示プログラム
	private int counter;		// メッセージのカウンタ
	public Sprite[] who;			// 勝利者のスプライト用（0：PLAER1、1：PLAYER2、2：WINLOSE1P、3：WINLOSE2P、4：GREATWINLOSE1P、5：GREATWINLOSE2P、6：グレートプレイヤー、7：WINLOSEDrow、8：WINLOSEノーマル、9：WINLOSEシャッフル);

	/// <summary>
	/// メニューに進めるメッセージの表示と非表示の切り替え
	/// </summary>
	void SwitchShow() {
		++counter;
		// A 30-frame cycle: shown for 15 frames, then hidden for 15. It starts shown because
		// counter is 1 on the first call.
		if( ( counter % 30 ) < 15 ) {		// 表示設定
			show.enabled = true;		// 表示
		} else {
			show.enabled = false;		// 非表示
		}
	}

	/// <summary>
	/// 出現位計算被らない場所に送り届ける
	/// </summary>
	public void HidePos() {
		// Moves the sprite out of view, because the caller then destroys only this component.
		transform.position = new Vector3( -10f, -10f, -10f );
	}

	// Use this for initialization
	void Start () {
		// Replaces any renderer assigned to show in the inspector with this object's own.
		show = gameObject.GetComponent<SpriteRenderer>();
		// English maps WhosWin 0 to 4 onto who 2, 3, 6, 7, 9; Japanese maps them onto 0, 1, 4, 5,
		// 8. Other values keep the current sprite.
		if( Def.Language == 0 ) {		// 英語
			if( Def.WhosWin == 0 ) {		// プレイヤー1が勝った場合
				show.sprite = who[2];
			} else if( Def.WhosWin == 1 ) {		// プレイヤー2が勝った場合
				show.sprite = who[3];
			} else if( Def.WhosWin == 2 ) {		// 引き分けなら
				show.sprite = who[6];
			} else if( Def.WhosWin == 3 ) {		// ウィンローズだった場合
				show.sprite = who[7];
			} else if( Def.WhosWin == 4 ) {		// ノーマルウィンローズだった場合
				show.sprite = who[9];
			}
		} else {					// 日本語
			if( Def.WhosWin == 0 ) {		// プレイヤー1が勝った場合
				show.sprite = who[0];
			} else if( Def.WhosWin == 1 ) {		// プレイヤー2が勝った場合
				show.sprite = who[1];
			} else if( Def.WhosWin == 2 ) {		// 引き分けなら
				show.sprite = who[4];
			} else if( Def.WhosWin == 3 ) {		// ウィンローズだった場合
				show.sprite = who[5];
			} else if( Def.WhosWin == 4 ) {		// ノーマルウィンローズだった場合
				show.sprite = who[8];
			}
		}
		show.enabled = true;
		counter = 0;		// カウンタの初期化
		transform.position = new Vector3( 0f, -1.6f, 0f );
	}
	
	// Update is called once per frame
	void Update() {
		SwitchShow();
	}
}
