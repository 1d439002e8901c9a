using UnityEngine;

/// <summary>
/// Steering visual centred on 0 with the codes swapped from BCarCon101: 0 turns right and 1 turns
/// left.
/// </summary>
public class BCarCon201 : MonoBehaviour {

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
    if (HandleDir == 0) {
      // Capped at ±45 degrees.
      Angle -= 1.5f;
      if (Angle < -45) {
        Angle = -45;
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }

    // 左
    else if (HandleDir == 1) {
      Angle += 1.5f;
      if (Angle > 45) {
        Angle = 45;
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }
    // 中立
    else if (HandleDir == 2) {
      // Returns to 0 at 3 degrees a frame and stops there.
      if (Angle > 0) {
        Angle = Mathf.Max (Angle - 3.0f, 0);
      } else if (Angle < 0) {
        Angle = Mathf.Min (Angle + 3.0f, 0);
      }
      transform.rotation = Quaternion.Euler (0, 0, Angle);
    }    
  }
}
