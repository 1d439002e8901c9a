/*
 * Checks what a short-lived pointer object touches during its two frames. On entering a trigger
 * tagged with a player's color, it compares that color's index with the player's current entry in
 * EraseMain.question. A match advances that player's order and adds one point. A mismatch zeroes
 * the player's three flags, which starts the hide slide in P1A1, P1A2, P1A3 and P2A1.
 */
using UnityEngine;

public class ErPointerPos : MonoBehaviour {
	public EraseMain main;
	public EraseP1 p1;
	public EraseP2 p2;
	
	/// <summary>
	/// Set to 1 in Start and cleared after the first correct match, so one pointer scores at most
	/// once; a mismatch leaves it at 1, so later touches still count.
	/// </summary>
	private int TouchFlag;
	
	private int counter;
	
	// Use this for initialization
	void Start () {
		//親オブジェクトのGameObjectMainのスクリプトへアクセス
		main = GameObject.FindGameObjectWithTag ("GameMain").GetComponent<EraseMain> ();
		p1 = GameObject.FindGameObjectWithTag ("player1").GetComponent<EraseP1> ();
		p2 = GameObject.FindGameObjectWithTag ("player2").GetComponent<EraseP2> ();
		counter = 0;
		TouchFlag = 1;
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		
		if (TouchFlag == 1) {

			// Tags Color1, Color2 and Color3 stand for question values 0, 1 and 2; for example,
			// touching P1Color2 while question[P1Order] is 1 scores.
			if (col.gameObject.tag == "P1Color1") {
				if (main.question [main.P1Order] == 0) {
					main.P1Order += 1;
					p1.AddScore (1);
					TouchFlag = 0;
				}else {
					main.P1Flag1 = 0;
					main.P1Flag2 = 0;
					main.P1Flag3 = 0;
				}
			}
			if (col.gameObject.tag == "P1Color2") {
				if (main.question [main.P1Order] == 1) {
					main.P1Order += 1;
					p1.AddScore (1);
					TouchFlag = 0;
				} else {
					main.P1Flag1 = 0;
					main.P1Flag2 = 0;
					main.P1Flag3 = 0;
				}
			}
			if (col.gameObject.tag == "P1Color3") {
				if (main.question [main.P1Order] == 2) {
					main.P1Order += 1;
					p1.AddScore (1);
					TouchFlag = 0;
				}else {
					main.P1Flag1 = 0;
					main.P1Flag2 = 0;
					main.P1Flag3 = 0;
				}
			}
			if (col.gameObject.tag == "P2Color1") {
				if (main.question [main.P2Order] == 0) {
					main.P2Order += 1;
					p2.AddScore (1);
					TouchFlag = 0;
				}else {
					main.P2Flag1 = 0;
					main.P2Flag2 = 0;
					main.P2Flag3 = 0;
				}
			}
			if (col.gameObject.tag == "P2Color2") {
				if (main.question [main.P2Order] == 1) {
					main.P2Order += 1;
					p2.AddScore (1);
					TouchFlag = 0;
				} else {
					main.P2Flag1 = 0;
					main.P2Flag2 = 0;
					main.P2Flag3 = 0;
				}
			}
			if (col.gameObject.tag == "P2Color3") {
				if (main.question [main.P2Order] == 2) {
					main.P2Order += 1;
					p2.AddScore (1);
					TouchFlag = 0;
				}else {
					main.P2Flag1 = 0;
					main.P2Flag2 = 0;
					main.P2Flag3 = 0;
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		counter++;
		
		// The count starts at the first Update, so the pointer is destroyed in its second frame,
		// which limits its triggers to that short window.
		if (counter == 2) {
			Destroy (this.gameObject);
		}
	}
}
