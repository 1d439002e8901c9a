/*
 * Plays six two-player games to a result: erase, axe, handtremor, chicken, clock and nineball.
 * Each test calls GameTest.Start, which resets the engine and Def and fills the shared static end
 * prefabs and score displays, then builds its scene with Scenes helpers. Input goes in as taps or
 * drags at world points, frames advance through Scene.Run or Scene.RunUntil, and asserts read the
 * games' public fields and Def. Most tests finish with AssertEnded, which checks GameState 3, the
 * winning side, and one end effect of each kind.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Games 7 to 12: each scene built as the scene holds it, played to a result.</summary>
public class DuelGameTests : GameTest
{
	[Fact]
	public void EraseRightColourScoresWrongColourSlidesButtonsFirstToFifty()
	{
		Start("erase");
		EraseP1 p1 = Sound(Scenes.Obj("1P", -4, 0, "player1")).Add<EraseP1>(p => { p.GrpScore = s1; p.AddEffect = a1; });
		EraseP2 p2 = Sound(Scenes.Obj("2P", 4, 0, "player2")).Add<EraseP2>(p => { p.GrpScore = s2; p.AddEffect = a2; });
		EraseMain main = Scenes.Obj("EraseMain", 0, 0, "GameMain").Add<EraseMain>(m => {
			// question is sized 100 here and read back after the first frames, so every answer
			// below follows whatever EraseMain stored there rather than a fixed sequence; the run
			// of fifty reads up to index 49.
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

		// Taps a player's button for a colour, then gives three frames. For player 1 the y is
		// 3·(1−colour), so colours 0, 1, 2 land at 3, 0, −3; for player 2 it is −3·(1−colour),
		// giving −3, 0, 3, which matches the buttons built above.
		void Answer(int player, int colour)
		{
			Scenes.Tap(player == 1 ? -7 : 7, (player == 1 ? 3 : -3) * (1 - colour));
			Scene.Run(3);
		}
		Answer(2, main.question[0]);
		Assert.Equal((1, 1), (main.P2Order, p2.GetScore()));
		// The next colour round is wrong for any question, e.g. question 2 gives colour 0. Order
		// and score must stay 0 while the left buttons slide out past x −7.
		Answer(1, (main.question[0] + 1) % 3);
		Assert.Equal((0, 0), (main.P1Order, p1.GetScore()));
		Assert.True(left1.transform.position.x < -7);
		// All three flags at 1 within 100 frames mark the buttons back in place, and the first
		// stands again at −7.
		Assert.True(Scene.RunUntil(() => main.P1Flag1 == 1 && main.P1Flag2 == 1 && main.P1Flag3 == 1, 100));
		Assert.Equal(-7, left1.transform.position.x);
		for (int i = 0; i < 50; i++) {
			Answer(1, main.question[main.P1Order]);
			Assert.Equal((i + 1, i + 1), (main.P1Order, p1.GetScore()));
		}
		// The display passed in as s1 mirrors player 1's count, and fifty points end the round
		// with side 0 as winner.
		Assert.Equal(50, s1.GetScore());
		AssertEnded(0);
	}

	/// <summary>
	/// Builds an axe scene around the given log kinds: each delegate adds one log component to its
	/// own prefab, which floats with gravity off, and the prefabs become AxeMain's Logs. Language
	/// is set only after Start because Scene.Reset clears every non-constant public static field of
	/// Def. Returns the status display, whose nine sprites the tests compare against.
	/// </summary>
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
		// Only own logs count toward the four chops; a Log3Cnt decoy gets no tap, and the loop
		// just waits for it to leave.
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
		// The log still standing names the loser: a Log1Cnt means side 0 kept its log too long, so
		// side 1 wins, and otherwise the reverse.
		int loser = Find<Log1Cnt>() != null ? 0 : 1;
		Scene.Run(1);
		Assert.Same(status.StatusTxt[8], status.GetComponent<SpriteRenderer>().sprite);
		AssertEnded(1 - loser);
	}

	[Fact]
	public void AxeHittingTheOtherPlayersLogOrTheDecoyLoses()
	{
		// Each case spawns one log kind and taps one side: a tap at −3 onto Log2Cnt makes side 1
		// win, and a tap at 3 onto the decoy Log3Cnt makes side 0 win. Axe rebuilds the scene for
		// each case.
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

	/// <summary>Hands at y ∓4, each side's walls at x ∓2 of its half, the target in the middle.</summary>
	static (HandP1Cnt, HandP2Cnt, GameObject[], GameObject[]) Hands()
	{
		Start("handtremor");
		Scenes.Obj("HandMain").Add<HandMain>(m => { m.go = go; m.win = win; });
		HandP1Cnt lower = Sound(Scenes.Obj("lower", 0, -4).Box(0.4f, 0.4f, true)).Add<HandP1Cnt>();
		HandP2Cnt upper = Sound(Scenes.Obj("upper", 0, 4).Box(0.4f, 0.4f, true)).Add<HandP2Cnt>();
		// All four walls are kinematic bodies with P1WallCnt, told apart only by tag: catchobj1p
		// for the lower pair, catchobj2p for the upper.
		GameObject Wall(float x, float y, string tag)
		{
			GameObject w = Scenes.Obj("wall", x, y, tag).Box(1, 3);
			w.Add<Rigidbody2D>(r => r.isKinematic = true);
			w.Add<P1WallCnt>();
			return w;
		}
		GameObject[] low = { Wall(-2, -3, "catchobj1p"), Wall(2, -3, "catchobj1p") };
		GameObject[] high = { Wall(-2, 3, "catchobj2p"), Wall(2, 3, "catchobj2p") };
		Scenes.Obj("target").Box(0.5f, 0.5f).tag = "catchobj";
		Scene.Run(1);
		return (lower, upper, low, high);
	}

	/// <summary>A finger put down at (x, y) and moved by (dx, dy) in five steps.</summary>
	static void Drag(float x, float y, float dx, float dy)
	{
		Scenes.Tap(x, y);
		Scene.Run(1);
		// Five Moved touches split the move evenly: from y −4.5 by 2.5 they pass −4.0, −3.5, −3.0,
		// −2.5 and −2.0, and the lower hand, starting at −4, is expected at −1.5 after them.
		for (int i = 1; i <= 5; i++) {
			Engine.Touch(Scenes.ToScreen(x + dx * i / 5, y + dy * i / 5), TouchPhase.Moved);
			Scene.Run(1);
		}
		Engine.Touch(Scenes.ToScreen(x + dx, y + dy), TouchPhase.Ended);
		Scene.Run(1);
	}

	[Fact]
	public void HandtremorReachingTheTargetWinsAndDropsTheOtherSidesWalls()
	{
		var (lower, upper, low, high) = Hands();
		Drag(0, -4.5f, 0, 2.5f);
		Assert.Equal(-1.5f, lower.transform.position.y, 3);
		Assert.Equal(2, Def.GameState);
		// Two more units take the hand from −1.5 through the target at 0, which ends the round for
		// side 0.
		Drag(0, -4.5f, 0, 2);
		float before = high[0].transform.position.y;
		Scene.Run(10);
		// The upper walls fall away toward their own edge, the top.
		Assert.All(high, w => Assert.InRange(w.GetComponent<Rigidbody2D>().gravityScale, -4, -3));
		Assert.True(high[0].transform.position.y > before);
		Assert.True(low[0].GetComponent<Rigidbody2D>().isKinematic);
		AssertEnded(0);
	}

	[Fact]
	public void HandtremorTouchingOwnWallLosesAndTheUpperHandWinsToo()
	{
		var (lower, upper, low, high) = Hands();
		// Moving the finger 1.6 left takes the hand from x 0 to −1.6; with its half width 0.2 it
		// overlaps the left wall's box, which spans −2.5 to −1.5.
		Drag(-0.5f, -4.5f, -1.6f, 0);
		Assert.All(low, w => Assert.InRange(w.GetComponent<Rigidbody2D>().gravityScale, 3, 4));
		AssertEnded(1);

		(lower, upper, low, high) = Hands();
		Drag(0, 4.5f, 0, -2.5f);
		Drag(0, 4.5f, 0, -2);
		Assert.All(low, w => Assert.InRange(w.GetComponent<Rigidbody2D>().gravityScale, 3, 4));
		AssertEnded(1);
	}

	[Fact]
	public void ChickenFarthestBrakedCarWinsAndCrashedCarsLose()
	{
		// Builds a chicken scene and plays it: brakeAt holds, per car, the frame at which its
		// button is tapped, counted from when car 1's state turns 1; 999 lies past the 600-frame
		// wait, so that car never brakes. Returns Def.WhosWin.
		int Play(params int[] brakeAt)
		{
			Start("chicken");
			Chicken1PMain c1 = null; Chicken2PMain c2 = null; Chicken3PMain c3 = null; Chicken4PMain c4 = null;
			GameObject Car(float x) => Scenes.Obj("car", x, -3).Box(1, 1).Add<Rigidbody2D>(r => r.gravityScale = 0).gameObject.Add<SpriteRenderer>().gameObject;
			c1 = Car(-6).Add<Chicken1PMain>(c => c.CarBody = Scenes.Sprites(5));
			c2 = Car(-2).Add<Chicken2PMain>(c => c.CarBody = Scenes.Sprites(5));
			c3 = Car(2).Add<Chicken3PMain>(c => c.CarBody = Scenes.Sprites(5));
			c4 = Car(6).Add<Chicken4PMain>(c => c.CarBody = Scenes.Sprites(5));
			Sound(Scenes.Obj("ChickenMain")).Add<ChickenMain>(m => { m.go = go; m.win = win; m.Car1 = c1; m.Car2 = c2; m.Car3 = c3; m.Car4 = c4; });
			Scenes.Obj("wall", 0, 6, "wall").Box(16, 0.5f).Add<WallCnt>();
			Scenes.Obj("bar").Add<MiddleBar>();
			Sound(Scenes.Obj("sound")).Add<ChickenSound>();
			Rigidbody2D[] bodies = { c1.GetComponent<Rigidbody2D>(), c2.GetComponent<Rigidbody2D>(), c3.GetComponent<Rigidbody2D>(), c4.GetComponent<Rigidbody2D>() };
			float[] boxes = { -6, -2, 2, 6 };
			Assert.True(Scene.RunUntil(() => c1.GetState() == 1, 400));
			int frame = 0;
			Assert.True(Scene.RunUntil(() => {
				for (int car = 0; car < 4; car++) {
					if (brakeAt[car] == frame) { Scenes.Tap(boxes[car], -4.5f); }
					// Friction brings a braked car to rest.
					if (brakeAt[car] < frame) { bodies[car].velocity = bodies[car].velocity.magnitude < 0.1f ? Vector2.zero : bodies[car].velocity * 0.9f; }
				}
				frame++;
				return Def.GameState == 3;
			}, 600));
			// Cars tapped before frame 100 must read Dead 1, the untapped ones Dead 0.
			Assert.All(new[] { c1.Dead, c2.Dead, c3.Dead, c4.Dead }.Select((d, car) => (d, car)), x => Assert.Equal(brakeAt[x.car] < 100 ? 1 : 0, x.d));
			return Def.WhosWin;
		}
		// Cars 2 and 3 brake at frames 10 and 25; car 3, index 2, braking later, is expected to
		// win. With no car braking the result is 4.
		Assert.Equal(2, Play(999, 10, 25, 999));
		AssertEnded(2);
		Assert.Equal(4, Play(999, 999, 999, 999));
	}

	[Fact]
	public void ClockTapTurnsTheRunnerFruitScoresAndRespawnsFortyWins()
	{
		Start("clock");
		GameObject orange = Scenes.Obj("orange", tag: "catchobj", prefab: true).Box(0.5f, 0.5f, true);
		GameObject Runner(float x, float y) => Scenes.Obj("runner", x, y).Box(0.5f, 0.5f).Add<SpriteRenderer>().gameObject;
		P1ClockCnt p1 = Runner(-4, 1.3f).Add<P1ClockCnt>(p => { p.AniBody = Scenes.Sprites(2); p.GrpScore = s1; p.AddEffect = a1; });
		P2ClockCnt p2 = Runner(4, -1.3f).Add<P2ClockCnt>(p => { p.AniBody = Scenes.Sprites(2); p.GrpScore = s2; p.AddEffect = a2; });
		Scenes.Obj("ClockMain").Add<ClockMain>(m => { m.go = go; m.win = win; m.player1 = p1; m.player2 = p2; m.Orange = orange; });
		Sound(Scenes.Obj("sound")).Add<ClockSound>();
		Scene.Run(2);
		Assert.Equal(10, GameObject.FindGameObjectsWithTag("catchobj").Length);

		// A tap in player 1's box turns the runner from right to down.
		float x = p1.transform.position.x;
		Scenes.Tap(-4, -4);
		Scene.Run(5);
		Assert.Equal(x, p1.transform.position.x);
		Assert.True(p1.transform.position.y < 1.3f);

		// A fruit in a runner's way: it scores, and a new one appears elsewhere.
		void Meet(Component runner)
		{
			// Moving the first tagged fruit onto a runner forces a catch; two frames later there
			// must again be ten, so a caught fruit is replaced at once.
			GameObject.FindGameObjectsWithTag("catchobj")[0].transform.position = runner.transform.position;
			Scene.Run(2);
			Assert.Equal(10, GameObject.FindGameObjectsWithTag("catchobj").Length);
		}
		Meet(p2);
		Assert.Equal(1, p2.GetScore());
		// Player 1 catches until the round ends at 40 points; player 2 keeps its one catch and
		// stays below 40.
		while (Def.GameState == 2) { Meet(p1); }
		Assert.Equal(40, p1.GetScore());
		Assert.InRange(p2.GetScore(), 1, 39);
		AssertEnded(0);
	}

	[Fact]
	public void NineballOnlyTheNextNumberCountsAndClearingNineWins()
	{
		Start("nineball");
		GameObject Pointer(Func<GameObject, Component> add)
		{
			GameObject p = Scenes.Obj("pointer", prefab: true).Box(0.6f, 0.6f, true);
			add(p);
			return p;
		}
		NineMain main = Scenes.Obj("NineMain").Add<NineMain>(m => {
			m.go = go; m.win = win; m.pointer1P = Pointer(p => p.Add<NPointer1P>()); m.pointer2P = Pointer(p => p.Add<NPointer2P>());
		});
		Sound(Scenes.Obj("sound")).Add<SoundNine>();
		Func<GameObject, Component>[] p1Pieces = { g => g.Add<NP101>(), g => g.Add<NP102>(), g => g.Add<NP103>(), g => g.Add<NP104>(), g => g.Add<NP105>(), g => g.Add<NP106>(), g => g.Add<NP107>(), g => g.Add<NP108>(), g => g.Add<NP109>() };
		Func<GameObject, Component>[] p2Pieces = { g => g.Add<NP201>(), g => g.Add<NP202>(), g => g.Add<NP203>(), g => g.Add<NP204>(), g => g.Add<NP205>(), g => g.Add<NP206>(), g => g.Add<NP207>(), g => g.Add<NP208>(), g => g.Add<NP209>() };
		GameObject Piece(float x, float y, int n, Func<GameObject, Component> add)
		{
			GameObject g = Scenes.Obj("piece", x, y, "n0" + n).Box(0.5f, 0.5f);
			g.Add<Rigidbody2D>(r => r.gravityScale = 0);
			add(g);
			return g;
		}
		// Pieces fill a 3×3 grid from the bottom left: index i sits at column i % 3 and row i / 3,
		// two units apart, so player 1's piece 5 (i = 4) is at (−5, −1); player 2's grid starts at
		// x 3.
		GameObject[] mine = p1Pieces.Select((add, i) => Piece(-7 + i % 3 * 2, -3 + i / 3 * 2, i + 1, add)).ToArray();
		GameObject[] theirs = p2Pieces.Select((add, i) => Piece(3 + i % 3 * 2, -3 + i / 3 * 2, i + 1, add)).ToArray();
		Scene.Run(2);

		void Hit(GameObject piece)
		{
			Vector3 at = piece.transform.position;
			Scenes.Tap(at.x, at.y);
			Scene.Run(3);
		}
		// Piece 2 tapped first is out of turn, so it stays and the next number remains 1.
		Hit(mine[1]);
		Assert.True(mine[1].activeSelf);
		Assert.Equal(1, main.p1_no);
		Hit(theirs[0]);
		Hit(theirs[1]);
		Assert.Equal(3, main.p2_no);
		Assert.False(theirs[1].activeSelf);
		foreach (GameObject piece in mine) {
			Hit(piece);
			Assert.False(piece.activeSelf);
		}
		Assert.Equal(10, main.p1_no);
		// Player 2 finishing later does not turn the win into a draw.
		foreach (GameObject piece in theirs.Skip(2)) { Hit(piece); }
		Assert.Equal(10, main.p2_no);
		AssertEnded(0);
	}
}
