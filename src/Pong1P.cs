/*
 * Player 1's paddle on the left. It keeps player 1's score and sends it to its DrawScore1P display
 * every frame. Update picks a direction from input: a touch left of x = 0, or a left click at x -1
 * or less, sets dir 1 (down) if it is more than 0.3 below the paddle, dir 2 (up) if it is more
 * than 0.3 above, and 0 inside that band. FixedUpdate then steps the paddle by that direction.
 */
using UnityEngine;

public class Pong1P : MonoBehaviour
{
	/// <summary>
	//フィールド
	//各オブジェクトに対応する値の定義
	/// </summary>

	private int score;
	public DrawScore1P GrpScore;
	
	int dir;
	Rigidbody2D rig;

	public P1ScoreAdd AddEffect;

	public int counter;

	/// <summary>
	//メソッド
	/// </summary>

	//スコアの減算
	public void SubScore(int no) {
		// Clamped only after the effect spawns, so a score of 1 minus 3 ends at 0.
		score -= no;

		//演出処理
		AddEffect.AddPl1Score(-1);
		Instantiate (AddEffect, transform.position, Quaternion.Euler (0, 0, 0));

		if (score < 0) {
			score = 0;
		}
	}

	//スコアの加算
	public void AddScore(int n) {
		score += n;

		//演出処理
		AddEffect.AddPl1Score(n);
		Instantiate (AddEffect, transform.position, Quaternion.Euler (0, 0, 0));
	}

	//スコアの取得
	public int GetScore() {
		return(score);
	}

	//フィールド初期化
	void InitField () {
		score = 0;
	}

	//初期化処理
	void Start () {
		InitField ();

		dir = 0;
		rig = GetComponent<Rigidbody2D>();

		counter = 0;
	}

	//フレーム更新
	void Update () {
		GrpScore.SetScore (GetScore ());
		int TouchCnt = Input.touchCount;
		for (int i = 0; i < TouchCnt; i++)
		{
			Touch Tcur = Input.GetTouch (i);
			
			Vector2 tp = (Vector2)Camera.main.ScreenToWorldPoint (Tcur.position);
			
			// Began, Moved and Stationary all keep steering, so holding a finger keeps the paddle
			// moving toward it.
			if (Tcur.phase == TouchPhase.Began || Tcur.phase == TouchPhase.Moved || Tcur.phase == TouchPhase.Stationary)
			{
				//ここでの移動が有効範囲内かチェック
				if(tp.x < 0.0f)
				{
					//タッチの位置で1P上下(低):dir=1/(高:dir=2)を決定
					if(transform.position.y - 0.3f > tp.y)
					{
						dir = 1;
					}
					else if(transform.position.y + 0.3f < tp.y)
					{
						dir = 2;
					}
					else
					{
						dir = 0;
					}
				}
			}
			
			// Any lifted finger stops the paddle, even one on the other half.
			if(Tcur.phase == TouchPhase.Ended)
			{
				dir = 0;
			}
		}
		
		if (Def.DebugMode == 0) {
			//左クリック
			if(Input.GetMouseButtonDown(0))
			{
				Vector2 Pos = (Vector2)Camera.main.ScreenToWorldPoint (Input.mousePosition);
				// Clicks between x -1 and 0 are ignored, though touches there still count.
				if(Pos.x <= -1.0f)
				{
					//タッチの位置で1P上下(低):dir=1/(高:dir=2)を決定
					if(transform.position.y - 0.3f > Pos.y)
					{
						dir = 1;
					}
					else if(transform.position.y + 0.3f < Pos.y)
					{
						dir = 2;
					}
					else
					{
						dir = 0;
					}
				}
			}
			// The direction set on the press frame holds until release, since GetMouseButtonDown
			// fires only once.
			if(Input.GetMouseButtonUp(0))
			{
				dir = 0;
			}
		}
	}

	//物理現象を伴う移動処理
	void FixedUpdate() {
		if (dir == 1) {
			//画面内の移動制限
			if(rig.position.y >= -3.77)
			{
				// The limit is checked before the 0.5 step, so the paddle can pass -3.77, for
				// example from -3.7 to -4.2.
				rig.MovePosition ((Vector2)(transform.position + new Vector3(0.0f, -0.5f, 0.0f)));
			}
		} else if (dir == 2) {
			//画面内の移動制限
			if(rig.position.y <= 3.77)
			{
				// The same pre-step check at the top lets the paddle go from 3.7 to 4.2.
				rig.MovePosition ((Vector2)(transform.position + new Vector3(0.0f, 0.5f, 0.0f)));
			}
		}
	}
}
