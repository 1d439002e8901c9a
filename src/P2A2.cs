/*
 * Registers P2Flag2 = 1 on the EraseMain tagged GameMain. Whenever P2Flag2 becomes 0, it slides
 * right 0.2 per frame to x 12, then back to x 7. There it snaps to (7, 0, 0) and sets the flag to
 * 1 again, which stops it.
 */
using UnityEngine;

public class P2A2 : MonoBehaviour
{
	Vector3 offset = new Vector3(0.2f, 0, 0);
	int dir;
	public EraseMain main;

	// Use this for initialization
	void Start ()
	{
		dir = 0;
		main = GameObject.FindGameObjectWithTag ("GameMain").GetComponent<EraseMain> ();
		main.P2Flag2 = 1;
	}

	void CntHide ()
	{
		if (dir == 0) {
			transform.position += offset;
			if (transform.position.x >= 12f) {
				dir = 1;
			}
		} else if (dir == 1) {
			transform.position -= offset;
			if (transform.position.x <= 7f) {
				transform.position = new Vector3 (7.0f, 0, 0);
				main.P2Flag2 = 1;
				dir = 0;
			}
		}
	}
	// Update is called once per frame
	void Update ()
	{
		if (main.P2Flag2 == 0) {
			CntHide ();
		}
	}
}
