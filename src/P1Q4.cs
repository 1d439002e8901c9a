using UnityEngine;

public class P1Q4 : MonoBehaviour {
	
	public Sprite[] color;
	public EraseMain main;	
		
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the target three ahead. With 100 entries, P1Order must stay at or below 96.
		GetComponent<SpriteRenderer>().sprite = color [main.question [main.P1Order + 3]];	
	}
}
