using UnityEngine;

public class Base3rd : MonoBehaviour {

	private Rigidbody2D rig;
	private int Dir;
	private const float SPEED = 2.5f;
	// Use this for initialization
	void Start () {
		
		this.rig = GetComponent<Rigidbody2D>();
		Dir=2;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Bounces between y -4.5 and -1.5 at 2.5 units per second, starting upward.
	/// </summary>
	void FixedUpdate() {
		
		if(Dir==3){
			rig.velocity = new Vector3(0,-SPEED,0);
			if(rig.position.y<-4.5){
				Dir=2;
			}
		}else{
			rig.velocity = new Vector3(0,SPEED,0);
			if(rig.position.y>-1.5){
				Dir=3;
			}
		}
		
	}
}
