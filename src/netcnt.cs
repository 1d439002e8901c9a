using UnityEngine;

//網アニメーション制御
public class netcnt : MonoBehaviour {

	// 網を揺らす
	public void NetMove(){
		// Triggers the Animator's "move" and "stop" triggers.
		GetComponent<Animator> ().SetTrigger ("move");
	}
	// 網の動きを止める
	public void NetStop(){
		GetComponent<Animator> ().SetTrigger ("stop");
	}

	// Use this for initialization
	void Start () {
		// Starts in the stopped state.
		NetStop ();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
