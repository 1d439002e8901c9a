/*
 * Moves the object up 0.1 units per frame until y passes 4.5, then down until y is below -4.5, and
 * repeats; MoveDir 2 means up and 3 means down.
 */
using UnityEngine;

public class ItemSCnt : MonoBehaviour {
	private Rigidbody2D rig;
	private int MoveDir;
	private float MaxSpeed = 20f;

	// Use this for initialization
	void Start () {
		rig = GetComponent<Rigidbody2D> ();
		MoveDir = 2;
	}
	
	// Update is called once per frame
	void Update () {
		if (MoveDir == 2) {
			transform.position += new Vector3 (0f, 0.1f, 0f);
			if (transform.position.y > 4.5f) {
				MoveDir = 3;
			}
		} else if (MoveDir == 3) {
				transform.position -= new Vector3 (0f, 0.1f, 0f);
				if (transform.position.y < -4.5f) {
					MoveDir = 2;
				}
			}
	}

}
