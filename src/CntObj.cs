/*
 * At Start, enlarges the object's scale by 0.1, gives it a random whole-degree z rotation from 0
 * to 359, and pushes it once with a force of 250 along its new up axis. After that it pulses in
 * size every frame.
 */
using UnityEngine;

public class CntObj : MonoBehaviour {

  public int dir;
  public float offset;
  private Rigidbody2D rig;


  // Use this for initialization
  void Start () {
    rig = GetComponent<Rigidbody2D> ();
    transform.localScale += new Vector3 (0.1f, 0.1f, 0);
    offset = 0.0f;

    Vector3 rotation = new Vector3(0,0,Random.Range(0,360));
    gameObject.transform.Rotate(rotation);

    rig.AddForce(transform.up * 250.0f);
  }

  // Update is called once per frame
  void Update () {
    // offset swings between about -0.025 and 0.025 in steps of 0.005 and is added to the scale, so
    // the object grows while offset is positive and shrinks while it is negative.
    if (dir == 0) {
      offset += 0.005f;
      if (offset >= 0.025f) {
        dir = 1;
      }
    } else {
      offset -= 0.005f;
      if (offset <= -0.025f) {
        dir = 0;
      }
    }
    transform.localScale += new Vector3 (offset, offset, 0);
  }
}
