/*
 * Runs the first-to-7 match. Start sets the shared state to MAIN and loads a background chosen by
 * Def.BgNo. Each frame CheckGameClear tests both balls' scores against CLEAR_SCORE, then
 * DrawGameOver spawns the end effects once the state becomes RESULT. p1ball.Shoot also calls
 * CheckGameClear, so a shot is refused once either side reaches 7, and that call can itself switch
 * the state.
 */
using UnityEngine;
//ゲームメインクラス
public class gamemain : MonoBehaviour {
	// 定数定義
	public const int CLEAR_SCORE = 7;
	// player1クラスへの参照
	public p1ball player1;
	// player2クラスへの参照
	public p2ball player2;
	// 制限時間
	float timer;
	// 秒
	float sec;

	public GameOverEffect go;
	public PlayerWin win;
	public bool EffectFlag1;

	// GameStatus.RESULTになったらエフェクト処理を行う
	public void DrawGameOver(){
		// EffectFlag1 stops the effects from being spawned again on later frames of the RESULT
		// state.
		if (Def.GameState == GameStatus.RESULT && EffectFlag1 == false) {
			Instantiate (go, transform.position, transform.rotation);
			Instantiate (win, transform.position, transform.rotation);
			EffectFlag1 = true;
		}
	}

	// ゲームクリアチェック
	public bool CheckGameClear(){
		// Player 1 is checked first, so if both reach 7 on the same frame player 1 wins.
		if (player1.GetScore () >= CLEAR_SCORE) {
			Def.GameState = GameStatus.RESULT;
			Def.WhosWin = 0;
			return true;
		}
		if (player2.GetScore () >= CLEAR_SCORE) {
			Def.GameState = GameStatus.RESULT;
			Def.WhosWin = 1;
			return true;
		}
		return false;
	}
	
	// Use this for initialization
	void Start () {
		sec = 60.0f;
		timer = sec;

		Def.GameState = GameStatus.MAIN;
		EffectFlag1 = false;

		this.SelectBG();
	}

    /// <summary>
    /// Def.BgNo values 0 to 11 load prefabs bg01 to bg12; any other value loads no background.
    /// </summary>
    public void SelectBG(){

        if(Def.BgNo == 0){
			GameObject g = Instantiate(Resources.Load("bg01", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 1){
			GameObject g = Instantiate(Resources.Load("bg02", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 2){
			GameObject g = Instantiate(Resources.Load("bg03", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 3){
			GameObject g = Instantiate(Resources.Load("bg04", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 4){
			GameObject g = Instantiate(Resources.Load("bg05", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 5){
			GameObject g = Instantiate(Resources.Load("bg06", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 6){
			GameObject g = Instantiate(Resources.Load("bg07", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 7){
			GameObject g = Instantiate(Resources.Load("bg08", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 8){
			GameObject g = Instantiate(Resources.Load("bg09", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 9){
			GameObject g = Instantiate(Resources.Load("bg10", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 10){
			GameObject g = Instantiate(Resources.Load("bg11", typeof(GameObject))) as GameObject;
		}else if(Def.BgNo == 11){
			GameObject g = Instantiate(Resources.Load("bg12", typeof(GameObject))) as GameObject;
		}

    }

	// Update is called once per frame
	void Update () {
		// Checking before drawing lets the effects appear on the same frame the state changes to
		// RESULT.
		CheckGameClear ();
		DrawGameOver ();
	}
}
