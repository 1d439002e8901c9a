/*
 * Spins an aiming arrow one degree per frame and shows its sprite only on turn 0; CntRed copies
 * yajiangle as its launch angle while it waits to shoot.
 */
using UnityEngine;

public class CntRedYaji : MonoBehaviour
{
	const int PLAYER1 = 0;
	const int PLAYER2 = 1;
	public float yajiangle;
	public SpriteRenderer show;
	
	public void YajiOn ()
	{
		show.enabled = true;
	}

	public void YajiOff ()
	{
		show.enabled = false;
	}

	// Use this for initialization
	void Start ()
	{
		yajiangle = 270;
		show = gameObject.GetComponent<SpriteRenderer> ();
		if (FindObjectOfType<GoGameMain> ().GetTurn () == 0) {
			YajiOn ();
		} else {
			YajiOff ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// Never wrapped; after 360 frames it reads 630, which Euler turns into the same pose as
		// 270.
		yajiangle = yajiangle + 1;
		transform.rotation = Quaternion.Euler (0, 0, yajiangle);
	}
}
