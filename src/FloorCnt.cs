using UnityEngine;

/// <summary>
/// Juggling floor: an item that drops onto it costs its own player one point.
/// </summary>
public class FloorCnt : MonoBehaviour {

	void OnCollisionEnter2D (Collision2D col)
	{
		if (col.gameObject.tag == "catchobj1p") {
			FindObjectOfType<P1Cnt>().SubScore(1);
		}
		if (col.gameObject.tag == "catchobj2p") {
			FindObjectOfType<P2Cnt>().SubScore(1);
		}
	}
}
