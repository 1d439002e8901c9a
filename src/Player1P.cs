using UnityEngine;

/// <summary>
/// Holds player 1's score and mirrors it to the score display every frame.
/// </summary>
public class Player1P : MonoBehaviour {
  private int score;

  public DrawScore1P GrpScore;
  public P1ScoreAdd AddEffect;

  /// <summary>
  /// Passes n to the popup prefab, then spawns the popup, so the new copy shows n.
  /// </summary>
  public void AddScore(int n) {
    score += n;
    AddEffect.AddPl1Score (n);
    Instantiate (AddEffect, transform.position, Quaternion.Euler (0, 0, 0));
  }

  public int GetScore() {
    return (score);
  }

  void InitField() {
    score = 0;
  }


  // Use this for initialization
  void Start () {
    InitField ();
  }


  // Update is called once per frame
  void Update () {
    GrpScore.SetScore ( GetScore()  );
  }
}
