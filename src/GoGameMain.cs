using UnityEngine;

/// <summary>
/// Turn 0 is red and turn 1 is blue. Each switch re-arms the piece that moves next.
/// </summary>
public class GoGameMain : MonoBehaviour
{
	int WhosTurn;

	public void SwitchTurn ()
	{
		if (WhosTurn == 0) {
			WhosTurn = 1;
			FindObjectOfType<CntBlue> ().InitStep ();
		} else if (WhosTurn == 1) {
			WhosTurn = 0;
			FindObjectOfType<CntRed> ().InitStep ();
		}
	}

	public int GetTurn ()
	{
		return WhosTurn;
	}

	// Use this for initialization
	void Start ()
	{
		// Other scripts read GetTurn in their own Start, and the int default is also 0, so the
		// start order does not matter.
		WhosTurn = 0;
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
