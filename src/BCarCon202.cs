/*
 * Steering display centred on 180 degrees. Direction 1 lowers the angle toward 135 and 0 raises it
 * toward 225, each at 1.5 degrees per frame, while 2 returns it to 180 at 3 degrees per frame.
 */
using UnityEngine;

public class BCarCon202 : MonoBehaviour {

  int HandleDir;
  float Angle;

  void Start () {
    HandleDir = 2;
    Angle = 180;
  }

  public void SetHandleDir(int dir) {
    HandleDir = dir;
  }

  // Update is called once per frame
  void Update () {
    //右
    if (HandleDir == 1) {
      Angle -= 1.5f;
      if (Angle < 135) {
        Angle = 135;
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }

    // 左
    else if (HandleDir == 0) {
      Angle += 1.5f;
      if (Angle > 225) {
        Angle = 225;
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }
    // 中立
    else if (HandleDir == 2) {
      // Max and Min stop the 3-degree step from overshooting, so 181.5 becomes 180 rather than
      // 178.5.
      if (Angle > 180) {
        Angle = Mathf.Max (Angle - 3.0f, 180);
      } else if (Angle < 180) {
        Angle = Mathf.Min (Angle + 3.0f, 180);
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }    
  }
}
