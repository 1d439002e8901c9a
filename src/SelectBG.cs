/*
 * Shows the sprite from bg at index Def.BgNo, set again on every frame.
 */
using UnityEngine;

public class SelectBG : MonoBehaviour {

	//  Sprite（複数画像）を入れる配列
	public Sprite[] bg;

	void Start () {
	}

	void Update () {
		GetComponent<SpriteRenderer>().sprite = bg[Def.BgNo];
	}

}
