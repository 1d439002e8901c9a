/*
 * Each frame, fills this object's TextMesh with the rules text for the game chosen by Def.GameNo:
 * Korean for Def.Language 0, Japanese for 1 and English for anything else. These are the same keys
 * DrawGameName uses. The strings carry their own "\n" breaks because a TextMesh does not wrap, so
 * editing a sentence means placing the breaks by hand again. A Def.GameNo outside 0 to 16 leaves
 * the previous text in place. The score targets quoted here are plain text and are not read from
 * any game's constants.
 */
using UnityEngine;

public class DrawMenuText01 : MonoBehaviour {
	/// <summary>
	/// Set once in Start and written by every Update; the object needs a TextMesh component.
	/// </summary>
	private TextMesh GameExp;

	// Use this for initialization
	void Start () {
		GameExp = GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// The Korean texts frame each game as a contest between the left and right hands. The
		// Japanese and English texts mostly open by placing 1P on the left and 2P on the right.
		if (Def.GameNo == 0) {
			if (Def.Language == 0) {
				GameExp.text = "화면을 터치하면 슛을 쏩니다.\n먼저 7점을 내는 쪽 손이 더 발달한 손 입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n自分側の領域をタッチするとシュートします。\n７点を先に取った側が勝利します。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nTouch your own area to shoot.\nFirst 7-point breaker is a winner.";
			}

		} else if (Def.GameNo == 1) {
			// The 7-point target in all three texts matches HockeyMain.CLEAR_SCORE, which decides
			// the air hockey win. If that constant changes, these strings still say 7 until they
			// are edited too.
			if (Def.Language == 0) {
				GameExp.text = "상대 손 쪽의 골대에 퍽을 집어넣으십시오.\n화면을 드래그 하여 패들을 움직여\n하키 퍽을 쳐내서 공격과 수비가 가능합니다.\n7점을 먼저 낸 쪽의 손이 발달한 손입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n画面ドラックで自分のパドルが動きます。\n相手のゴールポストにパックを入れましょう！\n７点をより早く取った方の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nMove your paddle by screen drag.\nIf opponet miss the defend a hockey puck\nyou can get 1 point.\n First 7-point breaker is a winner!";
			}

		} else if (Def.GameNo == 2) {
			// This game asks for 5 points in all three languages, not the 7 of the two games
			// before it.
			if (Def.Language == 0) {
				GameExp.text = "화면을 드래그 하면 수비수를 움직입니다.\n수비한 공이 공격수에 닿으면 어디로\n바운드 될지 모르니 수비에 주의 합시다.\n상대손이 공을 받지 못하면 득점이며,\n5점을 먼저 낸 손이 더 발달한 손입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n画面をドラッグすると守備が動きますので、\nよく動かして守備しましょう。\n相手がボールを見逃がしたら得点ですし\n５点をより早く取った方の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nMove your defender by drag screen.\nIf opponent lose the ball you get 1 point.\nFirst 5-point breaker is a winner!";
			}

		} else if(Def.GameNo == 3) {
			// Break-out scoring: 1 point for a block of the player's own color, 2 for a block of
			// any other color, and the first to 50 wins.
			if (Def.Language == 0) {
				GameExp.text = "화면을 드래그하면 바를 움직입니다.\n바를 움직여서 볼을 받아치십시요.\n볼이 자기의 색과 같은 블록을 깨뜨리면 1점\n다른색의 블록을 깨뜨리면 2점을 얻습니다.\n50점을 먼저 낸 손이 더 발달한 손입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n画面をドラッグするとバーが動きます。\nバーで自分色のボールを打ち返しなさい。\n自分と同じ色のブロックを割ると１点\n違う色のブロックを割ると２点を得ます。\n５０点をより早く取った側の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nThe bar is moving when you drag the screen.\nMoving the bar to hit the ball.\nSame color gets 1 point,\nother color gets 2 points.\nFirst 50-point breaker is a winner!";
			}

		} else if (Def.GameNo == 4) {
			if (Def.Language == 0) {
				GameExp.text = "왼손은 빨간색 볼을 오른손은 파란색 볼을\n터치하여 없애십시요. 자신의 색을 먼저\n 없앤 쪽의 손이 더 발달한 손입니다. ";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n自分の色のボールをより早く\n全部タッチして消した方の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nTouch the same colored balls which you\nhave before your opponent is touching it.\nTouch all your balls before your opponent \ndid it. Then, you can be a winner!";
			}

		} else if (Def.GameNo == 5) {
			// There is no target score here: whoever holds more items once everything has fallen
			// wins.
			if (Def.Language == 0) {
				GameExp.text = "왼손은 빨간색 모양을 오른손은 파란색 \n물체를 바구니로 받습니다.\n모든 물체들이 떨어진 후 더 많은 물체를 \n받은 쪽의 손이 더 발달한 손입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n落ちものを箱で取ります。\n全部落ちた後より多くの物を\n取った側の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nCatch the items which is falling down\nusing your basket.\nWho gets more items in the basket\nis a winner!";
			}

		} else if (Def.GameNo == 6) {
			// Only the Korean text spells out the juggling scoring, plus 1 per catch and minus 1
			// per drop; all three give 30 points as the goal.
			if (Def.Language == 0) {
				GameExp.text = "물건들을 열심히 저글링 합시다.\n한번 저글링에 성공하면 1점 득점이며\n놓쳐서 바닥에 떨어지면 1점 감점입니다.\n30점을 먼저 낸 쪽의 손이 더 발달한 손입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "左側は１P、右側は２Pです。\n自分のオブジェクトをジャグリングしましょう！\n３０点を早く取った側の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nJuggling them!\nFirst 30-point breaker is a winner!";
			}

		} else if (Def.GameNo == 7) {
			if (Def.Language == 0) {
				GameExp.text = "보행자의 색과 같은 네모 버튼을\n터치하면 보행자가 길을 건넙니다.\n50명을 먼저 건너게 한 손이 더 발달한 손입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "歩行者と同じ色の四角ボタンを\nタッチすると歩行者が道を渡ります。\n５０人をより早く渡せた側の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nIf you press the square button which is\nthe same colored with the pedestrian,\npedestrian will cross the street.\nFirst 50-point breaker is a winner!";
			}

		} else if (Def.GameNo == 8) {
			// The chopping game has no score. The Japanese and English texts say that chopping the
			// wrong color or the golden log loses.
			if (Def.Language == 0) {
				GameExp.text = "시간내에 빨간색 장작은 왼쪽도끼로\n파란색 장작은 오른쪽 도끼로 팹니다.\n노란색 장작을 패거나, 자신의 색이 아닌 장작을\n팬 손이 덜 발달한 손입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n時間内に１Pは赤い薪を２Pは青い薪を割ります。\nもし違う色の薪を割るか、\nゴールデン色の薪を割ると負けます。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\n1P must chop red firewood and\n2P must chop blue firewood\nIf chop the wrong color or \nGolden color that player will be lose";
			}

		} else if (Def.GameNo == 9) {
			// The Japanese and English texts place 1P at the bottom and 2P at the top instead of
			// left and right. All three say that touching a wall loses at once.
			if (Def.Language == 0) {
				GameExp.text = "왼손은 빨간색 공을 Exit 마크까지\n오른손은 파란색 공을 Exit 마크까지 옮깁니다.\nExit 마크에 먼저 도달한 손이 더 발달한 손이며\n벽에 닿으면 무조건 패배합니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "下側(赤色)は１P、上側(青色)は２Pです。\n１Pは赤いボールを、２Pは青いボールを\nExitマークまで運びます。\nより早くExitまで届くと勝ちますが、\n壁に当たった瞬間負けます。";
			} else {
				GameExp.text = "The down side is 1P, the upside is 2P.\n1P move red ball, and 2P move blue ball.\nReach faster than other side is a winner!\n*Do not Hit the WALL!*";
			}


		} else if (Def.GameNo == 10) {
			// Written for two to four players; the Korean text speaks of both hands and both feet,
			// the others of players.
			if (Def.Language == 0) {
				GameExp.text = "두손 두발 모두 사용합니다.\n주행중 벽이 나오면 브레이크를 밟습니다.\n벽에 부딪치지 않고 더 많이 달린\n손 혹은 발이 더 발달한 쪽입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "２~４人まで遊べます。\n走る間に壁が出てくるとブレーキーを\n踏んでください。\n壁にぶつからずにより遠く走った側の勝利です。";
			} else {
				GameExp.text = "This Game is for 2~4Player.\nIf the wall comes, touch the brake ICON.\nWhthout crash run further than others\nis Winner.";
			}

		} else if (Def.GameNo == 11) {
			// Each touch of the direction icon turns the runner 90 degrees clockwise, the screen
			// edges wrap around, and 40 oranges win.
			if (Def.Language == 0) {
				GameExp.text = "방향 아이콘을 터치할 때마다 시계 방향으로\n90도씩 방향을 움직이며 달려갑니다.\n오렌지 40개를 먼저 먹은 쪽 손이\n발달한 손입니다.\n*화면 끝은 포탈입니다! 어디론가 워~프!";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n下の方向アイコンをタッチする度に\nキャラクタが９０度時計回りして進みます。\n４０個のオーレンジを先に食べた方の勝利です。\n＊画面の端はポータルです！";
			} else {
				GameExp.text = "If touch the direction ICON\nRunningMan rotate 90 degrees of \nclock wise and run again.\nFirst 40-Orange Eater is a winner!\n*Edge of the screen is Portal!";
			}

		} else if (Def.GameNo == 12) {
			if (Def.Language == 0) {
				GameExp.text = "1부터 9까지 순서대로 볼을 터치해서 없앱니다.\n9번째 볼까지 먼저 없앤 쪽의 손이 발달한 손입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n１から９まで順番通りタッチしてけして下さい。\nより早く全部消した方の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nErase Balls form 1 to 9 in order.\nFirst 9 erase seide is a winner!";
			}

		} else if (Def.GameNo == 13) {
			// A two-versus-two mode: the Japanese and English texts put team 1P on the left and
			// team 2P on the right, and the first to 5 goals wins.
			if (Def.Language == 0) {
				GameExp.text = "손과 발의 코옵이 필요합니다.\n차로 공을 드리블하여 상대편 골대에 넣으십시요.\n5점을 먼저낸 쪽의 손발이 더 발달한 손발 입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "２人VS２人の協力モードです。\n左側(赤色)は１Pチームで\n右側(青色)は２Pチームです。\n車でボールをドリブルして\n相手のゴールポストに入れましょう！\n５点をより早く取った方の勝利です。";
			} else {
				GameExp.text = "This Game is for 2P vs 2P co-op mode.\nThe left is 1P team the right is 2P team.\nDribble the ball by the car\nAnd make a goal in opponents post\nFirst 5-point breaker is a winner!";
			}

		} else if (Def.GameNo == 14) {
			if (Def.Language == 0) {
				GameExp.text = "가위바위보에서 이긴 쪽 손이\n더 발달한 손입니다.";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n自分のジャンケンアイコンが消える前に\n一つ選択します。ジャンケン勝負で３点を\nより早く取った方の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nSelect Rock or Paper or Scissors\nICON before ICON disappears.\nFirst 3-point breaker is a winner!";
			}

		} else if (Def.GameNo == 15) {
			// Cat scoring per player: own color +1, the opponent's color -1, yellow +2. The higher
			// total after all the cats are caught wins.
			if (Def.Language == 0) {
				GameExp.text = "왼손은 빨강과 노랑 고양이를\n오른손은 파랑과 노랑 고양이를 잡습니다.\n왼손:빨강고양이+1,파랑고양이-1,노랑고양이+2\n오른손:파랑고양이+1,빨강고양이-1,노랑고양이+2\n다 잡은 후 더 많이 잡은 손의 승리!";
			} else if (Def.Language == 1) {
				GameExp.text = "１P(左側)は赤色と黄色の招き猫を\n２P(右側)は青色と黄色の招き猫を叩きます！\n１P:赤猫+１、青猫-１、黄色い猫+２\n２P:青猫+１、赤猫-１、黄色い猫+２\nもっと多く点数を取った方の勝利です。";
			} else {
				GameExp.text = "1P must hit the Red or Yellow cat\n2P must hit the Blue or Yellow cat\n1P:RedCat+1,BlueCat-1,YellowCat+2\n2P:BlueCat+1,RedCat-1,YellowCat+2\nThe score much higher side is Winner!";
			}

		} else if (Def.GameNo == 16) {
			if (Def.Language == 0) {
				GameExp.text = "한국형 RPG";
			} else if (Def.Language == 1) {
				GameExp.text = "左側(赤色)は１P右側(青色)は２Pです。\n自分のジャンケンアイコンが消える前に\n一つ選択します。ジャンケン勝負で７点を\nより早く取った方の勝利です。";
			} else {
				GameExp.text = "The left is 1P, the right is 2P.\nSelect Rock or Paper or Scissors\nICON before ICON disappears.\nFirst 7-point breaker is a winner!";
			}

		}

	}
}
