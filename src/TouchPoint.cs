/*
 * Turns each new touch into a pointer prefab spawned at that world position, and does the same for
 * a left click when Def.DebugMode is 0. It stops once Def.GameState is 3.
 */
using UnityEngine;

public class TouchPoint : MonoBehaviour {

  public GameObject pointer;
  public BounceMain main;


  // Use this for initialization
  void Start () {
  }


  // Update is called once per frame
  void Update () {
    if (Def.GameState == 3) {
      return;
    }

    int n = Input.touchCount;

    for (int i = 0; i < n; ++i) {
      Touch currentTouch = Input.GetTouch (i);
      Vector2 pos = Camera.main.ScreenToWorldPoint ((Vector2)currentTouch.position);
      // Only TouchPhase.Began spawns a pointer, so a held finger creates one pointer rather than
      // one per frame.
      if (currentTouch.phase == TouchPhase.Began ) {
        transform.position = pos;
        Instantiate (pointer, transform.position, transform.rotation);
      }
    }

    if (Def.DebugMode == 0) {
      if (Input.GetMouseButtonDown (0)) {
        Vector2 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        transform.position = pos;
        Instantiate (pointer, transform.position, transform.rotation);
      }
    }
  }
}
