using UnityEngine;

public class DP2Info : MonoBehaviour {
	TextMesh InfoText;
	public DragonMain main;
	public P2Sword Sword;

	// Use this for initialization
	void Start () {
		InfoText = GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Language 0 shows P2's current tier name; other languages show fixed text.
		if (Def.Language == 0) {
			InfoText.text = main.SwordName (Sword.SwordKind);
		} 
		else if (Def.Language == 1) {
			InfoText.text = "1.バスケットボール";
		}
		else{
			InfoText.text = "1.Basket Ball";
		}




	}
}
