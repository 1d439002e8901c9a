/*
 * Drives the pong ball. While Flag is 0 it counts frames, then serves from the paddle named by
 * WhosSide. Every frame it keeps the ball's speed between 15 and 20. Leaving past x = 10 or -10
 * gives the opposite player a point, parks the ball at the centre and sets the serve side to the
 * player who missed. Each collision adds a small random push and plays a hit sound.
 */
using UnityEngine;

public class PongBallCnt : MonoBehaviour
{
	/// <summary>
	//定数
	/// </summary>

	private float MaxSpeed = 20.0f;
	private float MinSpeed = 15.0f;

	/// <summary>
	//フィールド
	//各オブジェクトに対応する値の定義
	/// </summary>

	Rigidbody2D rig;

	BlockMain bm;

	int Rand;

	public int WhosSide;

	public Pong1P P1;
	public Pong2P P2;

	int Flag;
	int Timer;

	/// <summary>
	//メソッド
	/// </summary>

	//移動処理
	void SetSide(int Side) {
		WhosSide = Side;
		// Side 1 places the ball at x -6.6 level with P1 and sends it right at 15, and side 2
		// mirrors that from P2.
		if (WhosSide == 1) {
			transform.position = new Vector3 (-6.6f, P1.transform.position.y, 0.0f);
			rig.velocity = new Vector3 (15.0f, Random.Range (-3.0f, 3.0f), 0.0f);
		} else if (WhosSide == 2) {
			transform.position = new Vector3 (6.6f, P2.transform.position.y, 0.0f);
			rig.velocity = new Vector3 (-15.0f, Random.Range (-3.0f, 3.0f), 0.0f);
		}
		// Flag 1 stops Update from serving again until a missed ball sets it back to 0.
		Timer = 0;
		Flag = 1;
	}

	//初期化処理
	void Start () {
		rig = GetComponent<Rigidbody2D>();

		WhosSide = 1;
		Flag = 0;
		Timer = 0;
		// Integer Random.Range leaves out its upper bound, so the first server is side 1 or 2.
		WhosSide = Random.Range (1, 3);
	}

	//フレーム更新
	void Update () {
		if (Flag == 0) {

			Timer++;

			// Timer counts frames, so a serve waits 61 frames after Flag drops to 0, however long
			// those frames take.
			if (Timer > 60) {
				if(WhosSide == 1) { 
					SetSide(1);
				} else {
					SetSide(2);
				}
			}
		}

		//最大速度制限
		if (rig.velocity.magnitude > MaxSpeed) {
			// Keeps the direction but rescales the speed, so a ball moving right at 25 leaves
			// moving right at 20.
			rig.velocity = rig.velocity.normalized;
			rig.velocity *= MaxSpeed;
		}
		//最低速度制限
		if (rig.velocity.magnitude < MinSpeed) {
			// A resting ball normalises to zero, so it stays still while it waits to be served.
			rig.velocity = rig.velocity.normalized;
			rig.velocity *= MinSpeed;
		}
		// Past the left edge player 2 scores, and side 1 serves next.
		if (transform.position.x < -10.0f) {
			WhosSide = 1;
			Flag = 0;

			FindObjectOfType<Pong2P> ().AddScore (1);

			transform.position = new Vector3 (0.0f, 0.0f, 0.0f);

			rig.velocity = new Vector3 (0.0f, 0.0f, 0.0f);

			FindObjectOfType<PongSound> ().PlayFail ();
		}

		// Past the right edge player 1 scores, and side 2 serves next.
		if (transform.position.x > 10.0f) {
			WhosSide = 2;
			Flag = 0;

			FindObjectOfType<Pong1P> ().AddScore (1);

			transform.position = new Vector3 (0.0f, 0.0f, 0.0f);
			
			rig.velocity = new Vector3 (0.0f, 0.0f, 0.0f);

			FindObjectOfType<PongSound> ().PlayFail ();
		}
	}
	
	//衝突処理
	void OnCollisionEnter2D (Collision2D col) {
		// Integer range 0 to 4 gives 0 to 3, so each of the four directions is equally likely.
		Rand = Random.Range (0, 4);

		if (Rand == 0) {
			rig.AddForce (Vector3.up * 20.0f);
		} else if (Rand == 1) {
			rig.AddForce (Vector3.down * 20.0f);
		} else if (Rand == 2) {
			rig.AddForce (Vector3.right * 20.0f);
		} else if (Rand == 3) {
			rig.AddForce (Vector3.left * 20.0f);
		}

		FindObjectOfType<PongSound> ().PlayPong ();
	}
}
