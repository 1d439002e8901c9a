/*
 * Holds player 2's score, which starts at 0 in Start, rises through AddScore, and is pushed to the
 * DrawScore2P display every frame.
 */
using UnityEngine;

public class Player2P : MonoBehaviour {
  private int score;

  public DrawScore2P GrpScore;
  public P2ScoreAdd AddEffect;

  public void AddScore(int n) {
    score += n;
    // Hands n to the AddEffect prefab before spawning a copy at this object's position.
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
