/*
 * Runs the shared two-player logic for hammering swords up a ranked table. Start spawns the
 * background chosen by Def.BgNo and records where both buttons are. Each Update turns touches or
 * clicks on a button into that player's ResetHammer, then tracks the highest sword reached. The
 * hammer scripts call JudgeEnchant with their sword's kind to decide whether it advances, and
 * SwordName and GetChance expose the tables.
 */
using UnityEngine;

public class DragonMain : MonoBehaviour {

	Vector3 button1;
	Vector3 button2;

	int NextSword;

	/// <summary>
	/// Indexed by sword kind, the same index TChances uses.
	/// </summary>
	string[] TSwordName = new string[]{"과일칼", "카타르", "수지큐", "노퉁", "듀란달", "아론다이트", "쵸코", "마구로이어", "모글레이", "엑스칼리버", "마데칼리버", "칼라드볼그",
		"매직스틱", "갈라틴", "드래곤슬레이어","드래곤슬레이어","드래곤슬레이어"};
	/// <summary>
	/// Success percentage for upgrading from each kind; each entry matches JudgeEnchant, e.g. index
	/// 10 is 9 because rand &gt; 91 holds for 9 of the 100 possible values.
	/// </summary>
	int[] TChances = new int[]{99,90,80,70,60,50,40,30,20,10,9,7,5,1,1,1,1};

	public int GetNextSwordNumber(){

		return NextSword;
	}
	public string SwordName(int num){	//封印情報に必要？どうかは知らん。文字列だけ取得する
		return TSwordName[num];
	}
	public int GetChance()
	{
		return TChances [NextSword];
	}

	/// <summary>
	/// Keeps NextSword at the highest kind either sword has held; it only rises, so GetChance gives
	/// the odds at the leading player's level.
	/// </summary>
	void GetNextSword (){
		if (FindObjectOfType<P1Sword> ().SwordKind > NextSword) {
			NextSword = FindObjectOfType<P1Sword> ().SwordKind;
		}
		if (FindObjectOfType<P2Sword> ().SwordKind > NextSword) {
			NextSword = FindObjectOfType<P2Sword> ().SwordKind;
		}

	}

	// Use this for initialization
	void Start () {
		SelectBG ();

		// Positions are copied once here, so moving a button later does not move the hit area that
		// TouchControl tests.
		button1 = FindObjectOfType<P1Button> ().transform.position;
		button2 = FindObjectOfType<P2Button> ().transform.position;

	}


	public bool JudgeEnchant(int level) //封印成否を判定
	{
		// Integer Range excludes its upper bound, giving 1 to 100, so rand > n succeeds for 100 -
		// n values: level 3 needs rand > 30, which is 70 percent.
		int rand = UnityEngine.Random.Range (1, 101);
		if (level == 0) {
			if (rand > 1) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 1) {
			if (rand > 10) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 2) {
			if (rand > 20) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 3) {
			if (rand > 30) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 4) {
			if (rand > 40) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 5) {
			if (rand > 50) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 6) {
			if (rand > 60) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 7) {
			if (rand > 70) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 8) {
			if (rand > 80) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 9) {
			if (rand > 90) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 10) {
			if (rand > 91) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 11) {
			if (rand > 93) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 12) {
			if (rand > 95) {
				return true;
			} else {
				return false;
			}
		}
		if (level == 13) {
			if (rand > 99) {
				return true;
			} else {
				return false;
			}
		}
		// Kinds 14 and above need exactly 100, a 1 percent chance; a negative level falls through
		// to false.
		if (level >= 14) {
			if (rand > 99) {
				return true;
			} else {
				return false;
			}
		}
		return false;
	}

	// Update is called once per frame
	void Update () {
		TouchControl ();
		GetNextSword ();

	}

	void TouchControl()
	{
		int i;

		// Each touch that begins this frame is tested against a 2 by 2 world-unit square around
		// each button, edges excluded; a point inside both squares resets both hammers.
		for (i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch (i);
			Vector2 _worldPointOfTouch = Camera.main.ScreenToWorldPoint (touch.position);

			if (touch.phase == TouchPhase.Began) {
				if (_worldPointOfTouch.x > button1.x - 1f && _worldPointOfTouch.x < button1.x + 1f
				    && _worldPointOfTouch.y > button1.y - 1f && _worldPointOfTouch.y < button1.y + 1f) {
					FindObjectOfType<P1Hammer> ().ResetHammer ();
				}
				if (_worldPointOfTouch.x > button2.x - 1f && _worldPointOfTouch.x < button2.x + 1f
				    && _worldPointOfTouch.y > button2.y - 1f && _worldPointOfTouch.y < button2.y + 1f) {
					FindObjectOfType<P2Hammer> ().ResetHammer ();
				}

			}
		}
		// Clicks use the same squares but are handled only while Def.DebugMode is 0.
		if (Def.DebugMode == 0){
			if(Input.GetMouseButtonDown(0)){

				Vector2 _worldPointOfTouch2 = Camera.main.ScreenToWorldPoint (Input.mousePosition);

				if (_worldPointOfTouch2.x > button1.x - 1f && _worldPointOfTouch2.x < button1.x + 1f
					&& _worldPointOfTouch2.y > button1.y - 1f && _worldPointOfTouch2.y < button1.y + 1f) {
					FindObjectOfType<P1Hammer> ().ResetHammer ();
				}
				if (_worldPointOfTouch2.x > button2.x - 1f && _worldPointOfTouch2.x < button2.x + 1f
					&& _worldPointOfTouch2.y > button2.y - 1f && _worldPointOfTouch2.y < button2.y + 1f) {
					FindObjectOfType<P2Hammer> ().ResetHammer ();
				}

			}

		}
		}



	public void SelectBG(){



		// BgNo 0 to 11 loads bg01 to bg12 from Resources; any other value spawns no background,
		// and the instance is not kept.
		if (Def.BgNo == 0) {
			GameObject back = Instantiate (Resources.Load ("bg01", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 1) {
			GameObject back = Instantiate (Resources.Load ("bg02", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 2) {
			GameObject back = Instantiate (Resources.Load ("bg03", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 3) {
			GameObject back = Instantiate (Resources.Load ("bg04", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 4) {
			GameObject back = Instantiate (Resources.Load ("bg05", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 5) {
			GameObject back = Instantiate (Resources.Load ("bg06", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 6) {
			GameObject back = Instantiate (Resources.Load ("bg07", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 7) {
			GameObject back = Instantiate (Resources.Load ("bg08", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 8) {
			GameObject back = Instantiate (Resources.Load ("bg09", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 9) {
			GameObject back = Instantiate (Resources.Load ("bg10", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 10) {
			GameObject back = Instantiate (Resources.Load ("bg11", typeof(GameObject))) as GameObject;
		}
		if (Def.BgNo == 11) {
			GameObject back = Instantiate (Resources.Load ("bg12", typeof(GameObject))) as GameObject;
		}
	}
}
