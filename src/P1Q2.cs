using UnityEngine;

public class P1Q2 : MonoBehaviour {
	
	public Sprite[] color;
	public EraseMain main;	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the target one ahead, so question needs an entry at P1Order+1.
		GetComponent<SpriteRenderer>().sprite = color [main.question [main.P1Order + 1]];	
	}
}
