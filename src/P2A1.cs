/*
 * Mirrors P1A1 on the right for player two. While EraseMain.P2Flag1 is 0, it slides 0.2 right per
 * frame to x 12, then left to x 7. It then snaps to (7, -3) and sets the flag back to 1.
 */
using UnityEngine;

public class P2A1 : MonoBehaviour {
	
	private Vector3 offset = new Vector3 (0.2f, 0.0f, 0.0f);
	private int dir;
	public EraseMain main;

	//SE
	public AudioClip impact;
	AudioSource audio;
	int SoundTimer;
	
	// Use this for initialization
	void Start () {
		dir = 0;
		main = GameObject.FindGameObjectWithTag ("GameMain").GetComponent<EraseMain> ();
		main.P2Flag1 = 1;
		audio = GetComponent<AudioSource>();
		SoundTimer = 0;
	}
	
	/** ここからは隠れ蓑用関数 CntHide(**)！ **/
	
	void CntHide(){
		if (dir == 0) {
			transform.position += offset;
			Vector3 pos = transform.position;
			if (pos.x >= 12) {
				dir = 1;
			}
			//SE再生
			if(SoundTimer++ == 1){
				audio.PlayOneShot(impact, 0.5f);
			}

		}
		else if (dir == 1) {
			transform.position -= offset;
			
			if (transform.position.x <= 7) {
				transform.position=new Vector3(7, -3.0f, 0);
				main.P2Flag1 = 1;
				dir = 0;
				SoundTimer = 0;
			}	
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (main.P2Flag1 == 0) {
			CntHide();
		}
	}
}
