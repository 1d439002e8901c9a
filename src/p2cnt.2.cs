/*
 * Player 2's catcher. It moves along x toward touches or clicks on the right side, from about 1 to
 * 8. Each frame its score is recounted as the number of "catchobj2p" objects whose ColStatus is 0.
 * While the state is MAIN, more than 420 frames with no steering input drops a Punish object from
 * y 10 above it.
 */
using UnityEngine;

public class p2cnt : MonoBehaviour {

	Rigidbody2D rig;
	public int dir;
	int score;
	public DrawScore2P GrpScore;


	/// <summary>
	/// Raised by p2spawn for each object spawned, and read by BasketMain and p2spawn to end
	/// spawning and the round.
	/// </summary>
	public int count;
	
	/// <summary>
	/// Any touch or click that sets a direction sets this back to 0.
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
		// Runs before the recount, so the shown score lags one frame behind.
		GrpScore.SetScore (GetScore ());

		//スコアはシーン内に配置されているボールの数を数えて表示。
		int tmpscore = 0;
		GameObject[] Balls = GameObject.FindGameObjectsWithTag ("catchobj2p");
		foreach (GameObject ball in Balls) {
			if (ball.GetComponent<p2cntobj> ().ColStatus == 0) {
				tmpscore++;
			}
		}
		// Overwrites the stored value each frame, so the score is simply how many objects are
		// currently caught.
		score = tmpscore;

		if (Def.GameState == GameStatus.MAIN) {
			PunishConter++;
			// e.g. after 421 frames with no steering input one Punish object falls, and the wait
			// restarts from 0.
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
			// Checked before moving 0.045, so the catcher may end one step past 1 or 8.
			if (rig.position.x >= 1) {
				rig.MovePosition (transform.position + new Vector3 (-0.045f, 0.0f, 0.0f));
			}
		}
		//右移動
		if (dir == 2) {
			if (rig.position.x <= 8) {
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
			// A held touch at x 1 or more sets the direction toward it. The 0.1 stop test lies
			// outside that right-side check, so any touch that near the catcher's x stops it.
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {
				//画面右側範囲内でタッチ
				if (pos.x >= 1) {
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
		// With the mouse there is no stop near the target; movement lasts until the button is
		// released or a bound is reached.
		if (Def.DebugMode == 0) {
			if (Input.GetMouseButtonDown (0)) {
				var pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				//画面右側
				if (pos.x >= 1) {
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
