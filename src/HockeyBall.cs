/*
 * Drives the air hockey puck's scoring and items. Collisions remember which paddle last hit the
 * puck, item triggers act for that paddle's side, and FixedUpdate caps the speed and handles
 * goals. It finds the other components with FindObjectOfType at each event, so HockeySound,
 * HockeyMain, Hockey1P, Hockey2P and both gate controllers must be in the scene.
 */
using UnityEngine;

public class HockeyBall : MonoBehaviour
{
	private Rigidbody2D rig;
	/// <summary>
	/// Counts physics steps spent past a goal line; one counter serves both goals.
	/// </summary>
	private int Timer;
	/// <summary>
	/// 0 means nobody has touched the puck since the last reset, 1 is the "player1" paddle, 2 is
	/// the "player2" paddle. Items hit while this is 0 only restart the item timer.
	/// </summary>
	public int WhosBall = 0;
	private float MaxSpeed = 17f;

	void Start()
	{
		rig = GetComponent<Rigidbody2D> ();
		Timer = 0;
		WhosBall = 0;
	}
	void Update()
	{
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		//play sound
		FindObjectOfType<HockeySound> ().PlayHit ();

		if (col.gameObject.tag == "player1") {
			WhosBall = 1;
		}
		if (col.gameObject.tag == "player2") {
			WhosBall = 2;
		}

	}
	void OnTriggerEnter2D(Collider2D col)
	{
		//destroy the game objects

		if (col.gameObject.tag == "n01" ) {
			// Tag n01 removes the item, restarts HockeyMain's spawn countdown and sets SmallFlag 0
			// on the last hitter's opponent. With WhosBall 0, only the countdown restarts.
			Destroy(col.gameObject);
			FindObjectOfType<HockeyMain>().SpawnOn();
			if (WhosBall == 1) {
				FindObjectOfType<Hockey2P>().SmallFlag = 0;
			}
			if (WhosBall == 2) {
				FindObjectOfType<Hockey1P>().SmallFlag = 0;
			}

		}
		if (col.gameObject.tag == "n02" ) {
			Destroy(col.gameObject);
			FindObjectOfType<HockeyMain>().SpawnOn();
			if (WhosBall == 1) {
				FindObjectOfType<GateRightCnt>().GateGo();
			}
			if (WhosBall == 2) {
				FindObjectOfType<GateLeftCnt>().GateGo();
			}

		}
	}
	/// <summary>
	/// The cap tests each axis alone, so (18, 0) becomes (17, 0), while (16, 16), a speed of about
	/// 22.6, is left unchanged.
	/// </summary>
	void FixedUpdate() {
		//just normalize the Max speed of the hockey ball
		if (Mathf.Abs(rig.velocity.x) > MaxSpeed || Mathf.Abs(rig.velocity.y) > MaxSpeed){
			rig.velocity = rig.velocity.normalized;
			rig.velocity *= MaxSpeed;
		}
		// Past x 9 the point goes to Hockey1P on the first step only. On step 31 the puck stops,
		// is placed at x 2.5, and the flags and gates reset.
		if (this.transform.position.x > 9f) {
			Timer++;
			if (Timer == 1) {
				FindObjectOfType<Hockey1P>().AddScore(1);
				FindObjectOfType<HockeySound> ().PlayDie ();
			}
			if (Timer > 30){
				rig.velocity = Vector3.zero;
				rig.position = new Vector3 (
					2.5f,
					0f,
					0f
				);
				WhosBall = 0;
				FindObjectOfType<Hockey1P>().SmallFlag = 1;
				FindObjectOfType<Hockey2P>().SmallFlag = 1;
				FindObjectOfType<GateLeftCnt>().GateStop();
				FindObjectOfType<GateRightCnt>().GateStop();
				Timer = 0;

			}

		}
		if (this.transform.position.x < -9f) {
			Timer++;
			if (Timer == 1) {
				FindObjectOfType<Hockey2P>().AddScore(1);
				FindObjectOfType<HockeySound> ().PlayDie ();
			}
			if (Timer > 30){
				rig.velocity = Vector3.zero;
				rig.position = new Vector3 (
					-2.5f,
					0f,
					0f
				);
				WhosBall = 0;
				FindObjectOfType<Hockey1P>().SmallFlag = 1;
				FindObjectOfType<Hockey2P>().SmallFlag = 1;
				FindObjectOfType<GateLeftCnt>().GateStop();
				FindObjectOfType<GateRightCnt>().GateStop();
				Timer = 0;

			}

		}

	}
}
