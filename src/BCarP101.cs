/*
 * Steers a car from touches and, when Def.DebugMode is 0, from the left mouse button, and drives
 * it forward at a fixed speed. A press inside a lower-left box (y from -5.5 to -1.5, x from -11.35
 * to -4.35), split at x = -7.85, turns the car 3 degrees per frame and tells the BCarCon101
 * display which way it is turning. Lifting the press sets that display back to neutral. Rotation
 * happens in Update and velocity in FixedUpdate.
 */
using UnityEngine;

public class BCarP101 : MonoBehaviour {
  Rigidbody2D rig;
  float angle;

  void Start () {
    rig = GetComponent<Rigidbody2D> ();
  }
	
  // Update is called once per frame
  void Update () {

    int n = Input.touchCount;

    // Each touch that qualifies applies its own turn, so two fingers on the same half turn the car
    // 6 degrees in that frame.
    for (int i = 0; i < n; ++i) {
      Touch currentTouch = Input.GetTouch (i);
      Vector2 pos = Camera.main.ScreenToWorldPoint ((Vector2)currentTouch.position);
      if (currentTouch.phase == TouchPhase.Began || 
        currentTouch.phase == TouchPhase.Stationary ||
        currentTouch.phase == TouchPhase.Moved) {
        if (pos.y < -1.5 && pos.y > -5.5) {
          // A point exactly on x = -7.85 falls in neither half and does nothing.
          if (pos.x < -7.85 && pos.x > -11.35) {
            //左回転
            angle = 3.0f;
            transform.eulerAngles += new Vector3 (0, 0, angle);
            rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
            GameObject.FindObjectOfType<BCarCon101> ().SetHandleDir (0);
          } else if (pos.x > -7.85 && pos.x < -4.35) {
            //右回転
            angle = 3.0f;
            transform.eulerAngles -= new Vector3 (0, 0, angle);
            rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
            GameObject.FindObjectOfType<BCarCon101> ().SetHandleDir (1);
          }
        }
      }

      // Only a touch that ends inside the box resets the display, so a finger dragged out of the
      // box before lifting leaves the last direction set.
      if (currentTouch.phase == TouchPhase.Ended && 
        pos.y < -1.5f && pos.y > -5.5f && 
        pos.x < -4.35f && pos.x > -11.35f) {
        //回転停止
        GameObject.FindObjectOfType<BCarCon101> ().SetHandleDir (2);
      }
    }

    if (Def.DebugMode == 0) {
      if (Input.GetMouseButton (0)) {
        Vector2 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        if (pos.y < -1.5 && pos.y > -5.5) {
          if (pos.x < -7.85 && pos.x > -11.35) {
            //左回転
            angle = 3.0f;
            transform.eulerAngles += new Vector3 (0, 0, angle);
            rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
            GameObject.FindObjectOfType<BCarCon101> ().SetHandleDir (0);
          } else if (pos.x > -7.85 && pos.x < -4.35) {
            //右回転
            angle = 3.0f;
            transform.eulerAngles -= new Vector3 (0, 0, angle);
            rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
            GameObject.FindObjectOfType<BCarCon101> ().SetHandleDir (1);
          }
        }
      }

      // A mouse release anywhere on screen resets the display, unlike the touch path, which needs
      // the release to happen inside the box.
      if (Input.GetMouseButtonUp (0)) {
        //回転停止
        GameObject.FindObjectOfType<BCarCon101> ().SetHandleDir (2);
      }    
    }
  }

  void FixedUpdate() {
    // Velocity is overwritten each physics step to 6 along the car's local up, so the speed stays
    // constant and any velocity from a collision is replaced.
    rig.velocity = rig.transform.up * (6.0f);
  }
}
