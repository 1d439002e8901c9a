using UnityEngine;

/// <summary>
/// Empty marker component; DragonMain finds it to read the P2 hit position.
/// </summary>
public class P2Button : MonoBehaviour {




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
