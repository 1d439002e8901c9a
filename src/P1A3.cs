/*
 * Slides player one's third answer object 0.2 per frame left to x -12 and back to x -7 whenever
 * EraseMain.P1Flag3 is 0. It then snaps to (-7, -3) and sets the flag back to 1; Start also sets
 * the flag to 1.
 */
using UnityEngine;

public class P1A3 : MonoBehaviour {
	
	private Vector3 offset = new Vector3 (0.2f, 0.0f, 0.0f);
	private int dir;
	public EraseMain main;

	
	// Use this for initialization
	void Start () {
		dir = 0;
		main = GameObject.FindGameObjectWithTag ("GameMain").GetComponent<EraseMain> ();
		main.P1Flag3 = 1;
	}
	
	/** ここからは隠れ蓑用関数 CntHide(**)！ **/
	
	void CntHide(){
		if (dir == 0) {
			transform.position -= offset;
			if (transform.position.x <= -12) {
				dir = 1;
			}
		}
		else if (dir == 1) {
			transform.position += offset;
			if (transform.position.x >= -7) {
				transform.position=new Vector3(-7, -3, 0);
				main.P1Flag3 = 1;
				dir = 0;
			}	
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (main.P1Flag3 == 0) {
			CntHide();
		}
	}
}
