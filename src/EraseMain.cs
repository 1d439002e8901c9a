/*
 * Holds the shared round state for a two-player color-matching game and checks for its end. Start
 * fills the question sequence with random values, sets Def.GameState to 2 and spawns a background.
 * Each frame, Update first runs CheckGameClear, which sets Def.GameState to 3 and Def.WhosWin once
 * a score reaches CLEAR_SCORE. It then runs DrawGameOver, which spawns the end effects only once.
 */
using UnityEngine;

public class EraseMain : MonoBehaviour {
	
	public const int CLEAR_SCORE = 50;
	
	public int[] question;//問題の配列
	/// <summary>
	/// Each player's index into question; a correct match advances it, and the question displays
	/// read their entries from here onward.
	/// </summary>
	public int P1Order;
	public int P2Order;
	
	public EraseP1 player1;
	public EraseP2 player2;
	
	public GameOverEffect go;//演出オブジェクトへのアクセス用
	public PlayerWin win;//演出オブジェクトへのアクセス用
	
	public bool EffectFlag1;//演出用フラグ（これがないとゲーム終了直後の演出が1度しか出ないので）
	
	/// <summary>
	/// Per-player hide flags: 1 means the answer object is resting, and 0 makes it run its hide
	/// slide, after which the answer objects set the flag back to 1.
	/// </summary>
	public int P1Flag1, P1Flag2, P1Flag3;
	public int P2Flag1, P2Flag2, P2Flag3;
	
	
	// Use this for initialization
	void Start () {
		
		// Writes 100 entries, so question must hold at least 100; the integer Random.Range
		// excludes its maximum, giving 0, 1 or 2.
		for (int i = 0; i < 100; i++) {
			question[i] = Random.Range (0, 3);
			Debug.Log ("question=" + question[i]);
		}
		
		Def.GameState = 2;//ゲーム前半！スタート時開始は前半で！
		EffectFlag1 = false;
		SelectBG();
	}
	
	//ゲームクリア演出描画(ここでのStateの値が逐次変わっているようだ・・・)
	public void DrawGameOver(){
		
 		if (Def.GameState == 3 && !EffectFlag1) {// 演出オブジェクトを生成
			Instantiate(go, transform.position, transform.rotation);
			Instantiate(win, transform.position, transform.rotation);//ほんとはいちいち生成すんの良くないと思うけど
 			EffectFlag1 = true; 
 		}
			
	}
	
	//ゲームクリアチェック
	public bool CheckGameClear(){
		
		// Player one is checked first, so if both scores reach 50 in the same frame, WhosWin
		// becomes 0.
		if (player1.GetScore()>= CLEAR_SCORE) {
			Def.GameState = 3;
			//0=1P 1=2P
			Def.WhosWin = 0;	//誰が勝ったか？
			return true;
		}
		//2Pが50To取るかしました
		if (player2.GetScore() >= CLEAR_SCORE) {
			Def.GameState = 3;
			Def.WhosWin = 1;	//誰が勝ったか？
			return true;
		}
		
		return false;
	}
	
	// Update is called once per frame
	void Update () {
		
		//ゲームクリアチェック
		CheckGameClear();
		DrawGameOver();
	}
	
		//どの背景になるかカウンタで計算して背景（キャンバス）を生成する
	public void SelectBG(){
		// BgNo 0 to 11 loads resource bg01 to bg12, one number higher; for example, 4 loads bg05,
		// and any other value spawns no background.
		if (Def.BgNo == 0) {
				GameObject bg02 = Instantiate(Resources.Load("bg01", typeof(GameObject))) as GameObject;
			} else if(Def.BgNo == 1){
				GameObject bg02 = Instantiate(Resources.Load("bg02", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 2){
				GameObject bg02 = Instantiate(Resources.Load("bg03", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 3){
				GameObject bg02 = Instantiate(Resources.Load("bg04", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 4){
				GameObject bg02 = Instantiate(Resources.Load("bg05", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 5){
				GameObject bg02 = Instantiate(Resources.Load("bg06", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 6){
				GameObject bg02 = Instantiate(Resources.Load("bg07", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 7){
				GameObject bg02 = Instantiate(Resources.Load("bg08", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 8){
				GameObject bg02 = Instantiate(Resources.Load("bg09", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 9){
				GameObject bg02 = Instantiate(Resources.Load("bg10", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 10){
				GameObject bg02 = Instantiate(Resources.Load("bg11", typeof(GameObject))) as GameObject;
			}else if(Def.BgNo == 11){
				GameObject bg02 = Instantiate(Resources.Load("bg12", typeof(GameObject))) as GameObject;
			}
		}
		
}
