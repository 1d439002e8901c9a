/*
 * Manages a round of the bounce game. Start sets Def.GameState to 2, finds and stops the rotating
 * camera, and loads the background chosen by Def.BgNo. Each Update first checks whether Player1P
 * or Player2P has reached 14 points; if so, it sets GameState to 3, records the winner in
 * Def.WhosWin and stops the camera. It then spawns the game-over and winner effects once. While
 * the state is still 2, the combined score decides whether the camera rotates.
 */
using UnityEngine;

public class BounceMain : MonoBehaviour {
  public const int CLEAR_SCORE = 14;

  public Player1P p1;
  public Player2P p2;

  public bool EffectFlag1;
  public GameOverEffect go;
  public PlayerWin win;
  public cameracnt cam;


  // Use this for initialization
  void Start () {
    Def.GameState = 2;
    EffectFlag1 = false;
    // The scene lookup replaces any camera assigned in the inspector, and CheckGameClear and
    // CameraControl both need it set.
    cam = GameObject.FindObjectOfType<cameracnt> ();
    cam.CamRotStop ();
SelectBG ();
  }



  public bool CheckGameClear() {
    // Player 1 is checked first, so it wins if both players reach the limit in the same frame.
    if (p1.GetScore() >= CLEAR_SCORE) {
      Def.GameState = 3;
      Def.WhosWin = 0;
      cam.CamRotStop ();
      return (true);
    }
    if (p2.GetScore() >= CLEAR_SCORE) {
      Def.GameState = 3;
      Def.WhosWin = 1;
      cam.CamRotStop ();
      return (true);
    }
    return (false);
  }

  public void DrawGameOver() {
    if ((Def.GameState == 3) && (EffectFlag1 == false)) {
      Instantiate (go, transform.position, transform.rotation);
      Instantiate (win, transform.position, transform.rotation);
      EffectFlag1 = true;
    }
  }

  void CameraControl() {
    int x = p1.GetScore () + p2.GetScore ();
    // Rotation starts at combined totals from 13 to 17, for example 7 + 6 = 13. A total of exactly
    // 12, or 18 and above, takes the second branch and stops it, while 11 or less leaves the
    // camera unchanged.
    if (x > 12 && x < 18) {
      cam.CamRotStart ();
    } else if (x >= 12) {
      cam.CamRotStop ();
    }
  }





  // Update is called once per frame
  void Update () {
    // This runs before the state check below, so on the winning frame CameraControl is already
    // skipped.
    CheckGameClear ();
    DrawGameOver ();

    if (Def.GameState == 2) {
      CameraControl ();
    }
  }

  public void SelectBG()
  {
    // Def.BgNo values 0 to 11 load bg01 to bg12; any other value spawns no background.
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
