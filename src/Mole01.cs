/*
 * A mole that starts its Show animation on spawn and destroys itself once its frame count passes
 * 45, or passes 72 after MoleHit has been called.
 */
using UnityEngine;

public class Mole01 : MonoBehaviour {

	public Animator anim;

	private int Timer;
	private int State;

	public int Color;
	public bool Hitted;

	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator>();
		Timer = 0;
		anim.SetBool("Show",false);
		anim.SetBool("Hide",false);
		anim.SetBool("Show",true);
		State = 0;
		Hitted = false;
	} 

	public void MoleHit() {
		anim.SetBool("Crash",true);
		// Timer is not reset here, so the 72 is counted from spawn, not from the hit.
		State = 1;
		Hitted = true;
	}

	// Update is called once per frame
	void Update () {
		Timer++;

		if( State == 0 ) {
			if( Timer > 45 ) {
				Destroy(gameObject);
			}
		}
		if( State == 1 ) {
			if( Timer > 72 ) {
				Destroy(gameObject);
			}
		}
	}
}
