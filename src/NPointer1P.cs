/*
 * A short-lived cursor for player 1 that clears number pieces tagged n01 to n09, but only in
 * order. A piece is taken only when its number equals NineMain.p1_no, the next number player 1
 * needs. A match advances p1_no, hides the piece and plays the pop sound through SoundNine, and a
 * piece touched out of order is left as it is. The cursor removes itself on its second Update, so
 * it catches overlaps only in that brief window.
 */
using UnityEngine;

public class NPointer1P : MonoBehaviour
{
	/// <summary>
	//フィールド
	//各オブジェクトに対応する値の定義
	/// </summary>

	private int counter;

	/// <summary>
	//メソッド
	/// </summary>

	//初期化処理
	void Start () {
		// Frames lived so far, used only to time the self-destruct in Update.
		counter = 0;
	}

	//衝突処理
	void OnTriggerEnter2D (Collider2D col) {
		// Every branch has the same shape, so clearing n09 leaves p1_no at 10, the value NineMain
		// checks for a win.
		if(col.gameObject.tag == "n01") {
			if (GameObject.FindObjectOfType<NineMain>().p1_no == 1) {
				GameObject.FindObjectOfType<NineMain>().p1_no++;
				// A deactivated piece raises no further triggers, so a later cursor cannot clear
				// it again.
				col.gameObject.SetActive (false);
				GameObject.FindObjectOfType<SoundNine>().PlayPop();
			}
		} else if(col.gameObject.tag == "n02") {
			if (GameObject.FindObjectOfType<NineMain>().p1_no == 2) {
				GameObject.FindObjectOfType<NineMain>().p1_no++;
				col.gameObject.SetActive (false);
				GameObject.FindObjectOfType<SoundNine>().PlayPop();
			}
		} else if(col.gameObject.tag == "n03") {
			if (GameObject.FindObjectOfType<NineMain>().p1_no == 3) {
				GameObject.FindObjectOfType<NineMain>().p1_no++;
				col.gameObject.SetActive (false);
				GameObject.FindObjectOfType<SoundNine>().PlayPop();
			}
		} else if(col.gameObject.tag == "n04") {
			if (GameObject.FindObjectOfType<NineMain>().p1_no == 4) {
				GameObject.FindObjectOfType<NineMain>().p1_no++;
				col.gameObject.SetActive (false);
				GameObject.FindObjectOfType<SoundNine>().PlayPop();
			}
		} else if(col.gameObject.tag == "n05") {
			if (GameObject.FindObjectOfType<NineMain>().p1_no == 5) {
				GameObject.FindObjectOfType<NineMain>().p1_no++;
				col.gameObject.SetActive (false);
				GameObject.FindObjectOfType<SoundNine>().PlayPop();
			}
		} else if(col.gameObject.tag == "n06") {
			if (GameObject.FindObjectOfType<NineMain>().p1_no == 6) {
				GameObject.FindObjectOfType<NineMain>().p1_no++;
				col.gameObject.SetActive (false);
				GameObject.FindObjectOfType<SoundNine>().PlayPop();
			}
		} else if(col.gameObject.tag == "n07") {
			if (GameObject.FindObjectOfType<NineMain>().p1_no == 7) {
				GameObject.FindObjectOfType<NineMain>().p1_no++;
				col.gameObject.SetActive (false);
				GameObject.FindObjectOfType<SoundNine>().PlayPop();
			}
		} else if(col.gameObject.tag == "n08") {
			if (GameObject.FindObjectOfType<NineMain>().p1_no == 8) {
				GameObject.FindObjectOfType<NineMain>().p1_no++;
				col.gameObject.SetActive (false);
				GameObject.FindObjectOfType<SoundNine>().PlayPop();
			}
		} else if(col.gameObject.tag == "n09") {
			if (GameObject.FindObjectOfType<NineMain>().p1_no == 9) {
				GameObject.FindObjectOfType<NineMain>().p1_no++;
				col.gameObject.SetActive (false);
				GameObject.FindObjectOfType<SoundNine>().PlayPop();
			}
		}
	}

	//フレーム更新
	void Update () {
		counter++;
		// The first Update sets counter to 1 and the second to 2, so the cursor is gone after two
		// frames.
		if (counter == 2) {
			Destroy (gameObject);
		}
	}
}
