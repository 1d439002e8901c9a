using UnityEngine;

public class p1cntobj : MonoBehaviour {

	/// <summary>
	/// 1 until first contact with the catcher or a caught ball, then 0; only 0 counts toward
	/// p1cnt's score.
	/// </summary>
	public int ColStatus;
	
	// Use this for initialization
	void Start () {
		ColStatus = 1; 
	}

	void OnCollisionEnter2D(Collision2D col) 
    {
       if (col.gameObject.tag  == "player1" || col.gameObject.tag == "catchobj1p") {
			// Guard makes the sound play once per ball.
			if(ColStatus	==	1){
				ColStatus = 0;
				FindObjectOfType<BsketSound>().PlaySoundEffect01();
			}
		}
	}

	
	// Update is called once per frame
	void Update () {
				if (transform.position.y < -4.0f) {
			Destroy(gameObject);	
		}
	}
}
