using UnityEngine;

/// <summary>
/// Same as BCarCon101 but centred on 180 degrees, so 0 means right here and 1 means left.
/// </summary>
public class BCarCon102 : MonoBehaviour {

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
    if (HandleDir == 0) {
      Angle -= 1.5f;
      // Limits the turn to 135..225, which is ±45 around the 180 rest angle.
      if (Angle < 135) {
        Angle = 135;
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }

    // 左
    else if (HandleDir == 1) {
      Angle += 1.5f;
      if (Angle > 225) {
        Angle = 225;
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }
    // 中立
    else if (HandleDir == 2) {
      // Returns to 180 at 3 degrees a frame and stops there.
      if (Angle > 180) {
        Angle = Mathf.Max (Angle - 3.0f, 180);
      } else if (Angle < 180) {
        Angle = Mathf.Min (Angle + 3.0f, 180);
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }    
  }
}
