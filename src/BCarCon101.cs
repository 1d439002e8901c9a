/*
 * Turns this object's z rotation to follow the state set by SetHandleDir. Direction 1 swings it
 * toward -45 and 0 toward +45, each at 1.5 degrees per frame, and 2 eases it back to 0. Any other
 * value leaves the angle where it is.
 */
using UnityEngine;

public class BCarCon101 : MonoBehaviour {

  int HandleDir;
  float Angle;

  void Start () {
    HandleDir = 2;
    Angle = 0;
  }

  public void SetHandleDir(int dir) {
    HandleDir = dir;
  }

  // Update is called once per frame
  void Update () {
    //右
    if (HandleDir == 1) {
      Angle -= 1.5f;
      // The clamp makes a held direction stop at the limit instead of turning on.
      if (Angle < -45) {
        Angle = -45;
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }

    // 左
    else if (HandleDir == 0) {
      Angle += 1.5f;
      if (Angle > 45) {
        Angle = 45;
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }
    // 中立
    else if (HandleDir == 2) {
      // Eases back 3 degrees a frame and stops at 0.
      if (Angle > 0) {
        Angle = Mathf.Max (Angle - 3.0f, 0);
      } else if (Angle < 0) {
        Angle = Mathf.Min (Angle + 3.0f, 0);
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }    
  }
}
