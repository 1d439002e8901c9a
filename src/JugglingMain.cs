using UnityEngine;

/// <summary>
/// Juggling controller. The first player to reach 30 points wins.
/// </summary>
public class JugglingMain : MonoBehaviour
{
	public const int CLEAR_SCORE = 30;

	public bool EffectFlag1;

	public GameOverEffect go;
	public PlayerWin win;

	public P1Cnt player1;
	public P2Cnt player2;

	//初期化処理
	void Start () {
		// Keeps the end effects from spawning more than once.
		EffectFlag1 = false;

		SelectBG ();

		Def.GameState = 2;
	}

	//フレーム更新
	void Update () {
		CheckGameClear ();
		DrawGameOver ();
	}

	//ゲームクリア処理
	public bool CheckGameClear() {
		// Player 1 is checked first, so if both reach 30 in the same frame, player 1 wins.
		if (player1.GetScore () >= CLEAR_SCORE) {
			Def.GameState = 3;
			Def.WhosWin = 0;
			return (true);
		}
		if (player2.GetScore () >= CLEAR_SCORE) {
			Def.GameState = 3;
			Def.WhosWin = 1;
			return (true);
		}
		return (false);
	}

	//ゲームオーバー描画
	public void DrawGameOver () {
		if (Def.GameState == 3 && EffectFlag1 == false) {
			Instantiate (go, transform.position, transform.rotation);
			Instantiate (win, transform.position, transform.rotation);
			EffectFlag1 = true;
		}
	}

	//ゲーム背景選別
	public void SelectBG () {
		// BgNo 0 to 11 selects bg01 to bg12, as in the other games. Any other value leaves no
		// background.
		if (Def.BgNo >= 0 && Def.BgNo <= 11) {
			Instantiate (Resources.Load ("bg" + (Def.BgNo + 1).ToString ("00"), typeof(GameObject)));
		}
	}
}
