using UnityEngine;

/// <summary>
/// Holds player 1's score and mirrors it to the score display every frame.
/// </summary>
public class Player1P : MonoBehaviour {
  private int score;

  public DrawScore1P GrpScore;
  public P1ScoreAdd AddEffect;

  /// <summary>
  /// Spawns the score popup and passes n to the prefab reference, not to the new copy.
  /// </summary>
  public void AddScore(int n) {
    score += n;
    Instantiate (AddEffect, transform.position, Quaternion.Euler (0, 0, 0));
    AddEffect.AddPl1Score (n);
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
