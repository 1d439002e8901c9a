/*
 * Each frame shows sprite Hand[HandKind[Def.GameNo]]; with Def.Language 0 it first moves to (-10,
 * -10).
 */
using UnityEngine;

public class ChangeHands : MonoBehaviour {
	public Sprite[] Hand;
	public int[] HandKind;

	void Start () {
		if (Def.Language == 0) {
			this.transform.position = new Vector3 (-10f, -10f, 0f);
		}
	}
	void Update () {
		GetComponent<SpriteRenderer> ().sprite = Hand[HandKind[Def.GameNo]];
	}
}
