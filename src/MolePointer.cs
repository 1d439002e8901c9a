/*
 * A pointer that scores the first hit on a mole it overlaps, then removes itself on its second
 * frame. Its x position decides the side: below zero counts for P1, otherwise for P2.
 */
using UnityEngine;

public class MolePointer : MonoBehaviour {

	private int counter;

	// Use this for initialization
	void Start () {
		counter = 0;
	}

	//２Dオブジェクトと接触
	private void OnTriggerEnter2D(Collider2D col) {
		// Hitted stops a mole from scoring again on later pointer contacts.
		if( !col.gameObject.GetComponent<Mole01>().Hitted ) {
			//モグラを叩いた
			col.gameObject.GetComponent<Mole01>().MoleHit();

			//プレイヤー１のエリアなら
			if( transform.position.x < 0 ) {
				//ゲンガー
				if ( col.gameObject.GetComponent<Mole01>().Color == 0 ){
					// On P1's half, colour 0 adds 1, colour 1 takes 1 away and colour 2 adds 2;
					// gains play the mew sound and losses play the hit sound.
					GameObject.FindObjectOfType<MoleMain>().AddScoreP1(1);
					GameObject.FindObjectOfType<MoleSound>().PlayCatMew();
				//キュベルス
				} else if ( col.gameObject.GetComponent<Mole01>().Color == 1 ){
					GameObject.FindObjectOfType<MoleMain>().AddScoreP1(-1);
					GameObject.FindObjectOfType<MoleSound>().PlayCatHit();
				//モ、もしかしてモーショボー？
				} else if ( col.gameObject.GetComponent<Mole01>().Color == 2 ){
					GameObject.FindObjectOfType<MoleMain>().AddScoreP1(2);
					GameObject.FindObjectOfType<MoleSound>().PlayCatMew();
				}
				//プレイヤー２のエリアなら
			} else {
				//ゲンガー
				if ( col.gameObject.GetComponent<Mole01>().Color == 0 ){
					// On P2's half, colours 0 and 1 swap roles, matching the mirrored pairs that
					// MoleMain raises.
					GameObject.FindObjectOfType<MoleMain>().AddScoreP2(-1);
					GameObject.FindObjectOfType<MoleSound>().PlayCatHit();
					//キュベルス
				} else if ( col.gameObject.GetComponent<Mole01>().Color == 1 ){
					GameObject.FindObjectOfType<MoleMain>().AddScoreP2(1);
					GameObject.FindObjectOfType<MoleSound>().PlayCatMew();
					//モ、もしかしてモーショボー？
				} else if ( col.gameObject.GetComponent<Mole01>().Color == 2 ){
					GameObject.FindObjectOfType<MoleMain>().AddScoreP2(2);
					GameObject.FindObjectOfType<MoleSound>().PlayCatMew();
				}
			} 

		}

	}

	// Update is called once per frame
	void Update () {

		counter++;
		if( counter == 2 ) {
			Destroy(gameObject);
		}

	}

}
