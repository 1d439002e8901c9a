/*
 * Runs the number-clearing match, where each player clears pieces 1 to 9 in order. It holds p1_no
 * and p2_no, the next number each player needs, which the pointer scripts read and advance. At
 * start it sets Def.GameState to 2 and loads the background picked by Def.BgNo. Each frame it
 * checks for a winner, spawns the end effects once, then turns each new touch or left click into a
 * pointer object: left of x = 0 for player 1, right of it for player 2.
 */
using UnityEngine;

public class NineMain : MonoBehaviour
{
	/// <summary>
	//定数
	/// </summary>

	public const int CLEAR_SCORE = 10;

	/// <summary>
	//フィールド
	//各オブジェクトに対応する値の定義
	/// </summary>

	public GameObject pointer1P;
	public GameObject pointer2P;

	/// <summary>
	/// Next number player 1 must clear: 1 at start, 10 once all nine are cleared.
	/// </summary>
	public int p1_no;
	public int p2_no;

	/// <summary>
	/// Set once the end effects are spawned, so DrawGameOver creates them a single time.
	/// </summary>
	public bool EffectFlag1;

	public GameOverEffect go;
	public PlayerWin win;

	/// <summary>
	//メソッド
	/// </summary>

	//初期化処理
	void Start () {
		Def.GameState = 2;
		EffectFlag1 = false;

		SelectBG ();

		p1_no = 1;
		p2_no = 1;
	}

	//フレーム更新
	void Update () {
		CheckGameClear ();
		DrawGameOver ();

		int TouchCnt = Input.touchCount;
		for (int i = 0; i < TouchCnt; i++)
		{
			Touch Tcur = Input.GetTouch (i);

			// Touch positions are turned into world space so that x = 0 splits the two players'
			// halves.
			Vector2 tp = (Vector2)Camera.main.ScreenToWorldPoint (Tcur.position);

			if (tp.x < 0.0f)
			{
				//移動の始まり
				if (Tcur.phase == TouchPhase.Began)
				{
					// Instantiate below uses this object's position, so the object is first moved
					// to the touch point.
					transform.position = tp;

					//カーソル要素を作る
					Instantiate(pointer1P, transform.position, transform.rotation);
				}
			}
			else if(tp.x > 0.0f)
			{
				//移動の始まり
				if (Tcur.phase == TouchPhase.Began)
				{
					transform.position = tp;

					//カーソル要素を作る
					Instantiate(pointer2P, transform.position, transform.rotation);
				}
			}
		}

		// Mouse input is read only when Def.DebugMode is 0, and a click uses the same left and
		// right split as touches.
		if (Def.DebugMode == 0) {
			//左クリック
			if (Input.GetMouseButtonDown (0)) {
				Vector2 Pos = (Vector2)Camera.main.ScreenToWorldPoint (Input.mousePosition);
				transform.position = Pos;

				if(Pos.x < 0.0f)
				{
					transform.position = Pos;

					Instantiate(pointer1P, transform.position, transform.rotation);
				}
				else if(Pos.x > 0.0f)
				{
					transform.position = Pos;

					Instantiate(pointer2P, transform.position, transform.rotation);
				}
			}
		}
	}

	//ゲームクリア処理
	public bool CheckGameClear () {
		// Once decided, the result stays, though the other player may still finish later.
		if (Def.GameState == 3) {
			return (true);
		}
		//両者が同時になってしまったとき
		if (p1_no == CLEAR_SCORE && p2_no == CLEAR_SCORE) {
			// Both reaching 10 in the same check is a draw, stored as WhosWin 4. The branches
			// below store 0 for player 1 and 1 for player 2.
			Def.GameState = 3;
			Def.WhosWin = 4;
			return (true);
		} else if (p1_no >= CLEAR_SCORE) {
			//プレイヤー1の勝ち
			Def.GameState = 3;
			Def.WhosWin = 0;
			return (true);
		} else if (p2_no >= CLEAR_SCORE) {
			//プレイヤー2の勝ち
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

	//ゲーム背景の取得
	public void SelectBG () {
		// Def.BgNo 0 to 11 loads prefab bg01 to bg12 from Resources, and any other value loads no
		// background.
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
