using UnityEngine;

/// <summary>
/// プレイヤー1がブロックを消した時の加算表示
/// </summary>
public class P1ScoreAdd : MonoBehaviour {
	public int AddScore;

	/// <summary>
	/// 加算値の設定
	/// </summary>
	public void AddPl1Score( int add ) {
		AddScore = add;
		// Only the upper end is clamped, e.g. 12 shows 9. P1ScoreAdd02 indexes by absolute value,
		// so add must stay at -9 or above.
		if( AddScore > 9 ) {
			AddScore = 9;
		}
	}
	
	// Use this for initialization
	void Start() {
		transform.position = new Vector3( -4f, 2.2f, -10f );		// 左上から出てくる
	}
	
	// Update is called once per frame
	void Update() {
		transform.position += new Vector3( 0f, 0.05f, 0f);		// 上へ出ていく
		// Rising 0.05 per frame from y 2.2, the popup lasts about 16 frames.
		if( transform.position.y > 3.0f ) {
			Destroy( gameObject );							// 消える
		}
	}
}

public class P1ScoreAdd01 : MonoBehaviour {
	public Sprite[] sign;			// ‐または+

	// Use this for initialization
	void Start() {
		// Zero counts as non-negative and uses sign[0]. AddScore must be set before this Start
		// runs.
		if( FindObjectOfType<P1ScoreAdd>().AddScore >= 0 ) {
			GetComponent<SpriteRenderer>().sprite = sign[0];
		} else {
			GetComponent<SpriteRenderer>().sprite = sign[1];
		}
	}
	
	// Update is called once per frame
	void Update() {
	}
}
public class P1ScoreAdd02 : MonoBehaviour {
	public Sprite[] number;

	// Use this for initialization
	void Start() {
		if( FindObjectOfType<P1ScoreAdd>().AddScore > 0 ) {
			GetComponent<SpriteRenderer>().sprite = number[FindObjectOfType<P1ScoreAdd>().AddScore];
		} else {
			GetComponent<SpriteRenderer>().sprite = number[-1 * FindObjectOfType<P1ScoreAdd>().AddScore];
		}
	}
	
	// Update is called once per frame
	void Update() {
	}
}
