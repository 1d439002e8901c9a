/*
 * Acts as a short-lived catch area. A trigger it enters with the tag catchobj1p or catchobj2p
 * scores one point for that player, is deactivated, and plays that player's sound.
 */
using UnityEngine;

public class PointerPos : MonoBehaviour {
  int counter;

  // Use this for initialization
  void Start () {
    counter = 0;
  }


  void OnTriggerEnter2D(Collider2D col)
  {
    if (col.gameObject.tag == "catchobj1p") {
      GameObject.FindObjectOfType<Player1P> ().AddScore (1);
      // Deactivating the caught object keeps it from scoring again.
      col.gameObject.SetActive (false);
      GameObject.FindObjectOfType<BounceSound> ().PlaySoundEffect01 ();
    }

    if (col.gameObject.tag == "catchobj2p") {
      GameObject.FindObjectOfType<Player2P> ().AddScore (1);
      col.gameObject.SetActive (false);
      GameObject.FindObjectOfType<BounceSound> ().PlaySoundEffect02 ();
    }
  }


  // Update is called once per frame
  void Update () {
    counter++;
    // The pointer removes itself on its second Update.
    if (counter == 2) {
      Destroy (gameObject);
    }
  }
}
