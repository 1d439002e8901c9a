/*
 * Runs a two-player round whose scores rise only when other code calls AddScoreP1 or AddScoreP2.
 * Start sets Def.GameState to 1 and loads a background. Each Update pushes both scores to their
 * displays, checks whether either player has reached CLEAR_SCORE, and then spawns the game-over
 * and winner effects once. The game state and the winner are shared with other scripts through the
 * static Def fields.
 */
using UnityEngine;

public class BCarMain : MonoBehaviour {
  private const int CLEAR_SCORE    =   5;

  public GameOverEffect go;
  public PlayerWin win;
  public DrawScore1P  GrpScoreP1;
  public DrawScore2P  GrpScoreP2;

  public bool EffectFlag1;
  private int P1Score;
  private int P2Score;


  public void AddScoreP1() {
    P1Score++;
  }

  public void AddScoreP2() {
    P2Score++;
  }

  public int GetScoreP1() {
    return (P1Score);
  }

  public int GetScoreP2() {
    return (P2Score);
  }

  /// <summary>
  /// Player 1 is checked first, so if both players reach 5 in the same frame Def.WhosWin is 0. Once
  /// a score is at or above the limit, every later call sets state 3 again and returns true.
  /// </summary>
  public bool CheckGameClear() {
    if (GetScoreP1() >= CLEAR_SCORE) {
      Def.GameState = 3;
      Def.WhosWin = 0;
      return (true);
    }
    if (GetScoreP2() >= CLEAR_SCORE) {
      Def.GameState = 3;
      Def.WhosWin = 1;
      return (true);
    }
    return (false);
  }

  public void DrawGameOver() {
    // EffectFlag1 latches after the first spawn, so the effects appear only once even though this
    // runs every frame while GameState is 3.
    if ((Def.GameState == 3) && (EffectFlag1 == false)) {
      Instantiate (go, transform.position, transform.rotation);
      Instantiate (win, transform.position, transform.rotation);
      EffectFlag1 = true;
    }
  }

  // Use this for initialization
  void Start () {
    Def.GameState = 1;
    EffectFlag1 = false;

SelectBG ();
  }
	
	// Update is called once per frame
	void Update () {
    GrpScoreP1.SetScore (GetScoreP1 ());
    GrpScoreP2.SetScore (GetScoreP2 ());

    CheckGameClear ();
    DrawGameOver ();
	}

  public void SelectBG()
  {
    // Def.BgNo values 0 to 11 map to the Resources prefabs bg01 to bg12; any other value loads no
    // background.
    if (Def.BgNo == 0) {
      GameObject bg = Instantiate (Resources.Load ("bg01", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 1) {
      GameObject bg = Instantiate (Resources.Load ("bg02", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 2) {
      GameObject bg = Instantiate (Resources.Load ("bg03", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 3) {
      GameObject bg = Instantiate (Resources.Load ("bg04", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 4) {
      GameObject bg = Instantiate (Resources.Load ("bg05", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 5) {
      GameObject bg = Instantiate (Resources.Load ("bg06", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 6) {
      GameObject bg = Instantiate (Resources.Load ("bg07", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 7) {
      GameObject bg = Instantiate (Resources.Load ("bg08", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 8) {
      GameObject bg = Instantiate (Resources.Load ("bg09", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 9) {
      GameObject bg = Instantiate (Resources.Load ("bg10", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 10) {
      GameObject bg = Instantiate (Resources.Load ("bg11", typeof(GameObject))) as GameObject;
    } else if (Def.BgNo == 11) {
      GameObject bg = Instantiate (Resources.Load ("bg12", typeof(GameObject))) as GameObject;
    }
  }

}
