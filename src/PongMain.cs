/*
 * Runs the pong match. At start it loads the background picked by Def.BgNo and sets Def.GameState
 * to 1. Each frame it reads both paddles' scores, and the first one at CLEAR_SCORE or more ends
 * the game with Def.GameState 3 and Def.WhosWin 0 or 1. DrawGameOver then spawns the game-over and
 * winner effects, and EffectFlag1 makes sure this happens only once. A value of Def.BgNo outside 0
 * to 11 loads no background.
 */
using UnityEngine;

public class PongMain : MonoBehaviour
{
	/// <summary>
	//定数
	/// </summary>
	
	public const int CLEAR_SCORE = 5;

	/// <summary>
	//フィールド
	//各オブジェクトに対応する値の定義
	/// </summary>

	public bool EffectFlag1;

	public GameOverEffect go;
	public PlayerWin win;

	/// <summary>
	//メソッド
	/// </summary>

	//初期化処理
	void Start () {
		EffectFlag1 = false;

		SelectBG ();

		Def.GameState = 1;
	}

	//フレーム更新
	void Update () {
		CheckGameClear ();
		DrawGameOver ();
	}

	//ゲームクリア処理
	public bool CheckGameClear() {
		// Player 1 is checked first, so if both reach 5 on the same frame, player 1 is recorded as
		// the winner.
		int p1score = FindObjectOfType<Pong1P> ().GetScore ();
		//プレイヤー1の勝ち
		if (p1score >= CLEAR_SCORE) {
			Def.GameState = 3;
			Def.WhosWin = 0;
			return (true);
		}

		int p2score = FindObjectOfType<Pong2P> ().GetScore ();
		//プレイヤー2の勝ち
		if (p2score >= CLEAR_SCORE) {
			Def.GameState = 3;
			Def.WhosWin = 1;
			return (true);
		}

		//決着がついていない
		return (false);
	}

	//ゲームオーバー描画
	public void DrawGameOver () {
		// Called after CheckGameClear in the same Update, so the effects appear on the frame a
		// winner is decided.
		if (Def.GameState == 3) {
			if (EffectFlag1 == false) {
				Instantiate (go, transform.position, transform.rotation);
				Instantiate (win, transform.position, transform.rotation);

				EffectFlag1 = true;
			}
		}
	}

	//ゲーム背景選別
	public void SelectBG () {
		// Def.BgNo 0 to 11 loads prefab bg01 to bg12 from Resources.
		if (Def.BgNo == 0) {
			GameObject bg01 = Instantiate (Resources.Load ("bg01", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 1) {
			GameObject bg01 = Instantiate (Resources.Load ("bg02", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 2) {
			GameObject bg01 = Instantiate (Resources.Load ("bg03", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 3) {
			GameObject bg01 = Instantiate (Resources.Load ("bg04", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 4) {
			GameObject bg01 = Instantiate (Resources.Load ("bg05", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 5) {
			GameObject bg01 = Instantiate (Resources.Load ("bg06", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 6) {
			GameObject bg01 = Instantiate (Resources.Load ("bg07", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 7) {
			GameObject bg01 = Instantiate (Resources.Load ("bg08", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 8) {
			GameObject bg01 = Instantiate (Resources.Load ("bg09", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 9) {
			GameObject bg01 = Instantiate (Resources.Load ("bg10", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 10) {
			GameObject bg01 = Instantiate (Resources.Load ("bg11", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 11) {
			GameObject bg01 = Instantiate (Resources.Load ("bg12", typeof(GameObject))) as GameObject;
		}
	}
}
