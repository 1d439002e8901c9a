using UnityEngine;

/// <summary>
/// Plays Boom frames then destroys itself; Boom needs at least 6 sprites.
/// </summary>
public class EffectBoom01 : MonoBehaviour
{
		public Sprite[] Boom;
		int ani_no;
		int counter;
		// Use this for initialization
		void Start ()
		{
				ani_no = 0;
				counter = 0;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Frame advances on every third Update: counter 0, 3, 6 and so on.
				if (counter++ % 3 == 0) {
						ani_no++;
						// Destroy takes effect at the end of the frame, so index 0 is shown once
						// more.
						if (ani_no > 5) { 
								ani_no = 0;
								Destroy (gameObject);
						}
				}
				GetComponent<SpriteRenderer>().sprite = Boom[ani_no];
		}
}
