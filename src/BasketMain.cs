/*
 * Runs a round that ends on spawn counts rather than on a target score. Start sets the shared game
 * state to MAIN and loads a background chosen by Def.BgNo. Each frame Update reads both catchers'
 * spawn counts; once both exceed CLEAR_SCORE for more than 360 frames, CheckGameClear moves the
 * state to RESULT and records the winner. DrawGameOver then spawns the game-over and winner
 * effects a single time.
 */
using UnityEngine;

public class BasketMain : MonoBehaviour {

	/// <summary>
	/// Compared against the spawn counts, not the scores: each count must reach 40 or more before
	/// the end timer starts.
	/// </summary>
	public const int CLEAR_SCORE = 39;
	private int P1Count;
	private int P2Count;
	public p1cnt player1;
	public p2cnt player2;

	public bool EffectFlag1;
	public GameOverEffect go;
	public PlayerWin win;

	// カウンタ
	private int counter;
    // Use this for initialization
    void Start () {
		Def.GameState = GameStatus.MAIN;
		EffectFlag1 = false;
		counter = 0;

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
		// Both counts are looked up again each frame, so they follow the increments the spawners
		// make.
		P1Count = FindObjectOfType<p1cnt> ().count;
		P2Count = FindObjectOfType<p2cnt> ().count;
		if (P1Count > CLEAR_SCORE && P2Count > CLEAR_SCORE) {
			// Only advances while both counts are above the threshold; CheckGameClear first runs
			// on the 361st such frame.
			counter++;
			if (counter > 360) {
				CheckGameClear ();
			}
		}
		// Runs every frame whatever the counter says; EffectFlag1 is what keeps the effects from
		// being spawned again.
		DrawGameOver ();
    }
	public void DrawGameOver(){
		if (Def.GameState == GameStatus.RESULT && EffectFlag1 == false) {
			Instantiate (go, transform.position, transform.rotation);
			Instantiate (win, transform.position, transform.rotation);
			EffectFlag1 = true;
		}
	}
	// ゲームクリアチェック
	public bool CheckGameClear(){
		// Player 1 is checked first, so a tie goes to player 1. The second branch runs only when
		// player 2 is strictly ahead, so one of the two branches always returns true.
		if (player1.GetScore () >= player2.GetScore ()) {
			Def.GameState = GameStatus.RESULT;
			Def.WhosWin = 0;
			return true;
		}
		if (player2.GetScore () >= player1.GetScore ()) {
			Def.GameState = GameStatus.RESULT;
			Def.WhosWin = 1;
			return true;
		}
		return false;
	}
}
