/*
 * Shows player one's current question color and pulses its scale. Each frame the scale grows by
 * 0.004 until x reaches 1.08, about 20 frames, then shrinks back to 1. The sprite is chosen from
 * color by question[P1Order].
 */
using UnityEngine;

public class P1Q1 : MonoBehaviour {

	public Sprite[] color;
	public EraseMain main;

	private Vector3 Scale;
	private Vector3 Soff;

	int Flag;

	// Use this for initialization
	void Start () {
		Scale = new Vector3 (1, 1, 0);
		Soff = new Vector3 (0.004f, 0.004f, 0);
		Flag = 0;
	}

	// プレイヤーのスコアが１加算されたときのエフェクトメソッド
	void CntScale(){
		
		if (Flag == 0) {
			Scale +=Soff;
			if(Scale.x >=1.08f){
				Flag = 1;
			}
		}else {
			Scale -=Soff;
			if(Scale.x <=1.0f){
				Flag = 0;
			}
		}
		transform.localScale = Scale;
		
	}

	// Update is called once per frame
	void Update () {
		CntScale ();
		GetComponent<SpriteRenderer>().sprite = color [main.question [main.P1Order]];
	}
}
