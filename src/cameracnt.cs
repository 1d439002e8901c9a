/*
 * Drives the orthographic camera. The view zooms out from size 1 to 5 at 0.1 per frame, reaching 5
 * after about 40 frames. camrot 0 spins the camera about z by 1 degree a frame. camrot 1, the
 * starting mode, finishes any turn already begun at 2 degrees a frame and then rests at 0.
 */
using UnityEngine;

//カメラ制御
public class cameracnt : MonoBehaviour {

	const float speed = 1.0f;
	float camsize;
	
	int camrot;
	float camrot_angle;
	
	public void CamRotStart(){
		camrot = 0;
	}
	public void CamRotStop(){
		camrot = 1;
	}
		
	// Use this for initialization
	void Start () {
		camsize = 1.0f;
		CamRotStop ();
		camrot_angle = 0.0f;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		GetComponent<Camera>().orthographic = true;
		GetComponent<Camera>().orthographicSize = camsize;
	
		if (camrot == 0) {
			camrot_angle += 1.0f;
			if (camrot_angle >= 360.0f) {
				camrot_angle = 0.0f;
			}
			gameObject.transform.rotation = Quaternion.Euler (0, 0, camrot_angle);
		}

		if (camrot == 1) {
			// Rest is reached by wrapping: e.g. 359 goes to 361, which resets to 0, and since 0 is
			// not above 0 the angle stays there.
			if (camrot_angle > 0.0f) {
				camrot_angle += 2.0f;
				if (camrot_angle > 360.0f) {
					camrot_angle = 0;
				}
			}
			gameObject.transform.rotation = Quaternion.Euler (0, 0, camrot_angle);
		}

		camsize += 0.1f;
		if(camsize >= 5.0f){
			camsize =	5.0f;
		}
	}
}
