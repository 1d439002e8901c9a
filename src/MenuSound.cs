using UnityEngine;

/// <summary>
/// Menu sounds; it survives scene loads, so the cancel sound can finish during the change to the
/// title.
/// </summary>
public class MenuSound : MonoBehaviour {

	// AudioClipオブジェクト
	// （を代入するフィールド）
	public AudioClip Select;
	public AudioClip Cancel;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
	}

	public void PlaySelect() {
		GetComponent<AudioSource>().PlayOneShot(Select,0.7f);
	}

	public void PlayCancel() {
		GetComponent<AudioSource>().PlayOneShot(Cancel,0.7f);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
