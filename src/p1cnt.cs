/*
 * Player 1's catcher. It moves along x toward touches or clicks on the left side, from about -8 to
 * -1. Each frame its score is recounted as the number of "catchobj1p" objects whose ColStatus is
 * 0. While the state is MAIN, going more than 420 frames without steering input drops a Punish
 * object from y 10 above it.
 */
using UnityEngine;

public class p1cnt : MonoBehaviour {

	Rigidbody2D rig;
	public int dir;
	int score;
	public DrawScore1P GrpScore;

	/// <summary>
	/// Raised by p1spawn for each object spawned, and read by BasketMain and p1spawn to stop the
	/// round.
	/// </summary>
	public int count;

	/// <summary>
	/// Reset to 0 whenever a touch or click sets a direction.
	/// </summary>
	public int PunishConter;
	public GameObject Punish;
	// Use this for initialization
	void Start () {
		rig = GetComponent<Rigidbody2D> ();

		score = 0;

		count = 0;

		PunishConter = 0;
	}

	// スコア加算
	public void AddScore(){
		score++;
	}

	// スコア取得
	public int GetScore(){
		return score;
	}

	// Update is called once per frame
	void Update () {
		// Set before the recount below, so the display shows the previous frame's score.
		GrpScore.SetScore (GetScore ());


		//スコアはシーン内に配置されているボールの数を数えて表示。
		int tmpscore = 0;
		GameObject[] Balls = GameObject.FindGameObjectsWithTag ("catchobj1p");
		foreach (GameObject ball in Balls) {
			if (ball.GetComponent<p1cntobj> ().ColStatus == 0) {
				tmpscore++;
			}
		}
		// Replaces the stored score each frame, so the score always equals the current count of
		// caught objects.
		score = tmpscore;

		if (Def.GameState == GameStatus.MAIN) {
			PunishConter++;
			// e.g. 421 frames without steering input spawns one Punish object, then the wait
			// starts over.
			if (PunishConter > 420) {
				Vector3 pos = new Vector3 (transform.position.x, 10, transform.position.z);
				Instantiate (Punish, pos, Quaternion.Euler (0,0, 0));
				PunishConter = 0;
			}
			TouchControl();
		}

	}
	void FixedUpdate(){
		//左移動
		if (dir == 1) {
			// The bound is checked before the 0.045 step, so the catcher can end up to one step
			// past -8 or -1.
			if (rig.position.x >= -8) {
				rig.MovePosition (transform.position + new Vector3 (-0.045f, 0.0f, 0.0f));
			}
		}
		//右移動
		if (dir == 2) {
			if (rig.position.x <= -1) {
				rig.MovePosition (transform.position + new Vector3 (0.045f, 0.0f, 0.0f));
			}
		}
	}
	// タッチ操作
	void TouchControl(){
		var count = Input.touchCount;
		for (var i = 0; i < count; i++) {
			var touch = Input.GetTouch (i);//i番目にタッチをした
			var pos = Camera.main.ScreenToWorldPoint(touch.position);//タッチしたスクリーン座標をワールド座標に変換する
			// For each held touch, a touch at x -1 or less sets the direction toward it. The stop
			// test that follows is outside the left-side check: any touch within 0.1 of the
			// catcher's x stops it.
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {
				//画面左側範囲内でタッチ
				if (pos.x <= -1) {
					if (transform.position.x >= pos.x) {//タッチされた方向に移動する
						dir = 1;//左
						PunishConter = 0;
					} else if (transform.position.x <= pos.x) {
						dir = 2;//右
						PunishConter = 0;
					}
				}
				//タッチ位置のx軸近辺だったらとめる
				if (transform.position.x > pos.x - 0.1) {
					if (transform.position.x < pos.x + 0.1) {
						dir = 0;
					}
				}
			}
			if (touch.phase == TouchPhase.Ended) {
				dir = 0;
			}
		}
		// Mouse input only starts or ends movement; there is no stop near the target, so the
		// catcher runs until release or a bound.
		if (Def.DebugMode == 0) {
			if (Input.GetMouseButtonDown (0)) {
				var pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				//画面左側
				if (pos.x <= -1) {
					//移動を開始する
					if (transform.position.x > pos.x) {
						dir = 1;//左
						PunishConter = 0;
					} else if (transform.position.x <= pos.x) {
						dir = 2;//右
						PunishConter = 0;
					}
				}
			}
			//ドラッグが終わったとき
			if (Input.GetMouseButtonUp (0)) {
				dir = 0;
			}
		}
	}
}
