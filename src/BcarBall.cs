/*
 * On a goal during game state 2, scores it, spawns the effect and parks the ball off field. Some
 * frames later it returns the ball to the origin at rest.
 */
using UnityEngine;

public class BcarBall : MonoBehaviour
{

		Rigidbody2D rig;
		bool IsGoal;
		int Timer;
		public EffectBoom01 eff;

		void Start ()
		{
				rig = GetComponent<Rigidbody2D> ();
				IsGoal = false;
				Timer = 0;
		}
	
		void OnCollisionEnter2D(Collision2D col)
		{
				if (Def.GameState == 2) {
						// A hit on the 1P catcher scores for P2, and a hit on the 2P catcher
						// scores for P1.
						if (col.gameObject.tag == "catchobj1p") {
								FindObjectOfType<BCarMain>().AddScoreP2();
								FindObjectOfType<BcarSound>().PlayGoal();
								Instantiate (eff, transform.position, transform.rotation);
								transform.position = new Vector3 (-10, -10, 0);
								IsGoal = true;
						} else if (col.gameObject.tag == "catchobj2p") {
								FindObjectOfType<BCarMain>().AddScoreP1();
								FindObjectOfType<BcarSound>().PlayGoal();
								Instantiate (eff, transform.position, transform.rotation);
								transform.position = new Vector3 (-10, -10, 0);
								IsGoal = true;
						}
				}
				if (col.gameObject.tag == "player1" || col.gameObject.tag == "player2") {
						FindObjectOfType<BcarSound>().PlayBallTrap ();
				}
		}
		
		// Update is called once per frame
		void Update ()
		{
				if (IsGoal) {
						Timer++;
						// Timer passes 60 on the 61st frame after the goal. Velocity is only
						// zeroed here, so the parked ball keeps its motion until then.
						if (Timer > 60) {
								Timer = 0;
								IsGoal = false;
								transform.position = new Vector3 (0, 0, 0);
								rig.velocity = Vector2.zero;
						}
				}
		}
}
