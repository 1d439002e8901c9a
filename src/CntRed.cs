using UnityEngine;

/// <summary>
/// Red piece, which plays on turn 0. Steps 0 and 1 both mean aiming, and step 2 means launched.
/// </summary>
public class CntRed : MonoBehaviour
{
	const int PLAYER1 = 0;
	const int PLAYER2 = 1;
	const int S_WAIT1 = 0;
	const int S_AIM = 1;
	const int S_WAIT2 = 2;
	Rigidbody2D rig;
	public float angle;
	public int step = 0;
	// Use this for initialization
	void Start ()
	{
		rig = GetComponent<Rigidbody2D> ();
		InitStep ();
	}

	/// <summary>
	/// GoGameMain calls this when the turn passes to red. It resets to aiming and shows the arrow
	/// only on red's turn.
	/// </summary>
	public void InitStep ()
	{
		step = 0;
		FindObjectOfType<CntRedYaji> ().YajiOff ();
		if (FindObjectOfType<GoGameMain> ().GetTurn () == 0) {
			FindObjectOfType<CntRedYaji> ().YajiOn ();
		}
	}

	void YajiOnOff ()
	{
		if (FindObjectOfType<GoGameMain> ().GetTurn () == 0) {
			FindObjectOfType<CntRedYaji> ().YajiOn ();
		} else {
			FindObjectOfType<CntRedYaji> ().YajiOff ();
		}
	}

	void ForceToGo ()
	{
		// The piece is rotated to the arrow angle first, so transform.up carries the push in that
		// direction.
		transform.rotation = Quaternion.Euler (0, 0, angle);
		rig.AddForce (transform.up * 700);
		step = 2;
	}

	void TouchControl ()
	{
		// The mouse counts only when DebugMode is 0, as in the other scripts, so a tap that is
		// also reported as a click launches the piece once.
		if (Def.DebugMode == 0 && Input.GetMouseButtonDown (0)) {
			ForceToGo ();
		}
		
		int nCount = Input.touchCount;
		for (int i = 0; i < nCount; i++) {
			Touch touch = Input.GetTouch (i);
			Vector3 wPos = Camera.main.ScreenToWorldPoint (touch.position);
			if (touch.phase == TouchPhase.Began) {
				ForceToGo ();
			}
		}
	}
	void GameControl ()
	{
		switch (step) {
		case 0:
		case 1:
			angle = FindObjectOfType<CntRedYaji> ().yajiangle;
			// Input counts only on red's turn.
			if (FindObjectOfType<GoGameMain> ().GetTurn () == 0) {
				TouchControl ();
			}
			break;
			
		case 2:
			FindObjectOfType<CntRedYaji> ().YajiOff ();
			float speed = rig.velocity.magnitude;
			// The handover happens only from the piece whose turn it is, so a red piece moved by a
			// hit cannot pass the turn.
			if (speed == 0 && FindObjectOfType<GoGameMain> ().GetTurn () == 0) {
				FindObjectOfType<GoGameMain> ().SwitchTurn ();
			}
			break;
		}
	}
	// Update is called once per frame
	void Update ()
	{
		GameControl ();
	}
	
	void FixedUpdate ()
	{
		
	}
}
