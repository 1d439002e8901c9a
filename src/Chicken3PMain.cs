/*
 * Runs one car as a state machine. State 0 alternates two sprites, 1 climbs at 8 units per second
 * while building a tilt target, 2 high-jumps and tilts, and 3 animates a wall crash. CheckEnd
 * reports the result to ChickenMain through Distance and P3End.
 */
using UnityEngine;

public class Chicken3PMain : MonoBehaviour
{
		public Sprite[] CarBody;
		int BodyChanger;
		int Timer1;
		int State;
		Rigidbody2D rig;
		int Angle;
		int AngleTemp;

		public SpriteRenderer show = null;
		public int Stop;
		public float Distance;
		public int Dead;

		// Use this for initialization
		void Start ()
		{
				BodyChanger = 0;
				Timer1 = 0;
				State = 0;
				rig = this.GetComponent<Rigidbody2D> ();
				Angle = 0;
				AngleTemp = 0;
				show = this.gameObject.GetComponent<SpriteRenderer> ();
				Stop = 1;
				Distance = 0.0f;
				Dead = 1;
		}
		
		
		//  衝突（壁で跳ね返らないように）
		void OnCollisionEnter2D (Collision2D col)
		{
				// Only the car's first wall contact adds to DeadCount.
				if (col.gameObject.tag == "wall") {
						BodyChanger = 0;
						SetState (3);
						FindObjectOfType<ChickenSound>().PlayCrash();
						if (Dead == 1) {
								FindObjectOfType<ChickenMain>().DeadCount++;
						}
				}
		}
		
		public int GetState ()
		{
				return State;
		}
		
		public void SetState (int _State)
		{
				State = _State;
				
				//HighJump
				if (State == 2) {
						// The tiny nonzero velocity stops CheckEnd from treating the car as
						// stopped before the force acts in the next physics step.
						rig.velocity = new Vector3 (0.0f, 0.001f, 0.0f);
						rig.AddForce (transform.up * 350.0f);
				}
		}



		
		//状態遷移処理
		void Update ()
		{
				switch (State) {
				case 0:
						//Idle
						Timer1++;
						if (Timer1 % 4 == 0) {
								BodyChanger ^= 1;
						}
						GetComponent<SpriteRenderer>().sprite = CarBody [BodyChanger];
						
						break;
				case 1:
						//飛行移動
						rig.velocity = new Vector3 (0.0f, 8.0f, 0.0f);
						// The tilt target rises 5 degrees per frame up to 90, which it reaches
						// after 18 frames.
						AngleTemp +=5;
						if (AngleTemp > 90) {
								AngleTemp = 90;	
						}
						
						break;
			
				case 2:
						//ハイジャンプ発動中
						Angle++;
						if (Angle >= AngleTemp) {
								Angle = AngleTemp;
						}
						transform.rotation = Quaternion.Euler (0, 0, Angle);
						CheckEnd ();
						
						break;
				case 3:
						//障害物に衝突→高速移動中
						Timer1++;
						if (Timer1 % 2 == 0) {
								// Crash sprites step every second frame from 0 and hold at 4, so
								// CarBody needs five entries.
								BodyChanger++;
						}
						if (BodyChanger > 4)
								BodyChanger = 4;
				
						GetComponent<SpriteRenderer>().sprite = CarBody [BodyChanger];
						// With Dead cleared first, CheckEnd always takes its crash branch and
						// writes Distance -10 every frame.
						Dead = 0;
						CheckEnd ();//とまったかどうか調べる
			
						break;
				}
		}

		void CheckEnd()
		{
				if (Dead == 1) {
						// Ends only when the car has come to a full stop.
						if (rig.velocity.magnitude == 0.0f) {
								Stop = 0;
								Distance = transform.position.y;
								FindObjectOfType<ChickenMain>().P3End = 0;	
						}
				} else {
						Distance = -10;
						FindObjectOfType<ChickenMain>().P3End = 0;	
				}
		}
}
