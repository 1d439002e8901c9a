using System;
using UnityEngine;

/// <summary>
/// The objects that the scene files would hold, built with the project's own scripts. Art and
/// sounds are blank placeholders.
/// </summary>
public static class Scenes
{
	public static GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged", bool prefab = false)
	{
		GameObject go = prefab ? Engine.Prefab(name) : new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	public static T Add<T>(this GameObject go, Action<T> init = null) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		init?.Invoke(c);
		return c;
	}

	/// <summary>A box collider of the given size.</summary>
	public static GameObject Box(this GameObject go, float w, float h, bool trigger = false)
	{
		go.Add<BoxCollider2D>(b => { b.size = new Vector2(w, h); b.isTrigger = trigger; });
		return go;
	}

	public static Sprite[] Sprites(int n)
	{
		var s = new Sprite[n];
		for (int i = 0; i < n; i++) { s[i] = new Sprite { name = "sprite" + i }; }
		return s;
	}

	/// <summary>The screen pixel that the main camera shows at a world point.</summary>
	public static Vector2 ToScreen(float x, float y)
	{
		UnityEngine.Camera cam = UnityEngine.Camera.main;
		float px = Screen.height / (2 * cam.orthographicSize);
		return new Vector2(Screen.width / 2f + (x - cam.transform.position.x) * px, Screen.height / 2f + (y - cam.transform.position.y) * px);
	}

	public static void Tap(float x, float y) => Engine.Touch(ToScreen(x, y));

	public static void Camera() => Obj("Main Camera", 0, 0, "MainCamera").Add<Camera>();

	/// <summary>The scene loaded first: the logo, and the objects that live through every scene.</summary>
	public static void Logo()
	{
		Camera();
		Obj("logo").Add<CntLogo>();
		Persistent();
	}

	/// <summary>The ads, the menu sounds and the music, which live through every scene.</summary>
	public static void Persistent()
	{
		Obj("AdMob").Add<AdMob>();
		GameObject sound = Obj("MenuSound");
		sound.Add<AudioSource>();
		sound.Add<MenuSound>(m => { m.Select = new AudioClip(); m.Cancel = new AudioClip(); });
		Obj("Bgm").Add<AudioSource>().gameObject.Add<Bgm001>();
	}

	public static void Title()
	{
		Camera();
		Obj("TitleMain").Add<TitleMain>();
		Obj("bg").Add<SpriteRenderer>().gameObject.Add<TitleBG>();
		Obj("title").Add<SpriteRenderer>().gameObject.Add<TitleLang>(t => t.TitleKind = Sprites(2));
		Obj("hand", 0, -3).Add<TitleHandControl>();
		Obj("CharKor").Add<CharKor>();
		Obj("CharOther").Add<CharOther>();
		Obj("copyright").Add<SpriteRenderer>().gameObject.Add<CopyRight>(c => c.CopyText = Sprites(2));
	}

	/// <summary>Arrows at x ∓6; Button02, Button01 and Button03 at y -3, x -4, 0 and 4.</summary>
	public static void MainMenu()
	{
		Camera();
		GameObject pointer = Obj("pointer", prefab: true).Box(0.2f, 0.2f, true);
		pointer.Add<MenuPointer>();
		Obj("MenuMain").Add<MenuMain>(m => m.pointer = pointer);
		Obj("left", -6, 0, "LeftArrow").Box(2, 2, true);
		Obj("right", 6, 0, "RightArrow").Box(2, 2, true);
		Obj("start", 0, -3, "Button01").Box(2, 1, true);
		Obj("bgselect", -4, -3, "Button02").Box(2, 1, true);
		Obj("random", 4, -3, "Button03").Box(2, 1, true);
		Obj("GameName", 0, 3).Add<TextMesh>().gameObject.Add<DrawGameName>();
		Obj("GameText", 0, 1).Add<TextMesh>().gameObject.Add<DrawMenuText01>();
		Obj("hands").Add<SpriteRenderer>().gameObject.Add<ChangeHands>(c => { c.Hand = Sprites(3); c.HandKind = new int[17]; });
		Obj("bg").Add<SpriteRenderer>().gameObject.Add<SelectBG>(s => s.bg = Sprites(12));
	}

	/// <summary>The end-of-round prefabs that every game controller spawns.</summary>
	public static (GameOverEffect, PlayerWin) EndPrefabs()
	{
		GameObject fw = Obj("FinalWinner", prefab: true);
		fw.Add<SpriteRenderer>();
		fw.Add<FinalWinner>(f => f.who = Sprites(4));
		GameObject menu = Obj("MenuPointer", prefab: true);
		GameObject go = Obj("GameOver", prefab: true);
		go.Add<AudioSource>();
		go.Add<SpriteRenderer>();
		go.Add<Retry>(r => r.RetryImg = Sprites(3));
		GameOverEffect effect = go.Add<GameOverEffect>(g => { g.GameOver = new AudioClip(); g.Menu = menu.Add<MenuPointer>(); g.FW = fw.GetComponent<FinalWinner>(); });
		GameObject win = Obj("PlayerWin", prefab: true);
		win.Add<SpriteRenderer>();
		return (effect, win.Add<PlayerWin>(p => p.who = Sprites(10)));
	}

	/// <summary>The two score displays and popups, found by the players' scripts.</summary>
	public static (DrawScore1P, DrawScore2P, P1ScoreAdd, P2ScoreAdd) Scores()
	{
		return (Obj("score1").Add<DrawScore1P>(), Obj("score2").Add<DrawScore2P>(),
			Obj("add1", prefab: true).Add<P1ScoreAdd>(), Obj("add2", prefab: true).Add<P2ScoreAdd>());
	}

	/// <summary>Paddles at x ∓7.5; the ball serves from x ∓6.6.</summary>
	public static void Pong()
	{
		Camera();
		var (go, win) = EndPrefabs();
		var (s1, s2, a1, a2) = Scores();
		Obj("PongMain").Add<PongMain>(m => { m.go = go; m.win = win; });
		GameObject p1 = Obj("1P", -7.5f).Box(0.3f, 2);
		p1.Add<Rigidbody2D>(r => r.isKinematic = true);
		Pong1P pong1 = p1.Add<Pong1P>(p => { p.GrpScore = s1; p.AddEffect = a1; });
		GameObject p2 = Obj("2P", 7.5f).Box(0.3f, 2);
		p2.Add<Rigidbody2D>(r => r.isKinematic = true);
		Pong2P pong2 = p2.Add<Pong2P>(p => { p.GrpScore = s2; p.AddEffect = a2; });
		GameObject ball = Obj("ball");
		ball.Add<CircleCollider2D>(c => c.radius = 0.25f);
		ball.Add<Rigidbody2D>(r => r.gravityScale = 0);
		ball.Add<PongBallCnt>(b => { b.P1 = pong1; b.P2 = pong2; });
		GameObject sound = Obj("PongSound");
		sound.Add<AudioSource>();
		sound.Add<PongSound>();
		Obj("BackKey").Add<BackKey>();
	}
}
