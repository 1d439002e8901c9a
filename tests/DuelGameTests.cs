using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Games 7 to 12: each scene built as the scene holds it, played to a result.</summary>
public class DuelGameTests
{
	static GameOverEffect go;
	static PlayerWin win;
	static DrawScore1P s1;
	static DrawScore2P s2;
	static P1ScoreAdd a1;
	static P2ScoreAdd a2;

	/// <summary>An empty scene with the end prefabs and the score displays.</summary>
	static void Start(string scene)
	{
		Scene.Reset(scene);
		(go, win) = Scenes.EndPrefabs();
		(s1, s2, a1, a2) = Scenes.Scores();
	}

	static GameObject Sound(GameObject g)
	{
		g.Add<AudioSource>();
		return g;
	}

	static T Find<T>() where T : UnityEngine.Object => Object.FindObjectOfType<T>();

	/// <summary>The result was set once, with the effects spawned once.</summary>
	static void AssertEnded(int who)
	{
		Assert.Equal(3, Def.GameState);
		Assert.Equal(who, Def.WhosWin);
		Scene.Run(2);
		Assert.Equal(1, Scene.Count<GameOverEffect>());
		Assert.Equal(1, Scene.Count<PlayerWin>());
	}

	[Fact]
	public void EraseRightColourScoresWrongColourSlidesButtonsFirstToFifty()
	{
		Start("erase");
		EraseP1 p1 = Sound(Scenes.Obj("1P", -4, 0, "player1")).Add<EraseP1>(p => { p.GrpScore = s1; p.AddEffect = a1; });
		EraseP2 p2 = Sound(Scenes.Obj("2P", 4, 0, "player2")).Add<EraseP2>(p => { p.GrpScore = s2; p.AddEffect = a2; });
		EraseMain main = Scenes.Obj("EraseMain", 0, 0, "GameMain").Add<EraseMain>(m => {
			m.question = new int[100]; m.player1 = p1; m.player2 = p2; m.go = go; m.win = win;
		});
		GameObject pointer = Scenes.Obj("pointer", prefab: true).Box(0.3f, 0.3f, true);
		pointer.Add<ErPointerPos>();
		Scenes.Obj("ErPointerCnt").Add<ErPointerCnt>(p => p.pointer = pointer);
		// Player 1's colours 0, 1, 2 stand at y 3, 0, -3 on the left; player 2's at y -3, 0, 3 on the right.
		GameObject B(string tag, float x, float y) => Sound(Scenes.Obj(tag, x, y, tag).Box(1.5f, 1.5f, true));
		P1A1 left1 = B("P1Color1", -7, 3).Add<P1A1>();
		B("P1Color2", -7, 0).Add<P1A2>();
		B("P1Color3", -7, -3).Add<P1A3>();
		B("P2Color1", 7, -3).Add<P2A1>();
		B("P2Color2", 7, 0).Add<P2A2>();
		B("P2Color3", 7, 3).Add<P2A3>();
		Scenes.Obj("q1").Add<SpriteRenderer>().gameObject.Add<P1Q1>(q => { q.color = Scenes.Sprites(3); q.main = main; });
		Scene.Run(2);

		void Answer(int player, int colour)
		{
			Scenes.Tap(player == 1 ? -7 : 7, (player == 1 ? 3 : -3) * (1 - colour));
			Scene.Run(3);
		}
		Answer(2, main.question[0]);
		Assert.Equal((1, 1), (main.P2Order, p2.GetScore()));
		Answer(1, (main.question[0] + 1) % 3);
		Assert.Equal((0, 0), (main.P1Order, p1.GetScore()));
		Assert.True(left1.transform.position.x < -7);
		Assert.True(Scene.RunUntil(() => main.P1Flag1 == 1 && main.P1Flag2 == 1 && main.P1Flag3 == 1, 100));
		Assert.Equal(-7, left1.transform.position.x);
		for (int i = 0; i < 50; i++) {
			Answer(1, main.question[main.P1Order]);
			Assert.Equal((i + 1, i + 1), (main.P1Order, p1.GetScore()));
		}
		Assert.Equal(50, s1.GetScore());
		AssertEnded(0);
	}

	static StatusCnt Axe(params Func<GameObject, Component>[] logs)
	{
		Start("axe");
		GameObject[] prefabs = logs.Select(add => {
			GameObject log = Scenes.Obj("log", prefab: true).Box(1.5f, 1, true);
			log.Add<Rigidbody2D>(r => r.gravityScale = 0);
			log.Add<SpriteRenderer>();
			add(log);
			return log;
		}).ToArray();
		Scenes.Obj("AxeMain").Add<AxeMain>(m => { m.go = go; m.win = win; m.Logs = prefabs; });
		// Each axe head stands 1.5 above its pivot and sweeps down onto the log in a swing.
		GameObject Head(float x, string tag)
		{
			GameObject g = Sound(Scenes.Obj("axe", x, -1, tag));
			g.Add<BoxCollider2D>(b => { b.size = new Vector2(0.6f, 0.6f); b.offset = new Vector2(0, 1.5f); });
			return g;
		}
		Head(-1.5f, "player1").Add<P1AxeCnt>();
		Head(1.5f, "player2").Add<P2AxeCnt>();
		Def.Language = 2;
		return Scenes.Obj("status").Add<SpriteRenderer>().gameObject.Add<StatusCnt>(s => s.StatusTxt = Scenes.Sprites(9));
	}

	static bool AnyLog() => Find<Log1Cnt>() != null || Find<Log2Cnt>() != null || Find<Log3Cnt>() != null;

	[Fact]
	public void AxeChoppingOwnLogKnocksItAwayAndALogLeftTooLongLoses()
	{
		StatusCnt status = Axe(g => g.Add<Log1Cnt>(), g => g.Add<Log2Cnt>(), g => g.Add<Log3Cnt>());
		for (int chopped = 0; chopped < 4;) {
			Assert.True(Scene.RunUntil(AnyLog, 200));
			Scene.Run(1);
			if (Find<Log3Cnt>() == null) {
				// The owner of the log chops it.
				Scenes.Tap(Find<Log1Cnt>() != null ? -3 : 3, 0);
				Scene.Run(10);
				Assert.Equal(3, status.transform.position.y);
				Assert.Same(status.StatusTxt[2], status.GetComponent<SpriteRenderer>().sprite);
				chopped++;
			}
			Assert.True(Scene.RunUntil(() => !AnyLog(), 100));
			Assert.Equal(2, Def.GameState);
		}
		// Nobody chops: the decoy goes by itself, and the first own log left too long loses.
		Assert.True(Scene.RunUntil(() => Def.GameState == 3, 1000));
		int loser = Find<Log1Cnt>() != null ? 0 : 1;
		Scene.Run(1);
		Assert.Same(status.StatusTxt[8], status.GetComponent<SpriteRenderer>().sprite);
		AssertEnded(1 - loser);
	}

	[Fact]
	public void AxeHittingTheOtherPlayersLogOrTheDecoyLoses()
	{
		var cases = new (Func<GameObject, Component>, float, int)[] { (g => g.Add<Log2Cnt>(), -3, 1), (g => g.Add<Log3Cnt>(), 3, 0) };
		foreach (var (log, x, who) in cases) {
			Axe(log);
			Assert.True(Scene.RunUntil(AnyLog, 200));
			Scene.Run(1);
			Scenes.Tap(x, 0);
			Assert.True(Scene.RunUntil(() => Def.GameState == 3, 20));
			AssertEnded(who);
		}
	}
}
