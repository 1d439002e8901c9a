/*
 * Slides the banner in from x 20 to the centre at 0.5 per frame, which takes 40 frames. It then
 * holds there until Count passes 30, which is 31 frames, and slides out left at 0.8 per frame.
 * Past x -20 it sets Def.GameState to 2 and destroys itself.
 */
using UnityEngine;

/// <summary>
/// ゲーム開始時、ゲームステージの邪魔になるので、流れる文字を消すスクリプト
/// </summary>
public class GameStartEffect : MonoBehaviour {
	private int State;
	private int Count;

	// Use this for initialization
	void Start() {
		transform.position = new Vector3( 20f, 0f, 0f );		// 初期は画面右外に置く
		State = 0;
		Count = 0;
	}
	
	// Update is called once per frame
	void Update() {
		switch( State ) {
			case 0:
				transform.position += new Vector3( -0.5f, 0f, 0f );
				if( transform.position.x <= 0 ) {
					transform.position = new Vector3( 0f, 0f, 0f );		// この設定はたまに位置がずれるのを防ぐためです。
					State = 1;
				}
				break;

			case 1:
				++Count;
				if( Count > 30 ) {
					State = 2;
				}
				break;

			case 2:
				transform.position += new Vector3( -0.8f, 0f, 0f );
				if( transform.position.x <= -20 ) {
					Def.GameState = 2;
					Destroy( gameObject );
				}
				break;

		}
	}
}
