using UnityEngine;

public class P2Q2 : MonoBehaviour
{
	public Sprite[] color;
	public EraseMain main;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		// Shows the tile after the current one, so question needs at least P2Order+2 entries.
		GetComponent<SpriteRenderer> ().sprite = color [main.question [main.P2Order + 1]];
	}
}
