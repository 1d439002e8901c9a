/*
 * Draws a flickering booster 0.7 units below Chicken4PMain's car and hides it once that car
 * reaches state 2 or 3.
 */
using UnityEngine;

public class Chicken4PBoost : MonoBehaviour
{

		public Sprite[] Booster;
		int Changer;
		int Timer1;

		public SpriteRenderer show = null;

		void Start ()
		{
				Changer = 0;
				Timer1 = 0;
				show = this.gameObject.GetComponent<SpriteRenderer> ();
		}
		
		public void BoosterOff()
		{
				show.enabled = false;
		}

		void Update ()
		{
				Timer1++;
				if (Timer1 % 2 == 0) {
						// Every second frame the index grows by 1 or 2, because the upper bound is
						// exclusive, and resets to 0 above 3. Booster therefore needs four
						// sprites.
						Changer += Random.Range (1, 3);
						if (Changer > 3) {
								Changer = 0;
						}
				}
				transform.position = FindObjectOfType<Chicken4PMain>().transform.position - new Vector3 (0f, 0.7f, 0f);
				
				GetComponent<SpriteRenderer>().sprite = Booster [Changer];
				
				if (FindObjectOfType<Chicken4PMain>().GetState () == 2) {
						BoosterOff ();
				}
				if ( FindObjectOfType<Chicken4PMain>().GetState () == 3) {
						BoosterOff ();
				}
		}
}
