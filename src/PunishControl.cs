/*
 * Grows a spawned object and then removes it. It starts at scale 0.1 and stays that way for about
 * 90 frames. It then grows by 0.02 a frame up to 3, swells to 10 on the tenth capped frame, and
 * destroys itself on the next. It is also destroyed at once if it falls below y -5.
 */
using UnityEngine;

//余裕ボールの制御
public class PunishControl : MonoBehaviour {

	// カウンタ
	int counter;


	int counter2;
	float sx;
	float sy;

    // Use this for initialization
    void Start () {
		counter = 0;
		counter2 = 0;
		sx = 1.0f;
		sy = 1.0f;

		this.transform.localScale = new Vector3 (0.1f,0.1f,1.0f);
    }
	
    // Update is called once per frame
    void Update () {

		//90フレーム後 
		if (counter++ > 90) {
			// Growth restarts from sx 1.0, so the first step jumps the scale from 0.1 to 1.02;
			// about 100 more frames reach the cap of 3.
			sx += 0.02f;
			sy = sx;
			if (sx > 3.0f) {
				sx = 3.0f;
				sy = sx;
				counter2++;
				// counter2 counts frames spent at the cap, e.g. frames 1 to 9 at 3, frame 10 at
				// 10, frame 11 destroyed.
				if (counter2 == 10) {
					sx = 10.0f;
					sy = sx;
				}
				if (counter2 == 11) {
					Destroy (gameObject);
				}
			}

			var appearance = new Vector3(sx, sy , 1.0f);
			transform.localScale = appearance;
		}

		if (this.transform.position.y < -5.0f) {
			Destroy(gameObject);	
		}
    }
}
