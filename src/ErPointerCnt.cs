/*
 * Marks each new touch, and each left click while Def.DebugMode is 0, by moving this object there
 * and spawning the pointer prefab with this object's rotation.
 */
using UnityEngine;

public class ErPointerCnt : MonoBehaviour {
	// Use this for initialization
	public GameObject pointer;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		int i;
		for (i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch (i);
			Vector2 _worldPointOfTouch = Camera.main.ScreenToWorldPoint (touch.position);

			if (touch.phase == TouchPhase.Began) {
				// Moved first so the clone appears at the touch point.
				transform.position = _worldPointOfTouch;
				Instantiate (pointer, transform.position, transform.rotation);
			}
		}
		if (Def.DebugMode == 0) {
			if (Input.GetMouseButtonDown (0)) {
				Vector2 _worldPointOfTouch2 = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				transform.position = _worldPointOfTouch2;
				Instantiate (pointer, transform.position, transform.rotation);

			}
		}


	}
}
