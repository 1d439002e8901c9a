/*
 * Animates player one's hammer after ResetHammer, then rolls one upgrade of player one's sword via
 * DragonMain.JudgeEnchant. Start leaves it idle until a reset.
 */
using UnityEngine;

public class P1Hammer : MonoBehaviour {
	public Sprite[] HammerSpr;
	public int SprNo;
	int Timer;
	int HammerCount;	//やり直し前の叩く回数
	int HammerCountMax;	//やり直し前の叩く回数の上限値
	int HammerFlag;	//叩きが終了しているならtrue
	int Timer2;	//カンカンカキーンのための。

	public void ResetHammer()
	{
		HammerFlag = 0;
		Timer = 0;
		Timer2 = 0;
		HammerCount = 0;
		// Gives 3 to 6 strikes, since Random.Range(1, 5) returns 1 to 4.
		HammerCountMax = 2+Random.Range (1, 5);
	}

	void Judge(){
		if (FindObjectOfType<DragonMain> ().JudgeEnchant (FindObjectOfType<P1Sword> ().SwordKind)) {
			FindObjectOfType<P1Sword> ().SwordKind++;
		}
		if (FindObjectOfType<P1Sword> ().SwordKind >= 14) {
			FindObjectOfType<P1Sword> ().SwordKind = 14;
		}
	}


	bool HammerAnimation()
	{

		if (HammerFlag == 0) {
			Timer++;
			// The sprite steps every 7 frames: SprNo reaches 1, 2, 3 at frames 7, 14, 21, and 3
			// wraps to 0 as one strike, so HammerSpr needs three sprites.
			if (Timer % 7 == 0) {
				SprNo++;
			}
			if (SprNo == 1) {
				Timer2 = 0;
 			}
			if (SprNo == 2) {
				Timer2++;
				if (Timer2 == 1) {
					FindObjectOfType<DragonSound> ().PlayHammer ();
				}
			}
			if (SprNo > 2) {
				SprNo = 0;
				HammerCount++;
				if (HammerCount >= HammerCountMax) {
					HammerFlag = 1;
					SprNo = 0;
					Judge ();
					return true;
				} 
			}

		}
		return false;


	}

	// Use this for initialization
	void Start () {
		SprNo = 0;
		HammerFlag = 1;

	}
	
	// Update is called once per frame
	void Update () {

		HammerAnimation ();
		GetComponent<SpriteRenderer> ().sprite = HammerSpr [SprNo];
	}
}
