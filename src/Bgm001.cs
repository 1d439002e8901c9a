using UnityEngine;

public class Bgm001 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Keeps the music object alive across scene loads so the background music plays on without
		// a break.
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
