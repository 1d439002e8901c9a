using UnityEngine;

public class P1Q3 : MonoBehaviour {
	
	public Sprite[] color;
	public EraseMain main;	
		
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the target two ahead, so question needs an entry at P1Order+2.
		GetComponent<SpriteRenderer>().sprite = color [main.question [main.P1Order + 2]];	
	}
}
