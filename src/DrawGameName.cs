/*
 * Each frame, writes into this object's TextMesh the numbered title of the game chosen by
 * Def.GameNo, in the language chosen by Def.Language: 0 Korean, 1 Japanese, anything else English.
 * Because the text is reassigned on every Update, a change of Def.GameNo made elsewhere shows on
 * the next frame without any call into this class. A Def.GameNo outside 0 to 16 matches no branch,
 * so the text keeps whatever was last written.
 */
using UnityEngine;

public class DrawGameName : MonoBehaviour {
	/// <summary>
	/// Set once in Start and written by every Update, so the object needs a TextMesh component.
	/// </summary>
	private TextMesh GameName;

	// Use this for initialization
	void Start () {
		GameName = GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// The displayed number is always GameNo plus one; for example, GameNo 3 gives the "4."
		// prefix.
		if (Def.GameNo == 0) {
			// CntLogo sets Language 0 for a Korean system language and 1 for Japanese; the final
			// else catches every other value, so English is the fallback.
			if (Def.Language == 0) {
				GameName.text = "1.농구";
			} else if (Def.Language == 1) {
				GameName.text = "1.バスケットボール";
			} else {
				GameName.text = "1.Basket Ball";
			}
		} else if (Def.GameNo == 1) {
			if (Def.Language == 0) {
				GameName.text = "2.에어 하키";
			} else if (Def.Language == 1) {
				GameName.text = "2.エアホッケー";
			} else {
				GameName.text = "2.Air Hockey";
			}

		} else if (Def.GameNo == 2) {
			if (Def.Language == 0) {
				GameName.text = "3.퐁 사커";
			} else if (Def.Language == 1) {
				GameName.text = "3.PONG サッカー";
			} else {
				GameName.text = "3.PONG SOCCER";
			}

		} else if(Def.GameNo == 3) {
			if (Def.Language == 0) {
				GameName.text = "4.벽돌깨기";
			} else if (Def.Language == 1) {
				GameName.text = "4.ブロック崩し";
			} else {
				GameName.text = "4.BREAK OUT";
			}

		} else if (Def.GameNo == 4) {
			if (Def.Language == 0) {
				GameName.text = "5.바운스바운스";
			} else if (Def.Language == 1) {
				GameName.text = "5.バウンスバウンス";
			} else {
				GameName.text = "5.Bounce Bounce";
			}

		} else if (Def.GameNo == 5) {
			if (Def.Language == 0) {
				GameName.text = "6.사상누각";
			} else if (Def.Language == 1) {
				GameName.text = "6.とる";
			} else {
				GameName.text = "6.Basket";
			}

		} else if (Def.GameNo == 6) {
			if (Def.Language == 0) {
				GameName.text = "7.저글링";
			} else if (Def.Language == 1) {
				GameName.text = "7.ジャグリング";
			} else {
				GameName.text = "7.Juggling";
			}

		} else if (Def.GameNo == 7) {
			if (Def.Language == 0) {
				GameName.text = "8.신호등";
			} else if (Def.Language == 1) {
				GameName.text = "8.信号灯";
			} else {
				GameName.text = "8.Traffic Light";
			}
		} else if (Def.GameNo == 8) {
			if (Def.Language == 0) {
				GameName.text = "9.골든액스";
			} else if (Def.Language == 1) {
				GameName.text = "9.ゴールデンエックス";
			} else {
				GameName.text = "9.Golden X";
			}

		} else if (Def.GameNo == 9) {
			if (Def.Language == 0) {
				GameName.text = "10.수전증";
			} else if (Def.Language == 1) {
				GameName.text = "10.痺れ手";
			} else {
				GameName.text = "10.Hand Tremor";
			}

		} else if (Def.GameNo == 10) {
			// Only this title carries a player count in its Japanese and English forms;
			// DrawMenuText01 says this game takes two to four players.
			if (Def.Language == 0) {
				GameName.text = "11.치킨게임 for 두손두발";
			} else if (Def.Language == 1) {
				GameName.text = "11.チキンゲーム for 4P";
			} else {
				GameName.text = "11.Chicken Game for 4P";
			}

		} else if (Def.GameNo == 11) {
			if (Def.Language == 0) {
				GameName.text = "12.클락포탈오렌지";
			} else if (Def.Language == 1) {
				GameName.text = "12.時計ポータルオレンジ";
			} else {
				GameName.text = "12.Clock Portal Orange";
			}

		} else if (Def.GameNo == 12) {
			if (Def.Language == 0) {
				GameName.text = "13.나인볼";
			} else if (Def.Language == 1) {
				GameName.text = "13.ナインボール";
			} else {
				GameName.text = "13.NineBall";
			}

		} else if (Def.GameNo == 13) {
			if (Def.Language == 0) {
				GameName.text = "14.크레이지 사카";
			} else if (Def.Language == 1) {
				GameName.text = "14.クレージーサッカー";
			} else {
				GameName.text = "14.Carzy Soc-Car";
			}
		} else if (Def.GameNo == 14) {
			if (Def.Language == 0) {
				GameName.text = "15.눈치 가위바위보";
			} else if (Def.Language == 1) {
				GameName.text = "15.目端ジャンケン";
			} else {
				GameName.text = "15.Rock Paper Sense";
			}
		} else if (Def.GameNo == 15) {
			if (Def.Language == 0) {
				GameName.text = "16.고더쥐 잡기";
			} else if (Def.Language == 1) {
				GameName.text = "16.招き猫叩き";
			} else {
				GameName.text = "16.Cathch Cat";
			}

		} else if (Def.GameNo == 16) {
			// This is the last branch. Adding a game means adding a branch here and another in
			// DrawMenuText01, keyed by the same GameNo.
			if (Def.Language == 0) {
				GameName.text = "17.한국형 RPG";
			} else if (Def.Language == 1) {
				GameName.text = "17.目端ジャンケン";
			} else {
				GameName.text = "17.Rock Paper Sense";
			}

		} 

	}
}
