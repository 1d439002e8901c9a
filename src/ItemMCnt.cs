using UnityEngine;

/// <summary>
/// The item moves up and down between y = 4.5 and y = -4.5 at a rate of 0.1 units per frame.
/// </summary>
public class ItemMCnt : MonoBehaviour {
	private Rigidbody2D rig;
	private int MoveDir;
	private float MaxSpeed = 20f;

	// Use this for initialization
	void Start () {
		rig = GetComponent<Rigidbody2D> ();
		MoveDir = 2; //2:moving at up direction, 3:moving at down direction
	}
	
	// Update is called once per frame
	void Update () {
		//--move at up direction if moveDir :2
		if (MoveDir == 2) {
			// The step is per frame and not scaled by deltaTime, so faster frame rates make the
			// item move faster. One full sweep takes about 90 frames.
			transform.position += new Vector3 (0f, 0.1f, 0f);
			if (transform.position.y > 4.5f) {
				MoveDir = 3;
			}

		//--move at down direction if moveDir :3
		} else if (MoveDir == 3) {
				transform.position -= new Vector3 (0f, 0.1f, 0f);
				if (transform.position.y < -4.5f) {
					MoveDir = 2;
				}
			}
	}

}
