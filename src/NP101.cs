/*
 * Grows by 0.1, is pushed, takes a random angle from 0 to 358 and sets number to 1, then spins one
 * degree per frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class NP101 : MonoBehaviour {
	
	public  int dir;
	public  float offset;
	private Rigidbody2D rig;
	public  int number;
	private float angle;

	// Use this for initialization
	void Start () {
		rig = GetComponent<Rigidbody2D>();
		transform.localScale += new Vector3(0.1f, 0.1f, 0);
		offset = 0.0f;
		// The push is applied before the random angle is set, so the force follows the rotation
		// the object spawned with.
		rig.AddForce(transform.up * 350);
		angle = UnityEngine.Random.Range(0, 359);
		transform.rotation   = Quaternion.Euler(0, 0,   angle);
		number = 1;
	}

	// Update is called once per frame
	void Update () {
		angle++;
		transform.rotation   = Quaternion.Euler(0, 0,   angle);
	}

}
