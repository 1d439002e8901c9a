using UnityEngine;

/// <summary>
/// Scene entry point with no behavior.
/// </summary>
public class BaseBallGameMain : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

}
