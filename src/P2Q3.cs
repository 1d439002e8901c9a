using UnityEngine;

public class P2Q3 : MonoBehaviour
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
		// Shows the second tile ahead, so question needs at least P2Order+3 entries.
		GetComponent<SpriteRenderer> ().sprite = color [main.question [main.P2Order + 2]];
	}
}
