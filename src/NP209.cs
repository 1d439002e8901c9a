/*
 * Sets up a number piece: slightly enlarged, pushed once, turned to a random angle of 0 to 358
 * degrees, then spun one degree per frame.
 */
using UnityEngine;

public class NP209 : MonoBehaviour
{
	/// <summary>
	//フィールド
	//各オブジェクトに対応する値の定義
	/// </summary>

	public int dir;
	public float offset;
	
	Rigidbody2D rig;

	public int number;
	private float angle;

	/// <summary>
	//メソッド
	/// </summary>

	//初期化処理
	void Start () {
		rig = GetComponent<Rigidbody2D> ();

		transform.localScale += new Vector3 (0.1f, 0.1f, 0);

		offset = 0.0f;

		// The push follows the prefab's own up axis, since the random turn comes after it.
		rig.AddForce ((transform.up * 350.0f));
		angle = Random.Range (0, 359);
		transform.rotation = Quaternion.Euler (0, 0, angle);

		number = 9;
	}

	//フレーム更新
	void Update () {
		angle++;
		transform.rotation = Quaternion.Euler (0, 0, angle);
	}
}
