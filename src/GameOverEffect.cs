/*
 * Runs the end-of-match effect. In shuffle mode, Awake moves the shuffle stage counter forward.
 * Start plays the game-over sound, calls the AdMob banner method and adds a win for the winner.
 * Each frame the object shrinks from scale 20 toward 1, and once it reaches 1 it starts reading
 * taps and clicks. In normal mode those go to the menu or replay buttons. In shuffle mode they
 * start the next stage from Def.Stage, or after the last stage spawn the final winner display and
 * remove this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 終了時エフェクトクラス
/// </summary>
public class GameOverEffect : MonoBehaviour {
	/// <summary>
	/// オブジェクトサイズ保持
	/// </summary>
	private float ObjScale;
	/// <summary>
	/// タッチして次に進むかの判定
	/// </summary>
	private int touch_exit;
	/// <summary>
	/// ゲーム終了音原本
	/// </summary>
	public AudioClip GameOver;
	/// <summary>
	/// メニューポインタ
	/// </summary>
	public MenuPointer Menu;
	/// <summary>
	/// 最終結果ポインタ
	/// </summary>
	public FinalWinner FW;


	/// <summary>
	/// 初期化
	/// </summary>
	void Awake() {
		// Awake runs before this object's Start and Update, so TouchShuffleMode already sees the
		// next stage index.
		if( Def.GameMode == 1 ) {
			Def.ShuffleNo++;	// ゲーム終了、シャッフルにおけるステージ番号繰越
		}
	}

	// Use this for initialization
	void Start() {
		ObjScale = 20f;
		transform.position = Vector3.zero;
		transform.localScale = new Vector3( ObjScale, ObjScale, 0f );
		touch_exit = 1;			// 最初は画面を押しても反応しないよう設定する

		GetComponent<AudioSource>().PlayOneShot( GameOver, 0.7f );

		FindObjectOfType<AdMob>().BannerDownSmallAddOn();		// 広告表示
		// A WhosWin value other than 0 or 1 adds no win.
		if( Def.WhosWin == 0 ) {	// 勝者の勝利数カウントアップ
			++Def.P1_WIN_CNT;
		} else if( Def.WhosWin == 1 ) {
			++Def.P2_WIN_CNT;
		}
	}

	// Update is called once per frame
	void Update() {
		// Starting from 20 and losing 0.5 each frame, the scale reaches 1 on the 38th frame,
		// because 20 - 0.5 * 38 = 1.
		ObjScale -= 0.5f;
		if( ObjScale <= 1f ) {
			ObjScale = 1f;
			touch_exit = 0;		// エフェクトが縮み終わったら、画面を押すと反応するよう設定する
		}
		transform.localScale = new Vector3( ObjScale, ObjScale, 0f );

		// The scale stays clamped at 1, so input stays enabled on every later frame.
		if( touch_exit == 0 ) {		// 処理をまとめる
			if( Def.GameMode == 0 ) {		// ノーマルモード
				TouchNormalMode();
			} else if( Def.GameMode == 1 ) {	// シャッフルモード
				TouchShuffleMode();
			}
		}
	}

	/// <summary>
	/// 画面をタッチすると次のシーンへ移動・ノーマルモード用
	/// </summary>
	void TouchNormalMode() {
		int touchCount = Input.touchCount;
		for( int i = 0; i < touchCount; i++ ) {
			Touch t = Input.GetTouch( i );
			// Buttons are hit-tested in world units. Both sit in the band y -3.5 to -2.5, the
			// right button at x 2.7 to 4.3 and the middle one at x 0.2 to 1.8.
			Vector2 tp = ( Vector2 )Camera.main.ScreenToWorldPoint( t.position );
			if( t.phase == TouchPhase.Began ) {		// タッチ処理
				if( tp.y > -3.5f && tp.y < -2.5f ) {		// 下ボタン領域
					if( tp.x > 2.7f && tp.x < 4.3f ) {	// 右ボタン
						SceneManager.LoadScene( "mainmenu" );
						// A count of 0 also passes, since 0 % 3 is 0.
						if( Def.AdControl1 == 1 || Def.AdControl1 % 3 == 0 ) {
							FindObjectOfType<AdMob>().FullScreenAddOn();
						}
						FindObjectOfType<AdMob>().BannerUpAddOff();		// シーン移動前に広告表示を消す
					}
					if( tp.x > 0.2f && tp.x < 1.8f ) {	// 中央ボタン
						// Reloading the current scene replays the match.
						SceneManager.LoadScene( Application.loadedLevelName );
						// The count goes up before the check, so a full-screen ad shows whenever
						// the new count divides by 3, for example going from 2 to 3.
						++Def.AdControl1;	// 中央ボタンが押された数をカウントアップ
						FindObjectOfType<AdMob>().BannerUpAddOff();		// シーン移動前に広告表示を消す
						if( ( Def.AdControl1 % 3 ) == 0 ) {
							FindObjectOfType<AdMob>().FullScreenAddOn();
						}
					}
				}
			}
		}
		// The mouse path uses the same button areas. Its ad rule is different (a count of 1 or a
		// multiple of 4), and it never raises AdControl1.
		if( Def.DebugMode == 0 && Input.GetMouseButtonDown( 0 ) ) {		// PC-BROWSER用タッチ処理
			Vector2 tp = ( Vector2 )Camera.main.ScreenToWorldPoint( Input.mousePosition );
			if( tp.y > -3.5f && tp.y < -2.5f ) {		// 下ボタン領域
				if( tp.x > 2.7f && tp.x < 4.3f ) {	// 右ボタン
					SceneManager.LoadScene( "mainmenu" );
					if( Def.AdControl1 == 1 || Def.AdControl1 % 4 == 0 ) {	// 一定回数ごとに全画面広告表示
						FindObjectOfType<AdMob>().FullScreenAddOn();
					}
					FindObjectOfType<AdMob>().BannerUpAddOff();		// シーン移動前に広告表示を消す
				}
				if( tp.x > 0.2f && tp.x < 1.8f ) {	// 中央ボタン
					SceneManager.LoadScene( Application.loadedLevelName );
					if( Def.AdControl1 == 1 || Def.AdControl1 % 4 == 0 ) {	// 一定回数ごとに全画面広告表示
						FindObjectOfType<AdMob>().FullScreenAddOn();
					}
					FindObjectOfType<AdMob>().BannerUpAddOff();		// シーン移動前に広告表示を消す
				}
			}
		}
	}

	/// <summary>
	/// 画面をタッチすると次のシーンへ移動・シャッフルモード用
	/// </summary>
	void TouchShuffleMode() {
		int touchCount = Input.touchCount;
		for( int i = 0; i < touchCount; i++ ) {
			Touch t = Input.GetTouch( i );
			Vector2 tp = ( Vector2 )Camera.main.ScreenToWorldPoint( t.position );
			if( t.phase == TouchPhase.Began ) {		// タッチ処理
				// While the stage counter is below STAGE_END, the entry of Def.Stage at that index
				// becomes GameNo, and MenuPointer.SeletcGameStart starts that stage.
				if( Def.ShuffleNo < Def.STAGE_END ) {		// すべて消し終わるまで次ステージへ進む
					Def.GameNo = Def.Stage[Def.ShuffleNo];		// 繰越し変数からレベル取得
					if( Def.AdControl1 == 1 || Def.AdControl1 % 4 == 0 ) {	// 一定回数ごとに全画面広告表示
						FindObjectOfType<AdMob>().FullScreenAddOn();
					}
					FindObjectOfType<AdMob>().BannerUpAddOff();		// シーン移動前に広告表示を消す
					Menu.SeletcGameStart();
				} else {	// すべて消し終わるとここ。
					// Destroy here removes only the PlayerWin component, not its GameObject. This
					// object is destroyed next, so no more input is handled.
					Instantiate( FW, transform.position, transform.rotation );		// 勝利者表示
					FindObjectOfType<PlayerWin>().HidePos();
					Destroy( FindObjectOfType<PlayerWin>() );	// ゲームオーバー表示を削除
					Destroy( gameObject );		// 終了画面ポインタを削除
				}
			}
		}
		// This mirrors the touch branch for a mouse click and has the same ad rule.
		if( Def.DebugMode == 0 && Input.GetMouseButtonDown( 0 ) ) {		// PC-BROWSER用
			Vector2 tp = ( Vector2 )Camera.main.ScreenToWorldPoint( Input.mousePosition );
			if( Def.ShuffleNo < Def.STAGE_END ) {		// すべて消し終わるまで次ステージへ進む
				Def.GameNo = Def.Stage[Def.ShuffleNo];		// 繰越し変数からレベル取得
				if( Def.AdControl1 == 1 || Def.AdControl1 % 4 == 0 ) {	// 一定回数ごとに全画面広告表示
					FindObjectOfType<AdMob>().FullScreenAddOn();
				}
				FindObjectOfType<AdMob>().BannerUpAddOff();		// シーン移動前に広告表示を消す
				Menu.SeletcGameStart();
			} else {	// すべて消し終わるとここ。
				Instantiate( FW, transform.position, transform.rotation );		// 勝利者表示
				FindObjectOfType<PlayerWin>().HidePos();
				Destroy( FindObjectOfType<PlayerWin>() );	// ゲームオーバー表示を削除
				Destroy( gameObject );		// 終了画面ポインタを削除
			}
		}
	}
}
