/*
 * Plays the arena games in the stub engine. Each test builds a scene's objects with Scenes.Obj,
 * wires the fields each game reads in the callbacks passed to Add, then drives play with taps,
 * touches and mouse clicks between runs of frames, and asserts on scores, sprites, texts and
 * positions. Each test opens with Start or Scene.Reset, and several wait for Def.GameState to
 * reach 2 before play counts and treat 3 as the end. Rock builds one game's scene once and Round
 * plays it again and again, while local functions such as Car, Goal and Flick repeat one step with
 * different arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Games 13 to 16, baseball and the flick game.</summary>
public class ArenaGameTests : GameTest
{
	/// <summary>
	/// Gravity scale defaults to 0, so such a body moves only by the velocity the game or the test
	/// gives it; the rock hands pass 1 so that they fall.
	/// </summary>
	static Rigidbody2D Body(GameObject g, float gravity = 0) => g.Add<Rigidbody2D>(r => r.gravityScale = gravity);

	[Fact]
	public void BumpercarCarsDriveAndTurnAndTheBallInAGoalScoresAfterTheStart()
	{
		Start("bumpercar");
		BCarMain main = Scenes.Obj("BCarMain").Add<BCarMain>(m => { m.go = go; m.win = win; m.GrpScoreP1 = s1; m.GrpScoreP2 = s2; });
		// Each car gets its own handle object carrying the matching control type, and its tag
		// follows its side: x = -5 gives player1 and x = 5 gives player2. The cars are 0.8 by 1.2
		// boxes with gravity-free bodies, so only their scripts move them.
		Transform Car<TCar, TCon>(float x, float y) where TCar : Component, new() where TCon : Component, new()
		{
			Scenes.Obj("handle").Add<TCon>();
			GameObject car = Scenes.Obj("car", x, y, x < 0 ? "player1" : "player2").Box(0.8f, 1.2f);
			Body(car);
			car.Add<TCar>();
			return car.transform;
		}
		Transform car101 = Car<BCarP101, BCarCon101>(-5, -3);
		Car<BCarP102, BCarCon102>(-5, 1);
		Car<BCarP201, BCarCon201>(5, -3);
		Car<BCarP202, BCarCon202>(5, 1);
		// The boom is a prefab template with six sprites; Goal below expects exactly one
		// EffectBoom01 in the scene after each score.
		GameObject boom = Scenes.Obj("boom", prefab: true);
		boom.Add<SpriteRenderer>();
		boom.Add<EffectBoom01>(e => e.Boom = Scenes.Sprites(6));
		Rigidbody2D ball = Body(Scenes.Obj("ball").Add<CircleCollider2D>(c => c.radius = 0.3f).gameObject);
		ball.gameObject.Add<BcarBall>(b => b.eff = boom.GetComponent<EffectBoom01>());
		// goal1 at x = -8 carries catchobj1p and the post sprites, and goal2 at x = 8 carries
		// catchobj2p; as the calls to Goal show, a ball driven left into goal1 scores for player 2
		// and one driven right into goal2 scores for player 1.
		Scenes.Obj("goal1", -8, 0, "catchobj1p").Box(0.5f, 3).Add<SpriteRenderer>().gameObject.Add<BCarCntPost>(p => p.Post = Scenes.Sprites(3));
		Scenes.Obj("goal2", 8, 0, "catchobj2p").Box(0.5f, 3);
		Sound(Scenes.Obj("sound")).Add<BcarSound>();
		Scenes.Obj("start").Add<GameStartEffect>();

		// Player 1 holds the left end of the strip: the car turns left as it drives on.
		Scene.Run(1);
		for (int i = 0; i < 10; i++) {
			// The first frame reports the touch as Began and the nine after it as Stationary, so
			// the touch is held for ten frames.
			Engine.Touch(Scenes.ToScreen(-9, -3), i == 0 ? TouchPhase.Began : TouchPhase.Stationary);
			Scene.Run(1);
		}
		// Precision 1 compares after rounding to one decimal place, so the car must have turned to
		// 30.0 degrees about z.
		Assert.Equal(30, car101.eulerAngles.z, 1);
		// From its start at (-5, -3), the car has moved both left and up.
		Assert.True(car101.position.x < -5 && car101.position.y > -3);

		// Before the start banner has passed, a goal counts nothing.
		ball.velocity = new Vector2(15, 0);
		// Once x passes 7.5, the ball's 0.3 radius already reaches past 7.75, where goal2's
		// 0.5-wide box begins, so the two overlap; the next frame lets any score land before the
		// check.
		Assert.True(Scene.RunUntil(() => ball.position.x > 7.5f, 60));
		Scene.Run(1);
		Assert.Equal((0, 0), (main.GetScoreP1(), main.GetScoreP2()));
		// The test allows up to 200 frames for the start banner to pass and the state to reach 2.
		Assert.True(Scene.RunUntil(() => Def.GameState == 2, 200));

		// The ball pushed into a goal, as a car's push would.
		void Goal(float vx, Func<int> score, int expect)
		{
			// The ball restarts from the centre each time. The next call's count of exactly one
			// EffectBoom01 needs the last goal's effect to be gone, and the 70 still frames at the
			// end of each call allow for that.
			ball.position = Vector2.zero;
			ball.velocity = new Vector2(vx, 0);
			Assert.True(Scene.RunUntil(() => score() == expect, 60));
			Assert.Equal(1, Scene.Count<EffectBoom01>());
			ball.velocity = Vector2.zero;
			Scene.Run(70);
		}
		// One goal goes to player 2 first and then five go to player 1, so s1 must read 5 and the
		// game must end with index 0, player 1, as the winner.
		Goal(-15, main.GetScoreP2, 1);
		for (int n = 1; n <= 5; n++) { Goal(15, main.GetScoreP1, n); }
		Assert.Equal(5, s1.GetScore());
		AssertEnded(0);
	}

	/// <summary>The rock scene; each side's six hands stand apart on its half.</summary>
	static (RockP1[], RockP2[], RockMain) Rock()
	{
		Start("rock");
		GameObject pointer = Scenes.Obj("pointer", prefab: true).Box(0.3f, 0.3f, true);
		pointer.Add<RockTouch>();
		RockMain main = Scenes.Obj("RockMain").Add<RockMain>(m => {
			m.pointer = pointer; m.go = go; m.win = win;
			m.player1 = Scenes.Obj("1P").Add<RockP1Cnt>(p => p.GrpScore = s1);
			m.player2 = Scenes.Obj("2P").Add<RockP2Cnt>(p => p.GrpScore = s2);
		});
		GameObject Hand(float x, string tag)
		{
			// Each hand is a 0.8 square at y = -6.34 that falls under gravity scale 1.
			GameObject g = Scenes.Obj("hand", x, -6.34f, tag).Box(0.8f, 0.8f);
			Body(g, 1);
			g.Add<SpriteRenderer>();
			return g;
		}
		// Hand i stands at x = -7.5 + i for player 1, from -7.5 to -2.5, and at 2.5 + i for player
		// 2, from 2.5 to 7.5, with Choice i from 0 to 5, so each side's six hands stay on their
		// own side of x = 0.
		RockP1[] p1 = Enumerable.Range(0, 6).Select(i => Hand(-7.5f + i, "catchobj1p").Add<RockP1>(h => { h.Choice = i; h.Hand = Scenes.Sprites(3); })).ToArray();
		RockP2[] p2 = Enumerable.Range(0, 6).Select(i => Hand(2.5f + i, "catchobj2p").Add<RockP2>(h => { h.Choice = i; h.Hand = Scenes.Sprites(3); })).ToArray();
		Scenes.Obj("hantei1").Add<SpriteRenderer>().gameObject.Add<Hanteip1>(h => h.Hand = Scenes.Sprites(4));
		Scenes.Obj("hantei2").Add<SpriteRenderer>().gameObject.Add<Hanteip2>(h => h.Hand = Scenes.Sprites(4));
		Sound(Scenes.Obj("sound")).Add<RockSound>();
		Scenes.Obj("start").Add<GameStartEffect>();
		// Rock returns only once play has begun, so every Round counts toward the score.
		Assert.True(Scene.RunUntil(() => Def.GameState == 2, 200));
		return (p1, p2, main);
	}

	/// <summary>One round: each side taps its hand of the given kind (-1 for none) in flight.</summary>
	static void Round(RockP1[] p1, RockP2[] p2, int kind1, int kind2)
	{
		// Forty frames put the hands in flight before the taps. A kind of -1 matches no hand as
		// long as no SelectHand is -1, so FirstOrDefault yields null and that side taps nothing.
		Scene.Run(40);
		// Each tap goes to the hand's position at that frame, since the hand is moving.
		foreach (Component hand in new Component[] { p1.FirstOrDefault(h => h.SelectHand == kind1), p2.FirstOrDefault(h => h.SelectHand == kind2) }) {
			if (hand != null) { Scenes.Tap(hand.transform.position.x, hand.transform.position.y); }
		}
		Scene.Run(3);
		// The test allows up to 500 frames for the round to resolve, either with RockMain's
		// ShootFlag set or with the game over.
		Assert.True(Scene.RunUntil(() => Find<RockMain>().ShootFlag || Def.GameState == 3, 500));
	}

	[Fact]
	public void RockTheWinnerOfTheHandsScoresAndNoPickScoresNothing()
	{
		var (p1, p2, main) = Rock();
		// Paper (2) beats rock (0).
		Round(p1, p2, 2, 0);
		Assert.Equal((1, 0), (main.player1.GetScore(), main.player2.GetScore()));
		// Player 2 picks nothing, and player 1's pick earns no point against that.
		Round(p1, p2, 1, -1);
		Assert.Equal((1, 0), (main.player1.GetScore(), main.player2.GetScore()));
		// Kind 1 beats kind 2, so player 2 takes this round and the score is level at 1 each.
		Round(p1, p2, 2, 1);
		Assert.Equal((1, 1), (main.player1.GetScore(), main.player2.GetScore()));
		// Kind 0 beats kind 1 and kind 1 beats kind 2, so player 1 takes both rounds and leads 3
		// to 1; with 2 beating 0, the three kinds beat each other in a ring.
		Round(p1, p2, 0, 1);
		Round(p1, p2, 1, 2);
		Assert.Equal((3, 1), (main.player1.GetScore(), main.player2.GetScore()));
		// One frame after player 1's third point, the game has ended with player 1 as the winner.
		Scene.Run(1);
		AssertEnded(0);
	}

	[Fact]
	public void Mole2ScoresByColourAndSideAndTheHigherScoreWinsAfterThirtyRounds()
	{
		// Play builds a fresh mole2 scene, taps each creature the predicate picks, keeps its own
		// expected score for each side and checks the game's scores and Def.WhosWin against it,
		// then returns Def.WhosWin.
		int Play(Func<Mole01, bool> tap)
		{
			Start("mole2");
			GameObject pointer = Scenes.Obj("pointer", prefab: true).Box(0.3f, 0.3f, true);
			pointer.Add<MolePointer>();
			// Each creature is a prefab template, a 1-by-1 box with an Animator, given colour 0, 1
			// or 2 for MoleMain's Red, Blue and Yellow.
			Mole01 Creature(int colour)
			{
				GameObject g = Scenes.Obj("mole", prefab: true).Box(1, 1, true);
				g.Add<Animator>();
				return g.Add<Mole01>(m => m.Color = colour);
			}
			MoleMain main = Scenes.Obj("MoleMain").Add<MoleMain>(m => {
				m.pointer = pointer; m.go = go; m.win = win; m.GrpScoreP1 = s1; m.GrpScoreP2 = s2;
				m.Red = Creature(0); m.Blue = Creature(1); m.Yellow = Creature(2);
			});
			Sound(Scenes.Obj("sound")).Add<MoleSound>();
			var seen = new HashSet<Mole01>();
			int rounds = 0, p1 = 0, p2 = 0;
			Assert.True(Scene.RunUntil(() => {
				// seen.Add returns false for a creature already handled, so each creature is
				// counted, and maybe tapped, only once, on the first frame it is found.
				foreach (Mole01 m in Engine.Objects.Select(g => g.GetComponent<Mole01>()).Where(m => m != null && seen.Add(m)).ToList()) {
					bool left = m.transform.position.x < 0;
					// Only creatures on player 1's side, x < 0, count as rounds, so the 30
					// asserted below is the number that appeared on that side.
					rounds += left ? 1 : 0;
					if (!tap(m)) { continue; }
					Scenes.Tap(m.transform.position.x, m.transform.position.y);
					// The gains are indexed by colour as Red, Blue, Yellow: player 1 gets +1, -1,
					// +2 and player 2 gets -1, +1, +2. Math.Max keeps a score from going below 0,
					// so player 1 tapping blue at 0 stays at 0.
					int[] gain = left ? new[] { 1, -1, 2 } : new[] { -1, 1, 2 };
					if (left) { p1 = Math.Max(0, p1 + gain[m.Color]); } else { p2 = Math.Max(0, p2 + gain[m.Color]); }
				}
				return Def.GameState == 3;
			}, 4000));
			Assert.Equal(30, rounds);
			Assert.Equal((p1, p2), (main.GetScoreP1(), main.GetScoreP2()));
			// WhosWin is expected to be 0 when player 1 is ahead, 1 when player 2 is ahead, and 4
			// on a tie.
			Assert.Equal(p1 > p2 ? 0 : p2 > p1 ? 1 : 4, Def.WhosWin);
			return Def.WhosWin;
		}
		// Player 1 taps every creature; player 2 taps only the ones that cost it.
		Assert.Equal(0, Play(m => m.transform.position.x < 0 || m.Color == 0));
		// In the first game, player 2's taps only ever cost it points, so the floor holds it at 0
		// and player 1 wins; two frames later, one GameOverEffect is in the scene.
		Scene.Run(2);
		Assert.Equal(1, Scene.Count<GameOverEffect>());
		// With no taps, both sides stay at 0, and the tie gives 4.
		Assert.Equal(4, Play(m => false));
	}

	[Fact]
	public void DragonButtonSwingsTheHammerAndTheSwordRisesByItsChance()
	{
		// This test uses Scene.Reset with Def.GameNo set by hand to 16, and it adds no
		// GameStartEffect.
		Scene.Reset("dragon");
		Def.GameNo = 16;
		Scenes.Obj("button1", -5, -3).Add<P1Button>();
		Scenes.Obj("button2", 5, -3).Add<P2Button>();
		DragonMain main = Scenes.Obj("DragonMain").Add<DragonMain>();
		// Each sword has 15 sprites, one for each tier, and each hammer has 3 sprites.
		P1Sword sword1 = Scenes.Obj("sword1").Add<SpriteRenderer>().gameObject.Add<P1Sword>(s => s.SwordSpr = Scenes.Sprites(15));
		P2Sword sword2 = Scenes.Obj("sword2").Add<SpriteRenderer>().gameObject.Add<P2Sword>(s => s.SwordSpr = Scenes.Sprites(15));
		P1Hammer hammer = Scenes.Obj("hammer1").Add<SpriteRenderer>().gameObject.Add<P1Hammer>(h => h.HammerSpr = Scenes.Sprites(3));
		Scenes.Obj("hammer2").Add<SpriteRenderer>().gameObject.Add<P2Hammer>(h => h.HammerSpr = Scenes.Sprites(3));
		// The info texts read main and their own sword; the TextMesh of info1 and of chance are
		// kept for the text checks below.
		TextMesh info1 = Scenes.Obj("info1").Add<TextMesh>().gameObject.Add<DP1Info>(d => { d.main = main; d.Sword = sword1; }).GetComponent<TextMesh>();
		Scenes.Obj("info2").Add<TextMesh>().gameObject.Add<DP2Info>(d => { d.main = main; d.Sword = sword2; });
		TextMesh chance = Scenes.Obj("chance").Add<TextMesh>().gameObject.Add<ChanceInfo>(c => c.main = main).GetComponent<TextMesh>();
		Sound(Scenes.Obj("sound")).Add<DragonSound>();
		Scene.Run(2);
		// Two frames in, the chance text shows 99% for the first rise.
		Assert.Contains("99%", chance.text);

		Scenes.Tap(-5, -3);
		// Three to six strokes of 21 frames each, then the tier rises at 99%.
		int frames = 0;
		// frames counts the predicate's calls, so it measures how long the first rise took. Three
		// strokes of 21 frames make 63 and six make 126, and two frames of slack give the upper
		// bound of 128.
		Assert.True(Scene.RunUntil(() => { frames++; return sword1.SwordKind == 1; }, 200));
		Assert.InRange(frames, 3 * 21, 6 * 21 + 2);
		// Only button1 was tapped, so player 2's sword stays at tier 0.
		Assert.Equal(0, sword2.SwordKind);
		Scene.Run(1);
		// After one more frame, the renderer shows the tier-1 sprite, and info1 shows that tier's
		// name.
		Assert.Same(sword1.SwordSpr[1], sword1.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(main.SwordName(1), info1.text);
		// The chance text moves on to the tier-2 name at 90%, and the game is still running.
		Assert.Contains(main.SwordName(2), chance.text);
		Assert.Contains("90%", chance.text);
		Assert.NotEqual(3, Def.GameState);
	}

	[Fact]
	public void BaseballLeftThrowsRightSwingsAndABallHitBackScores()
	{
		Scene.Reset("baseball");
		// As CntLogo sets it on a device, where a tap may also be reported as a click.
		Def.DebugMode = 1;
		// The ball prefab template is a gravity-free circle of radius 0.25, and it is the
		// spawner's only entry; the spawner stands at x = -7.
		GameObject ball = Scenes.Obj("ball", prefab: true).Add<CircleCollider2D>(c => c.radius = 0.25f).gameObject;
		Body(ball);
		ball.Add<BallP1>();
		Scenes.Obj("BaseBallGameMain").Add<BaseBallGameMain>();
		Scenes.Obj("spawner", -7, 0).Add<Spawner>(s => s.enemies = new[] { ball });
		// The bat is a 0.3 by 2 box at x = 5 and kinematic, so no gravity is ever added to it; the
		// catcher at x = 7.5 carries the DeadObj tag.
		GameObject bat = Scenes.Obj("bat", 5, 0, "player2").Box(0.3f, 2);
		Body(bat).isKinematic = true;
		BatP2 batter = bat.Add<BatP2>(b => b.GrpScore = s2);
		Scenes.Obj("catcher", 7.5f, 0, "DeadObj").Box(0.5f, 4);
		Body(Scenes.Obj("1st", 2, 3)).gameObject.Add<Base1st>();
		Body(Scenes.Obj("2nd", 0, 3)).gameObject.Add<Base2nd>();
		Body(Scenes.Obj("3rd", -2, 3)).gameObject.Add<Base3rd>();
		Scene.Run(2);

		// A tap and a click at x = -4, on the left half, pitch; two frames later one BallP1
		// exists, moving right at 15 to 20 units a second.
		Scenes.Tap(-4, 0);
		Engine.Mouse(Scenes.ToScreen(-4, 0), true);
		Scene.Run(2);
		Assert.Equal(1, Scene.Count<BallP1>());
		Rigidbody2D pitch = Find<BallP1>().GetComponent<Rigidbody2D>();
		Assert.InRange(pitch.velocity.x, 15, 20);
		// A tap on the right half swings the bat, which turns it about z.
		Scenes.Tap(4, 0);
		Scene.Run(2);
		Assert.NotEqual(0, bat.transform.eulerAngles.z);
		// The swung bat meets the ball and sends it back.
		Assert.True(Scene.RunUntil(() => pitch.position.x > 4, 60));
		pitch.velocity = -pitch.velocity;
		Assert.True(Scene.RunUntil(() => batter.GetScore() == 1, 60));
		Assert.Null(Find<BallP1>());

		// A ball nobody hits ends at the catcher.
		Scenes.Tap(-4, 0);
		Scene.Run(2);
		Assert.NotNull(Find<BallP1>());
		// Within 60 frames the pitch is removed, no object has gone past x = 9, and the score
		// stays at 1.
		Assert.True(Scene.RunUntil(() => Find<BallP1>() == null, 60));
		Assert.True(Engine.Objects.All(g => g.transform.position.x < 9));
		Assert.Equal(1, s2.GetScore());
	}

	[Fact]
	public void FlickActiveArrowTurnsATapLaunchesAndARestingPiecePassesTheTurn()
	{
		Scene.Reset("flick");
		// As CntLogo sets it on a device, where a tap may also be reported as a click.
		Def.DebugMode = 1;
		GoGameMain main = Scenes.Obj("GoGameMain").Add<GoGameMain>();
		SpriteRenderer redArrow = Scenes.Obj("redYaji").Add<SpriteRenderer>();
		SpriteRenderer blueArrow = Scenes.Obj("blueYaji").Add<SpriteRenderer>();
		CntRedYaji redYaji = redArrow.gameObject.Add<CntRedYaji>(y => y.show = redArrow);
		blueArrow.gameObject.Add<CntBlueYaji>(y => y.show = blueArrow);
		Rigidbody2D red = Body(Scenes.Obj("red", -3, -3).Add<CircleCollider2D>().gameObject);
		Rigidbody2D blue = Body(Scenes.Obj("blue", 3, 3).Add<CircleCollider2D>().gameObject);
		red.gameObject.Add<CntRed>();
		blue.gameObject.Add<CntBlue>();
		// Turn 0 belongs to red: after ten frames only the red arrow shows, and its angle grows by
		// 1 each frame, so it is 5 larger after the next 5 frames.
		Scene.Run(10);
		Assert.True(redArrow.enabled);
		Assert.False(blueArrow.enabled);
		float angle = redYaji.yajiangle;
		Scene.Run(5);
		Assert.Equal(angle + 5, redYaji.yajiangle);

		// Flick taps and clicks the centre for the side whose turn it is, checks the launch speed,
		// and checks that a piece still moving keeps the turn.
		void Flick(Rigidbody2D piece)
		{
			int turn = main.GetTurn();
			Scenes.Tap(0, 0);
			Engine.Mouse(Scenes.ToScreen(0, 0), true);
			// With mass 1, AddForce adds force times deltaTime, so 700 over a 1/60 s frame gives
			// 700 / 60, about 11.667, which is checked to three decimal places.
			Scene.Run(2);
			// One push of 700 over one frame.
			Assert.Equal(700 / 60f, piece.velocity.magnitude, 3);
			// Moving diagonally, with x and y speeds that cancel, it is not at rest.
			piece.velocity = new Vector2(3, -3);
			Scene.Run(10);
			Assert.Equal(turn, main.GetTurn());
			// Friction brings the piece to rest.
			piece.velocity = Vector2.zero;
			// Two frames at zero velocity let the turn pass to the other side, and the caller
			// checks that it has.
			Scene.Run(2);
		}
		Flick(red);
		// The piece went the way the arrow pointed when tapped.
		Assert.Equal(red.GetComponent<CntRed>().angle % 360, red.transform.eulerAngles.z, 1);
		// Turn 1 belongs to blue, and the arrows have swapped.
		Assert.Equal(1, main.GetTurn());
		Assert.True(blueArrow.enabled);
		Assert.False(redArrow.enabled);
		Flick(blue);
		// Blue's flick hands the turn back to 0, red's arrow shows again, and CntRed's step is
		// back to 0.
		Assert.Equal(0, main.GetTurn());
		Assert.True(redArrow.enabled);
		Assert.Equal(0, red.GetComponent<CntRed>().step);
	}
}
