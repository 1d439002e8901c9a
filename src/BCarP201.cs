/*
 * Steers a car from touches and, when Def.DebugMode is 0, from the left mouse button, driving it
 * forward at a fixed speed of 6 along its local up. The input box sits at the lower right (y from
 * -5.5 to -1.5, x from 4.35 to 11.35) and is split at x = 7.85. The outer half, x above 7.85,
 * lowers the z angle 3 degrees per frame and sends direction 0 to BCarCon201, while the inner half
 * raises it and sends 1. Releasing sends 2, the neutral state.
 */
using UnityEngine;

public class BCarP201 : MonoBehaviour {
  Rigidbody2D rig;
  float angle;

  // Use this for initialization
  void Start () {
    rig = GetComponent<Rigidbody2D> ();
  }

  // Update is called once per frame
  void Update () {

    int n = Input.touchCount;

    // Each qualifying touch applies its own 3-degree turn, so several fingers on one half add up
    // within one frame.
    for (int i = 0; i < n; ++i) {
      Touch currentTouch = Input.GetTouch (i);
      Vector2 pos = Camera.main.ScreenToWorldPoint ((Vector2)currentTouch.position);
      if (currentTouch.phase == TouchPhase.Began || 
        currentTouch.phase == TouchPhase.Stationary ||
        currentTouch.phase == TouchPhase.Moved) {
        if (pos.y < -1.5 && pos.y > -5.5) {
          // A point exactly on x = 7.85 matches neither branch.
          if (pos.x > 7.85 && pos.x < 11.35) {
            //左回転
            angle = 3.0f;
            transform.eulerAngles -= new Vector3 (0, 0, angle);
            rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
              GameObject.FindObjectOfType<BCarCon201> ().SetHandleDir (0);
          } else if (pos.x < 7.85 && pos.x > 4.35) {
            //右回転
            angle = 3.0f;
            transform.eulerAngles += new Vector3 (0, 0, angle);
            rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
              GameObject.FindObjectOfType<BCarCon201> ().SetHandleDir (1);
          }
        }
      }
      // Neutral is sent only when the touch ends inside the whole box; a finger that leaves the
      // box before lifting leaves the last direction in place.
      if (currentTouch.phase == TouchPhase.Ended && 
        pos.y < -1.5 && pos.y > -5.5 && 
        pos.x > 4.35 && pos.x < 11.35) {
        //回転停止
        GameObject.FindObjectOfType<BCarCon201> ().SetHandleDir (2);
      }
    }

    if (Def.DebugMode == 0) {
      if (Input.GetMouseButton (0)) {
        Vector2 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        if (pos.y < -1.5 && pos.y > -5.5) {
          if (pos.x > 7.85 && pos.x < 11.35) {
            //左回転
            angle = 3.0f;
            transform.eulerAngles -= new Vector3 (0, 0, angle);
            rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
              GameObject.FindObjectOfType<BCarCon201> ().SetHandleDir (0);
          } else if (pos.x < 7.85 && pos.x > 4.35) {
            //右回転
            angle = 3.0f;
            transform.eulerAngles += new Vector3 (0, 0, angle);
            rig.transform.rotation = Quaternion.Euler (transform.eulerAngles);
              GameObject.FindObjectOfType<BCarCon201> ().SetHandleDir (1);
          }
        }
      }
      // The mouse path resets on any release of the left button, wherever the pointer is.
      if (Input.GetMouseButtonUp (0)) {
        //回転停止
        GameObject.FindObjectOfType<BCarCon201> ().SetHandleDir (2);
      }
    }
  }

  void FixedUpdate() {
    // Replaces the velocity each physics step, so the speed stays constant and the heading comes
    // only from the rotation set in Update.
    rig.velocity = rig.transform.up * (6.0f);
  }
}
