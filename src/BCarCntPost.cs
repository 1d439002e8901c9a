/*
 * Animates the SpriteRenderer through Post[0] to Post[2], stepping SprNo on every third Update,
 * with the first step on the very first frame, and wrapping back to 0 after 2.
 */
using UnityEngine;

public class BCarCntPost : MonoBehaviour {
  public Sprite[] Post;
  int SprNo;
  int Timer;

  void Start () {
    SprNo = 0;
    Timer = 0;
  }
	
	// Update is called once per frame
  void Update () {
    if (((Timer++) % 3) == 0) {
      SprNo++;
    }
    if (SprNo > 2) {
      SprNo = 0;
    }

    SpriteRenderer SprRnd = GetComponent<SpriteRenderer> ();
    SprRnd.sprite = Post [SprNo];
  }
}
