using UnityEngine;

public class SoundNine : MonoBehaviour
{
	/// <summary>
	//フィールド
	//各オブジェクトに対応する値の定義
	/// </summary>

	public AudioClip Pop;

	/// <summary>
	//メソッド
	/// </summary>

	//初期化処理
	void Start () {
	}
	
	//効果音再生
	public void PlayPop () {
		// Needs an AudioSource on this object. The clip plays at 0.7 volume and overlaps any clip
		// already playing.
		GetComponent<AudioSource>().PlayOneShot(Pop, 0.7f);
	}
}
