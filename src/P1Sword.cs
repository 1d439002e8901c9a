using UnityEngine;

public class P1Sword : MonoBehaviour {
	public Sprite[] SwordSpr;
	public int SwordKind;
	// Use this for initialization


	void Start () {

		SwordKind = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		// SwordSpr needs at least 15 entries, for tiers 0..14.
		GetComponent<SpriteRenderer>().sprite = SwordSpr [SwordKind];

	}
}
