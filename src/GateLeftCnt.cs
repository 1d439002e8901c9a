/*
 * Moves a gate up and down by 0.1 per frame once GateGo runs; GateStop halts it and puts it back
 * at (-8, 0, 10).
 */
using UnityEngine;

public class GateLeftCnt : MonoBehaviour
{
	int MoveFlag;
	int MoveDir;
	// Use this for initialization
	void Start ()
	{
		MoveFlag = 1;
	}
	
	public void GateGo ()
	{
		MoveFlag = 0;
		MoveDir = 2;
	}
	
	public void GateStop ()
	{
		MoveFlag = 1;
		transform.position = new Vector3 (-8, 0, 10);
	}
	
	public void GateMove ()
	{
		// MoveFlag 0 means moving; Start sets 1, so the gate waits for GateGo.
		if (MoveFlag == 0) {
			if (MoveDir == 2) {
				transform.position = transform.position + new Vector3 (0, 0.1f, 0);
				// Reversal happens after passing the bound, so rising from 0 turns at about 3.1,
				// and falling turns at about -3.1.
				if (transform.position.y > 3) {
					MoveDir = 3;
				}
			} else if (MoveDir == 3) {
				transform.position = transform.position - new Vector3 (0, 0.1f, 0);
				if (transform.position.y < -3) {
					MoveDir = 2;
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		GateMove ();
	}
}
