/*
 * A short-lived pointer spawned at a menu tap, which acts on whatever tagged control it overlaps.
 * The arrows step Def.GameNo, and the buttons start the chosen game, cycle the background or start
 * a shuffled run. At Start it shuffles the game list, so a shuffled run has its order ready. The
 * object removes itself on its second Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuPointer : MonoBehaviour {

	const int GAME_NUMBER = 15;			//ゲーム数
	const int GAME_NO     = 13;			//シャッフル対象のゲーム数

	private int timer;
	/// <summary>
	/// Game numbers that can appear in a shuffled run; 9, 10 and 13 are not among them.
	/// </summary>
	public int[] Stage = new int[]{
		0,1,2,3,4,5,6,7,8,11,12,14,15
	};
	public int[] StageSelect = new int[13];


	// Use this for initialization
	void Start () {
		timer = 0;
		ShuffleNumber();
	}

	public void SeletcGameStart() {

		Def.AdControl1++;
		GameObject.FindObjectOfType<AdMob>().BannerUpAddOff();

		// Maps each game number to its scene name; a number with no branch loads nothing.
		if( Def.GameNo == 0 ) {
			SceneManager.LoadScene("BasketBall");
		} else if( Def.GameNo == 1 ) {
			SceneManager.LoadScene("hockey");
		} else if( Def.GameNo == 2 ) {
			SceneManager.LoadScene("pong");
		} else if( Def.GameNo == 3 ) {
			SceneManager.LoadScene("blockout");
		} else if( Def.GameNo == 4 ) {
			SceneManager.LoadScene("bounce");
		} else if( Def.GameNo == 5 ) {
			SceneManager.LoadScene("basket");
		} else if( Def.GameNo == 6 ) {
			SceneManager.LoadScene("juggling");
		} else if( Def.GameNo == 7 ) {
			SceneManager.LoadScene("erase");
		} else if( Def.GameNo == 8 ) {
			SceneManager.LoadScene("axe");
		} else if( Def.GameNo == 9 ) {
			SceneManager.LoadScene("handtremor");
		} else if( Def.GameNo == 10 ) {
			SceneManager.LoadScene("chicken");
		} else if( Def.GameNo == 11 ) {
			SceneManager.LoadScene("clock");
		} else if( Def.GameNo == 12 ) {
			SceneManager.LoadScene("nineball");
		} else if( Def.GameNo == 13 ) {
			SceneManager.LoadScene("bumpercar");
		} else if( Def.GameNo == 14 ) {
			SceneManager.LoadScene("rock");
		} else if( Def.GameNo == 15 ) {
			SceneManager.LoadScene("mole2");
		} else if( Def.GameNo == 16 ) {
			SceneManager.LoadScene("dragon");
		}

		System.GC.Collect();

	}

	//シャッフル
	private void ShuffleNumber() {

		//ソースにコピー
		for( int i=0; i<GAME_NO; i++ ) {
			StageSelect[i] = Stage[i];
		}

		//シャッフル
		for(int i = 0; i < GAME_NO; i++){
			// r falls in i..GAME_NO-1. For example, i = 10 and a draw of 37 give 37 % 3 = 1, so r
			// = 11 and slots 10 and 11 swap.
			int r = i + UnityEngine.Random.Range(0, 500) % (GAME_NO-i);
			int temp = StageSelect[i];
			StageSelect[i] = StageSelect[r];
			StageSelect[r] = temp;
		}

	}

	//２Dオブジェクトと接触
	private void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "LeftArrow" ){
			GameObject.FindObjectOfType<MenuSound>().PlaySelect();
			Def.GameNo--;
			// Wraps both ways over 0..GAME_NUMBER: 0 stepped left becomes 15, and 15 stepped right
			// becomes 0.
			if( Def.GameNo < 0 ) {
				Def.GameNo = GAME_NUMBER;
			}
		} else if (col.gameObject.tag == "RightArrow" ){
			GameObject.FindObjectOfType<MenuSound>().PlaySelect();
			Def.GameNo++;
			if( Def.GameNo > GAME_NUMBER ) {
				Def.GameNo = 0;
			}
		} else if (col.gameObject.tag == "Button01" ){
			GameObject.FindObjectOfType<MenuSound>().PlaySelect();
			Def.GameMode = 0;
			SeletcGameStart();
		} else if (col.gameObject.tag == "Button02" ){
			GameObject.FindObjectOfType<MenuSound>().PlaySelect();
			Def.BgNo++;
			if( Def.BgNo > 11 ) {
				Def.BgNo = 0;
			}
		} else if (col.gameObject.tag == "Button03" ){
			GameObject.FindObjectOfType<MenuSound>().PlaySelect();
			Def.GameMode = 1;
			Def.ShuffleNo   = 0;
			// Only the first five shuffled numbers are copied; the run starts at Def.Stage[0] with
			// both win counts cleared.
			Def.Stage[0] = StageSelect[0];
			Def.Stage[1] = StageSelect[1];
			Def.Stage[2] = StageSelect[2];
			Def.Stage[3] = StageSelect[3];
			Def.Stage[4] = StageSelect[4];
			Def.P1_WIN_CNT  = 0;
			Def.P2_WIN_CNT  = 0;
			Def.GameNo      = Def.Stage[Def.ShuffleNo];
			SeletcGameStart();

		}

	}

	// Update is called once per frame
	void Update () {

		timer++;
		// Destroyed on its second frame, so one tap touches the controls only briefly.
		if( timer == 2 ) {
			Destroy(gameObject);
		}

	}

}
