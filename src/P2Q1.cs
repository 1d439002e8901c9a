/*
 * Pulses the scale between 1.0 and about 1.08, 0.004 per frame. Each frame it shows the color
 * sprite indexed by main.question[main.P2Order].
 */
using UnityEngine;

public class P2Q1 : MonoBehaviour
{
	public Sprite[] color;
	Vector3 Scale;
	Vector3 Soff;
	int Flag;
	public EraseMain main;

	// Use this for initialization
	void Start ()
	{
		Scale = new Vector3 (1.0f, 1.0f, 0f);
		Soff = new Vector3 (0.004f, 0.004f, 0f);
		Flag = 0;
	}

	void CntScale ()
	{
		if (Flag == 0) {
			Scale += Soff;
			if (Scale.x >= 1.08f) {
				Flag = 1;
			}
		} else {
			Scale -= Soff;
			if (Scale.x <= 1.0f) {
				Flag = 0;
			}
		}
		transform.localScale = Scale;
	}
	// Update is called once per frame
	void Update ()
	{
		CntScale ();
		GetComponent<SpriteRenderer> ().sprite = color [main.question [main.P2Order]];
	}
}
