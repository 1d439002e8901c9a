/*
 * Moves the goal post once the two balls' combined score reaches set values, and plays a hit sound
 * when a player ball strikes it. Update sets MoveFlag from the sum, and FixedUpdate turns the flag
 * into a velocity. At sum 5 the post swings left and right between x -2 and 2; at 9 it also bobs
 * between y -3.5 and -2.6.
 */
using UnityEngine;

//ゴールポストの移動制御
public class CntPost : MonoBehaviour {
	
	// 定数定義
	const int MOVE_WAIT = 0;
	const int MOVE_LR = 1;
	const int MOVE_UD = 3;
	/// <summary>
	/// Speed of each axis, used as a fixed velocity value with the sign flipped to reverse.
	/// </summary>
	const float SPEED = 0.6f;

	/// <summary>
	/// Kept between physics steps, so the y speed set by the vertical swing survives when only x is
	/// changed, and the reverse.
	/// </summary>
	private Vector3 velo = new Vector3 (0, 0, 0);
	
	/// <summary>
	/// MOVE_WAIT means heading left and MOVE_LR means heading right.
	/// </summary>
	public int Dir;
	/// <summary>
	/// MOVE_UD (3) means heading down, and the literal 2 means heading up.
	/// </summary>
	public int Dir2;	
	Rigidbody2D rig;
    p1ball p1;
    p2ball p2;
	int ScoreSum;
	int MoveFlag;

    public AudioClip impact;
    private AudioSource audio;
	
	// Use this for initialization
	void Start () {
		rig = GetComponent <Rigidbody2D>();
	
		p1 = FindObjectOfType<p1ball> ();
		p2 = FindObjectOfType<p2ball> ();
		Dir = MOVE_WAIT;
		Dir2 = MOVE_UD;
		MoveFlag = 0;
        audio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		ScoreSum = p1.GetScore () + p2.GetScore ();
		//スコアが5になったら動き開始
		if (ScoreSum == 5) {
			// The flag changes only when the sum equals exactly 5 or 9 and is never reset, so sums
			// 6 to 8 keep the left-right motion.
			MoveFlag = MOVE_LR;
		} 
		//スコアが9になったら上下の移動も開始
		if (ScoreSum == 9) {
			MoveFlag = MOVE_UD;
		} 
		Debug.Log (ScoreSum);
	}
	
	//球が当たって音がなる
    void OnCollisionEnter2D(Collision2D col) 
    {
		if (col.gameObject.tag  == "player1" || col.gameObject.tag == "player2") {
                audio.PlayOneShot(impact, 0.3f);
                audio.pitch = 1.07f;
		}
    }
	
	//移動
	void FixedUpdate(){
		//横移動のみ
		if (MoveFlag == MOVE_LR) {
			if (Dir == MOVE_WAIT) {
				velo.x = -SPEED;
				rig.velocity = velo;
				// The direction flips only after x reaches -2 or 2, so the post can travel a
				// little past either bound before turning.
				if (rig.position.x <= -2.0f) {
					Dir = MOVE_LR;
				}
			} else {
				velo.x = SPEED;
				rig.velocity = velo;
				if (rig.position.x >= 2.0f) {
					Dir = MOVE_WAIT;
				}
			}
			//横移動に加えて上下の移動
		} else if (MoveFlag == MOVE_UD) {
			if (Dir == MOVE_WAIT) {
				velo.x = -SPEED;
				rig.velocity = velo;
				if (rig.position.x <= -2.0f) {
					Dir = MOVE_LR;
				}
			} else {
				velo.x = SPEED;
				rig.velocity = velo;
				if (rig.position.x >= 2.0f) {
					Dir = MOVE_WAIT;
				}
			}
			if (Dir2 == MOVE_UD) {
				velo.y = -SPEED;
				rig.velocity = velo;
				// Turns upward at y -3.5 and downward again at -2.6.
				if (rig.position.y <= -3.5) {
					Dir2 = 2;
				}
			} else if (Dir2 == 2) {
				velo.y = SPEED;
				rig.velocity = velo;
				if (rig.position.y >= -2.6) {
					Dir2 = MOVE_UD;
				}
			}
		}
		
	}
}
