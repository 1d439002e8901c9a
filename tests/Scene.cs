using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A clean start for each test, frames, and the scene loads seen. The scenes' objects come from the
/// example's Scenes.
/// </summary>
static class Scene
{
	public static List<string> Loads;

	/// <summary>Empties the engine and Def, and starts in the named scene.</summary>
	public static void Reset(string scene, string culture = "en-US")
	{
		Engine.Reset(scene);
		Loads = new List<string>();
		Engine.SceneLoaded += Loads.Add;
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Screen.width = 1280;
		Screen.height = 720;
		foreach (FieldInfo f in typeof(Def).GetFields(BindingFlags.Public | BindingFlags.Static)) {
			if (!f.IsLiteral) { f.SetValue(null, f.FieldType == typeof(int) ? 0 : new int[Def.STAGE_END]); }
		}
		Scenes.Camera();
		Scenes.Persistent();
	}

	public static void Run(int frames)
	{
		for (int i = 0; i < frames; i++) { Engine.Step(); }
	}

	/// <summary>Steps frames until the condition holds; false if it never did.</summary>
	public static bool RunUntil(Func<bool> done, int most = 5000)
	{
		for (int i = 0; i < most; i++) {
			if (done()) { return true; }
			Engine.Step();
		}
		return done();
	}

	/// <summary>How many scene objects hold a T.</summary>
	public static int Count<T>() where T : Component
	{
		int n = 0;
		foreach (GameObject go in Engine.Objects) { if (go.GetComponent<T>() != null) { n++; } }
		return n;
	}
}

/// <summary>
/// What every game's scene holds, the end-of-round prefabs and the score displays, and the check
/// that a round ended once.
/// </summary>
public abstract class GameTest
{
	protected static GameOverEffect go;
	protected static PlayerWin win;
	protected static DrawScore1P s1;
	protected static DrawScore2P s2;
	protected static P1ScoreAdd a1;
	protected static P2ScoreAdd a2;

	/// <summary>An empty scene with the end prefabs and the score displays.</summary>
	protected static void Start(string scene)
	{
		Scene.Reset(scene);
		(go, win) = Scenes.EndPrefabs();
		(s1, s2, a1, a2) = Scenes.Scores();
	}

	protected static GameObject Sound(GameObject g)
	{
		g.Add<AudioSource>();
		return g;
	}

	protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

	/// <summary>The result was set for the given side, with the effects spawned once.</summary>
	protected static void AssertEnded(int who)
	{
		Xunit.Assert.Equal(3, Def.GameState);
		Xunit.Assert.Equal(who, Def.WhosWin);
		Scene.Run(2);
		Xunit.Assert.Equal(1, Scene.Count<GameOverEffect>());
		Xunit.Assert.Equal(1, Scene.Count<PlayerWin>());
	}
}
