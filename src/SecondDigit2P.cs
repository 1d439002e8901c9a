using UnityEngine;

/// <summary>
/// プレイヤー2の秒数（1桁の秒数）表記
/// </summary>
public class SecondDigit2P : MonoBehaviour {
	private int no;
	public Sprite[] digit;

	/// <summary>
	/// プレイヤー2の秒の取得
	/// </summary>
	void GetNo() {
		// Takes the last digit, e.g. 47 gives 7. The score must not be negative, since C# % keeps
		// the sign.
		no = FindObjectOfType<DrawScore2P>().GetScore() % 10;
		GetComponent<SpriteRenderer>().sprite = digit[no];
	}

	// Use this for initialization
	void Start () {
		GetNo();
	}
	
	// Update is called once per frame
	void Update() {
		GetNo();
	}
}
