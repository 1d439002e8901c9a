using UnityEngine;

/// <summary>
/// Hit and success sounds for the creature game, both played at 0.7 volume.
/// </summary>
public class MoleSound : MonoBehaviour {

	// AudioClipオブジェクト
	// （を代入するフィールド）
	public AudioClip CatHit;
	public AudioClip CatMew;

	// Use this for initialization
	void Start () {

	}

	public void PlayCatHit() {
		GetComponent<AudioSource>().PlayOneShot(CatHit,0.7f);
	}

	public void PlayCatMew() {
		GetComponent<AudioSource>().PlayOneShot(CatMew,0.7f);
	}

	// Update is called once per frame
	void Update () {
	
	}

}
