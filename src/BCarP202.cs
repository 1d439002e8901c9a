/*
 * Steers a car that never stops moving. Touches, or the mouse in debug mode 0, inside a screen
 * band turn it 3 degrees per frame and report the handle direction to BCarCon202. FixedUpdate then
 * pushes the car along its facing.
 */
using UnityEngine;

public class BCarP202 : MonoBehaviour
{
		Rigidbody2D rig;
		float angle;

		void Start ()
		{
				rig = GetComponent<Rigidbody2D> ();
		}
	
		void Update ()
		{
				int TouchCount = Input.touchCount;
				// Each held touch adds its own turn, so two fingers in the same half turn the car
				// 6 degrees in one frame.
				for (int i=0; i<TouchCount; i++) {
						Touch InputTouch = Input.GetTouch (i);
						Vector2 TouchPos = Camera.main.ScreenToWorldPoint (InputTouch.position);
						if (InputTouch.phase == TouchPhase.Began || InputTouch.phase == TouchPhase.Moved || InputTouch.phase == TouchPhase.Stationary) {
								// The band is y 1.5 to 5.5. From x 7.85 to 11.35 the car turns
								// counterclockwise and reports 0, from 4.35 to 7.85 it turns
								// clockwise and reports 1, and at exactly 7.85 nothing happens.
								if (TouchPos.y > 1.5f && TouchPos.y < 5.5f) {
										if (TouchPos.x > 7.85f && TouchPos.x < 11.35f) {
												angle = 3;
												transform.eulerAngles += new Vector3 (0, 0, angle);
												rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
												FindObjectOfType<BCarCon202> ().SetHandleDir (0);
										} else if (TouchPos.x < 7.85f && TouchPos.x > 4.35f) {
												angle = 3;
												transform.eulerAngles -= new Vector3 (0, 0, angle);
												rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
												FindObjectOfType<BCarCon202> ().SetHandleDir (1);
										}
								}
						}
						if (InputTouch.phase == TouchPhase.Ended) {
								// A finger lifted outside the band leaves the last reported
								// direction in place.
								if (TouchPos.y > 1.5f && TouchPos.y < 5.5f && TouchPos.x > 4.35f && TouchPos.x < 11.35f) {
										FindObjectOfType<BCarCon202> ().SetHandleDir (2);
								}
						}
				}
	    
				//デバッグビルドかつマウスボタンが押し下げ中か(エディタでデバッグ）
				if (Def.DebugMode == 0) {
						if (Input.GetMouseButton (0)) {
								Vector2 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
								if (pos.y > 1.5f && pos.y < 5.5f) {
										if (pos.x > 7.85f && pos.x < 11.35f) {
												angle = 3;
												transform.eulerAngles += new Vector3 (0, 0, angle);
												rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
												FindObjectOfType<BCarCon202> ().SetHandleDir (0);
										} else if (pos.x < 7.85f && pos.x > 4.35f) {
												angle = 3;
												transform.eulerAngles -= new Vector3 (0, 0, angle);
												rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
												FindObjectOfType<BCarCon202> ().SetHandleDir (1);
										}
								}
						}
						//デバッグビルドかつマウスボタンが放された時（エディタでデバッグ）
						if (Input.GetMouseButtonUp (0)) {
								FindObjectOfType<BCarCon202> ().SetHandleDir (2);
						}
				}
		}
		    
		void FixedUpdate ()
		{
		
				// Velocity is rewritten every physics step, so after any collision the car returns
				// to 6 units per second along transform.up.
				rig.velocity = rig.transform.up * 6;
		}
}
