/*
 * Drags this hand by the frame-to-frame motion of touches above world y 1. When its trigger meets
 * a tagged object, it releases a whole group of tagged pieces into falling. On a catch it also
 * vibrates, ends the game through HandMain, and writes the winner to Def.WhosWin.
 */
using UnityEngine;

public class HandP2Cnt : MonoBehaviour
{
	bool TouchFlag;
	float oldx, oldy, nowx, nowy, tmpx, tmpy;
	Rigidbody2D rig;
	public AudioClip impact;
	AudioSource audio;

	void OnTriggerEnter2D (Collider2D col)
	{
		// Integer Random.Range(0, 2) yields 0 or 1, so gravity becomes -3 or -4 and mass 1 or 2.
		// The negative gravity makes the catchobj2p pieces fall upward.
		if (col.gameObject.tag == "catchobj2p") {
			// SEを再生
			audio.PlayOneShot (impact, 0.3f);
			
			GameObject[] GameObjects;
			GameObjects = GameObject.FindGameObjectsWithTag ("catchobj2p");
			
			foreach (GameObject obj in GameObjects) {
				// Each released piece must carry a P1WallCnt; clearing isKinematic lets the new
				// gravity move it.
				obj.GetComponent<P1WallCnt> ().rig.isKinematic = false;
				obj.GetComponent<P1WallCnt> ().rig.gravityScale = -3 - Random.Range (0, 2);
				obj.GetComponent<P1WallCnt> ().rig.mass = 1 + Random.Range (0, 2);
				// These three steps run once per found piece, not once per catch.
				Handheld.Vibrate ();
				FindObjectOfType<HandMain> ().SetGameOver ();
				Def.WhosWin = 0;
			}
		}
		// A plain catchobj releases the catchobj1p group instead, with gravity 3 or 4 so the
		// pieces fall downward, and records 1 as the winner.
		if (col.gameObject.tag == "catchobj") {
			// SEを再生
			audio.PlayOneShot (impact, 0.3f);
			
			GameObject[] GameObjects;
			GameObjects = GameObject.FindGameObjectsWithTag ("catchobj1p");
			
			foreach (GameObject obj in GameObjects) {
				obj.GetComponent<P1WallCnt> ().rig.isKinematic = false;
				obj.GetComponent<P1WallCnt> ().rig.gravityScale = 3 + Random.Range (0, 2);
				obj.GetComponent<P1WallCnt> ().rig.mass = 1 + Random.Range (0, 2);
				Handheld.Vibrate ();
				FindObjectOfType<HandMain> ().SetGameOver ();
				Def.WhosWin = 1;
			}
		}
	}
	// Use this for initialization
	void Start ()
	{
		TouchFlag = false;
		oldx = oldy = nowx = nowy = tmpx = tmpy = 0;
		rig = GetComponent<Rigidbody2D> ();
		audio = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		int nCount = Input.touchCount;
		for (int i = 0; i < nCount; i++) {
			Touch touch = Input.GetTouch (i);
			Vector3 wPos = Camera.main.ScreenToWorldPoint (touch.position);
			
			// The Ended check is also inside this test, so a finger lifted below y 1 leaves
			// TouchFlag set.
			if (wPos.y > 1f) {
				if (touch.phase == TouchPhase.Began) {
					TouchFlag = true;
					oldx = wPos.x;
					oldy = wPos.y;
				}
				
				if (TouchFlag == true) {
					if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {
						nowx = wPos.x;
						nowy = wPos.y;
						// oldx/oldy move along with the finger, so the hand copies the motion
						// rather than jumping to the touch; for example, a finger going from y 2
						// to 1.6 shifts the hand 0.4 down.
						tmpx = nowx - oldx;
						tmpy = nowy - oldy;
						oldx = nowx;
						oldy = nowy;
						Vector3 diff = new Vector3 (tmpx, tmpy, 0);
						transform.position = transform.position + diff;
					}
				}
				if (touch.phase == TouchPhase.Ended) {
					TouchFlag = false;
				}
			}
		}
	}
}
