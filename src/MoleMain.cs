/*
 * Runs the two-player mole round. Every few frames it raises one mole on each half of the screen,
 * P1 on the left and P2 on the right, with positions chosen independently and colours in mirrored
 * pairs, until 30 pairs have appeared. Pointers add to the scores through AddScoreP1 and
 * AddScoreP2. Once more than 90 frames have passed after the last pair, CheckGameClear compares
 * the scores and sets Def.GameState to 3 with the result in Def.WhosWin. On the next frame,
 * DrawGameOver spawns the end effects once. Taps and clicks spawn pointers, as in the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MoleMain : MonoBehaviour {

	private const int TURN = 30;				//モグラを出す回数

	public GameObject pointer;

	//モグラ
	public Mole01 Red;
	public Mole01 Blue;
	public Mole01 Yellow;

	private int P1Score;
	private int P2Score;

	private int P1Pos;
	private int P2Pos;

	public 	 DrawScore1P GrpScoreP1;
	public 	 DrawScore2P GrpScoreP2;
	private int Order;

	public GameOverEffect go;    
	public PlayerWin win;
	public  bool EffectFlag1;
	private int Timer;
	private int Timer2;
	private int NextTime;

	/// <summary>
	/// Cell centres of each half's 4x4 grid, listed row by row from the top; P2's columns mirror
	/// P1's.
	/// </summary>
	private float[] P1x = new float[]{ 
		-7.5f,-5.5f,-3.5f,-1.5f,-7.5f,-5.5f,-3.5f,-1.5f,-7.5f,-5.5f,-3.5f,-1.5f,-7.5f,-5.5f,-3.5f,-1.5f
	};
	private float[] P1y = new float[]{
		1.5f,1.5f,1.5f,1.5f,-0.5f,-0.5f,-0.5f,-0.5f,-2.5f,-2.5f,-2.5f,-2.5f,-4.5f,-4.5f,-4.5f,-4.5f
	};
	private float[] P2x = new float[]{ 
		1.5f,3.5f,5.5f,7.5f,1.5f,3.5f,5.5f,7.5f,1.5f,3.5f,5.5f,7.5f,1.5f,3.5f,5.5f,7.5f
	};
	private float[] P2y = new float[]{
		1.5f,1.5f,1.5f,1.5f,-0.5f,-0.5f,-0.5f,-0.5f,-2.5f,-2.5f,-2.5f,-2.5f,-4.5f,-4.5f,-4.5f,-4.5f
	};

	//P1の点数を得る
	public void AddScoreP1(int a) {
		// Scores never go below zero: 0 plus a -1 penalty gives -1, which is clamped back to 0.
		P1Score += a;
		if( P1Score <= 0 ) {
			P1Score = 0;
		}
	}
	//P2の点数を得る
	public void AddScoreP2(int a) {
		P2Score += a;
		if( P2Score <= 0 ) {
			P2Score = 0;
		}
	}
	//P1の点数取得
	public int GetScoreP1() {
		return P1Score;
	}
	//P2の点数取得
	public int GetScoreP2() {
		return P2Score;
	}

	// Use this for initialization
	void Start () {
		Def.GameState = 1;
		Timer    = 0;
		P1Score  = 0;
		P2Score  = 0;
		P1Pos    = 0;
		P2Pos    = 0;
		Order    = 0;
		// The first pair appears once Timer passes 100; later gaps are drawn from 20 to 69.
		NextTime = 100;
		Timer2   = 0;
		EffectFlag1 = false;
		//BGを選択する
		SelectBG();
	}

	//ゲームクリアを判定する
	public bool CheckGameClear() {

		//プレイヤー１のスコアが上なら
		if( GetScoreP1() > GetScoreP2() ) {
			// WhosWin is 0 when P1 leads, 1 when P2 leads and 4 on a tie.
			Def.GameState = 3;
			Def.WhosWin    = 0;
			return true;
		}
		//プレイヤー２のスコアが上なら
		if( GetScoreP2() > GetScoreP1() ) {
			Def.GameState = 3;
			Def.WhosWin    = 1;
			return true;
		}
		if( GetScoreP2() == GetScoreP1() ) {
			Def.GameState = 3;
			Def.WhosWin    = 4;
			return true;
		}

		return true;
	}


	//ゲームオーバーまたはゲームクリアの時にGameoverまたはGameClearを表示する。
	public void DrawGameOver() {

		// EffectFlag1 limits the game-over and winner effects to a single spawn.
		if(Def.GameState==3 && !EffectFlag1){
			Instantiate(go, transform.position, transform.rotation);
			Instantiate(win, transform.position, transform.rotation);
			EffectFlag1 = true;
		}

	}

	// Update is called once per frame
	void Update () {

		GrpScoreP1.SetScore(GetScoreP1());
		GrpScoreP2.SetScore(GetScoreP2());

		Timer++;

		//ゲームオーバー、ゲームクリア
		DrawGameOver();

		if( Order < TURN ) {
			if( Timer > NextTime ) {
				//順序を次へ
				NextTime = UnityEngine.Random.Range(20,70);

				int r = UnityEngine.Random.Range(1,14);
				// Steps 1 to 13 cells on, modulo 15, so a side never repeats the same cell twice
				// in a row. For example, P1Pos 10 plus 7 gives 17 % 15 = 2, which is cell (-3.5,
				// 1.5).
				P1Pos = (P1Pos + r) % 15;
				r = UnityEngine.Random.Range(1,14);
				P2Pos = (P2Pos + r) % 15;
				//P1。プレイヤーから見て上、プレイヤー2から見て下
				Order++;
				// e picks the pair: 0 gives P1 Red and P2 Blue, 1 gives the reverse, and 2 gives
				// Yellow on both sides.
				int e = UnityEngine.Random.Range(0,3);
				Vector3 k = new Vector3(P1x[P1Pos]-0.005f,P1y[P1Pos]+0.1f,0);
				if( e == 0 ) {
					Instantiate(Red, k, transform.rotation);
				} else if( e == 1 ) {
					Instantiate(Blue, k, transform.rotation);
				} else if( e == 2 ) {
					Instantiate(Yellow, k, transform.rotation);
				}
				k = new Vector3(P2x[P2Pos]-0.005f,P2y[P2Pos]+0.1f,0);
				if( e == 0 ) {
					Instantiate(Blue, k, transform.rotation);
				} else if( e == 1 ) {
					Instantiate(Red, k, transform.rotation);
				} else if( e == 2 ) {
					Instantiate(Yellow, k, transform.rotation);
				}
				Timer = 0;
			}
		} else {
			Timer2++;
			// Once all 30 pairs are out, it waits until Timer2 passes 90 and then decides the
			// result on every frame.
			if( Timer2 > 90 ) {
				CheckGameClear();
			}
		}

		int mn = Input.touchCount;
		for(int i = 0; i< mn;i++) {
			Touch t = Input.GetTouch(i);
			Vector2 tpos = Camera.main.ScreenToWorldPoint(t.position);
			if ( t.phase == TouchPhase.Began ) {
				// This object is moved to the tap so the pointer spawns there; the end effects are
				// later created wherever that leaves it.
				transform.position = tpos;
				Instantiate(pointer,transform.position,transform.rotation);
			}
		}

		if( Def.DebugMode == 0 ) {
			if ( Input.GetMouseButtonDown(0) ) {
				Vector2 tpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				transform.position = tpos;
				Instantiate(pointer,transform.position,transform.rotation);
			}
		}

	}

	//背景の選択
	public void SelectBG() {
		// Def.BgNo values 0 to 11 load bg01 to bg12 from Resources; any other value adds no
		// background.
		if( Def.BgNo == 0 ) {
			GameObject obj = Instantiate (Resources.Load ("bg01",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 1 ) {
			GameObject obj = Instantiate (Resources.Load ("bg02",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 2 ) {
			GameObject obj = Instantiate (Resources.Load ("bg03",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 3 ) {
			GameObject obj = Instantiate (Resources.Load ("bg04",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 4 ) {
			GameObject obj = Instantiate (Resources.Load ("bg05",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 5 ) {
			GameObject obj = Instantiate (Resources.Load ("bg06",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 6 ) {
			GameObject obj = Instantiate (Resources.Load ("bg07",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 7 ) {
			GameObject obj = Instantiate (Resources.Load ("bg08",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 8 ) {
			GameObject obj = Instantiate (Resources.Load ("bg09",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 9 ) {
			GameObject obj = Instantiate (Resources.Load ("bg10",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 10 ) {
			GameObject obj = Instantiate (Resources.Load ("bg11",typeof(GameObject))) as GameObject;
		} else if ( Def.BgNo == 11 ) {
			GameObject obj = Instantiate (Resources.Load ("bg12",typeof(GameObject))) as GameObject;
		}
	}

}
