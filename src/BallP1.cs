/*
 * Sends a ball along +x at a random 15 to 20 units per second. A DeadObj hit removes it, and
 * passing x < -9 adds a point to the scene's BatP2 before removing it.
 */
using UnityEngine;

public class BallP1 : MonoBehaviour {

	private Rigidbody2D rig;
	public int dir;
	private float BallSpeed;

	// Use this for initialization
	void Start () {

		BallSpeed=Random.Range(15f, 20f);
		this.rig = GetComponent<Rigidbody2D>();
		rig.velocity = new Vector3(BallSpeed,0,0);

	}

	void OnCollisionEnter2D (Collision2D col)
	{
		if (col.gameObject.tag == "DeadObj")
		{
			Destroy(gameObject);
		}
	}

	// Update is called once per frame
	void Update () {

		if(transform.position.x < -9){
			BatP2 batObj = FindObjectOfType<BatP2>();
			batObj.GetComponent<BatP2>().AddScore();
			Destroy(gameObject);
		}

		if(transform.position.x > 9){
			Destroy(gameObject);
		}

	}

	void FixedUpdate() {

	}


}
