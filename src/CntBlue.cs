using UnityEngine;

/// <summary>
/// Blue piece, which plays on turn 1. step 0 is aiming and step 1 is launched.
/// </summary>
public class CntBlue : MonoBehaviour
{
	const int PLAYER1 = 0;
	const int PLAYER2 = 1;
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
	/// GoGameMain calls this when the turn passes to blue. It re-arms aiming and shows the arrow
	/// only on blue's turn.
	/// </summary>
	public void InitStep ()
	{
		step = 0;
		FindObjectOfType<CntBlueYaji> ().YajiOff ();
		if (FindObjectOfType<GoGameMain> ().GetTurn () == 1) {
			FindObjectOfType<CntBlueYaji> ().YajiOn ();
		}
	}

	void YajiOnOff ()
	{
		if (FindObjectOfType<GoGameMain> ().GetTurn () == 1) {
			FindObjectOfType<CntBlueYaji> ().YajiOn ();
		} else {
			FindObjectOfType<CntBlueYaji> ().YajiOff ();
		}
	}

	void ForceToGo ()
	{
		// The piece faces the arrow's current angle before the push, so the shot goes where the
		// arrow points.
		transform.rotation = Quaternion.Euler (0, 0, angle);
		rig.AddForce (transform.up * 700);
		step = 1;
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
			angle = FindObjectOfType<CntBlueYaji> ().yajiangle;
			// Input is read only on blue's turn, so the other player's taps cannot launch it.
			if (FindObjectOfType<GoGameMain> ().GetTurn () == 1) {
				TouchControl ();
			}
			break;

		case 1:
			FindObjectOfType<CntBlueYaji> ().YajiOff ();
			float speed = rig.velocity.magnitude;
			// Only the piece whose turn it is hands the turn over, so a piece knocked into motion
			// does not switch turns.
			if (speed == 0 && FindObjectOfType<GoGameMain> ().GetTurn () == 1) {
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
