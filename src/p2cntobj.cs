using UnityEngine;

public class p2cntobj : MonoBehaviour {

	/// <summary>
	/// 1 until first contact with catcher or a caught ball, then 0; only 0 is counted.
	/// </summary>
	public int ColStatus;
	
	// Use this for initialization
	void Start () {
		ColStatus = 1; 
	}
	
	void OnCollisionEnter2D(Collision2D col) 
	{
		if (col.gameObject.tag  == "player2" || col.gameObject.tag == "catchobj2p") {
			// Sound plays only on the first contact.
			if(ColStatus	==	1){
				ColStatus = 0;
				FindObjectOfType<BsketSound>().PlaySoundEffect02();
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
