/*
 * Plays games 0 to 5 in the stub engine. Each test builds a scene with Scenes.Obj, gives pieces
 * bodies and colliders through Body and Ball, wires each game's fields in the callbacks passed to
 * Add, then drives play with taps, touches or velocities set on bodies between runs of frames. The
 * physics step only reports overlaps, so the tests set speeds themselves where a hit is needed.
 * They read results back through scores, positions, tags and Def.GameState, which they wait to
 * reach 3, and most finish with AssertEnded given the expected winner's index.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Games 0 to 5: each scene built as the scene holds it, played to a winner.</summary>
public class BallGameTests : GameTest
{
	/// <summary>
	/// Every body also gets an AudioSource. Gravity scale defaults to 0, so pieces stay put unless
	/// the game or a test moves them; kinematic bodies get no gravity but still move by their
	/// velocity.
	/// </summary>
	static GameObject Body(GameObject g, float gravity = 0, bool kinematic = false)
	{
		g.Add<Rigidbody2D>(r => { r.gravityScale = gravity; r.isKinematic = kinematic; });
		g.Add<AudioSource>();
		return g;
	}

	/// <summary>
	/// Ball adds a circle collider, radius 0.25 by default, before the body; the basket items pass
	/// gravity 1 so that they fall.
	/// </summary>
	static GameObject Ball(GameObject g, float radius = 0.25f, float gravity = 0)
	{
		g.Add<CircleCollider2D>(c => c.radius = radius);
		return Body(g, gravity);
	}

	[Fact]
	public void BasketBallShotsThroughTheGoalScoreUntilSeven()
	{
		Start("BasketBall");
		gamemain gm = Scenes.Obj("gamemain").Add<gamemain>(g => { g.go = go; g.win = win; });
		netcnt net = Scenes.Obj("net").Add<Animator>().gameObject.Add<netcnt>();
		// GoalCheck is a 12-by-1 box at y = 0.2, spanning the court above the post.
		Scenes.Obj("GoalCheck", 0, 0.2f).Box(12, 1, true).Add<GoalCheck>();
		// Each side's ball starts at y = -3.71, at x = -6.22 or 6.22, under gravity scale 4, and
		// is handed its hand, gauge, net and main objects.
		p1ball p1 = Ball(Scenes.Obj("basketball_1p_ball", -6.22f, -3.71f, "player1"), gravity: 4).Add<p1ball>(b => {
			b.p1hand = Scenes.Obj("hand1").Add<SpriteRenderer>().gameObject.Add<p1handcnt>(h => h.hand = Scenes.Sprites(2));
			b.p1g = Scenes.Obj("gauge1").Add<p1gauge>();
			b.net = net; b.GM = gm; b.GrpScore = s1; b.AddEffect = a1; b.impact = new AudioClip();
		});
		p2ball p2 = Ball(Scenes.Obj("basketball_2p_ball", 6.22f, -3.71f, "player2"), gravity: 4).Add<p2ball>(b => {
			b.p2hand = Scenes.Obj("hand2").Add<SpriteRenderer>().gameObject.Add<p2handcnt>(h => h.hand = Scenes.Sprites(2));
			b.p2g = Scenes.Obj("gauge2").Add<p2gauge>();
			b.net = net; b.GM = gm; b.GrpScore = s2; b.AddEffect = a2; b.impact = new AudioClip();
		});
		gm.player1 = p1;
		gm.player2 = p2;
		// The post at (0, -3) is kinematic, so it never falls.
		Body(Scenes.Obj("post", 0, -3).Box(2, 0.5f), kinematic: true).Add<CntPost>();
		Scene.Run(10);

		// Each tap at (-3, 0) is a shot by player 1. The loop waits for the score to equal the
		// shot number, then for the ball to drop below y = -6, before tapping again; seven goals
		// end the game with player 1 ahead, 7 to 0.
		for (int shot = 1; shot <= 7; shot++) {
			Scenes.Tap(-3, 0);
			Assert.True(Scene.RunUntil(() => p1.GetScore() == shot, 200));
			Assert.True(Scene.RunUntil(() => p1.transform.position.y < -6, 200));
		}
		Assert.Equal(0, p2.GetScore());
		Assert.Equal(7, s1.GetScore());
		AssertEnded(0);
	}

	/// <summary>The hockey scene, whose item spawner holds the one item given; player 1 has
	/// dragged the paddle onto the puck, and the item is out.</summary>
	static (Hockey1P, Hockey2P, Rigidbody2D) Hockey(string itemTag, Action<GameObject> mover)
	{
		Start("hockey");
		// The item is a 2-by-2 prefab template with a gravity-free body. The caller's mover adds
		// the item's own script, and HockeyMain gets the item as its only spawn entry.
		GameObject item = Scenes.Obj("item", tag: itemTag, prefab: true).Box(2, 2, true);
		item.Add<Rigidbody2D>(r => r.gravityScale = 0);
		mover(item);
		// The paddles are kinematic 0.5 squares at x = -5 and 5, and the puck starts at x = -2.5,
		// on player 1's half.
		Hockey1P p1 = Body(Scenes.Obj("1P", -5, 0, "player1").Box(0.5f, 0.5f), kinematic: true).Add<Hockey1P>(p => { p.GrpScore = s1; p.AddEffect = a1; });
		Hockey2P p2 = Body(Scenes.Obj("2P", 5, 0, "player2").Box(0.5f, 0.5f), kinematic: true).Add<Hockey2P>(p => { p.GrpScore = s2; p.AddEffect = a2; });
		Scenes.Obj("HockeyMain").Add<HockeyMain>(m => { m.go = go; m.win = win; m.player1 = p1; m.player2 = p2; m.ItemSpawn = new[] { item }; });
		Rigidbody2D puck = Ball(Scenes.Obj("puck", -2.5f)).Add<HockeyBall>().GetComponent<Rigidbody2D>();
		Scenes.Obj("gateL", -8).Add<GateLeftCnt>();
		Scenes.Obj("gateR", 8).Add<GateRightCnt>();
		Scenes.Obj("sound").Add<AudioSource>().gameObject.Add<HockeySound>();
		Scene.Run(5);
		// A tap at the puck's spot gives the puck to player 1 (WhosBall 1); the helper then waits,
		// up to the default frame limit, until an object with the item's tag is out.
		Scenes.Tap(-2.5f, 0);
		Scene.Run(2);
		Assert.Equal(1, puck.GetComponent<HockeyBall>().WhosBall);
		Assert.True(Scene.RunUntil(() => GameObject.FindGameObjectWithTag(itemTag) != null));
		return (p1, p2, puck);
	}

	[Fact]
	public void HockeyPuckPastAnEdgeScoresAndItemsShrinkTheOtherPaddle()
	{
		var (p1, p2, puck) = Hockey("n01", g => g.Add<ItemSCnt>());
		// The puck flies off as the paddle's hit sends it, through the item.
		puck.velocity = new Vector2(15, 0);
		Assert.True(Scene.RunUntil(() => p1.GetScore() == 1, 100));
		Assert.Equal(0, Scene.Count<ItemSCnt>());
		Assert.Equal(0.5f, p2.transform.localScale.x);

		// Each later round waits until the puck sits still at x = 2.5 with player 2's paddle at
		// 1.5 in x, then sends the puck right again and runs 60 frames before checking the state;
		// seven points end the game at 7 to 0.
		while (Def.GameState != 3) {
			Assert.True(Scene.RunUntil(() => puck.position.x == 2.5f && puck.velocity.x == 0, 100));
			Assert.Equal(1.5f, p2.transform.localScale.x);
			puck.velocity = new Vector2(15, 0);
			Scene.Run(60);
		}
		Assert.Equal((7, 0), (p1.GetScore(), p2.GetScore()));
		AssertEnded(0);
	}

	[Fact]
	public void HockeyN02ItemSetsTheOtherGateMoving()
	{
		var (p1, p2, puck) = Hockey("n02", g => g.Add<ItemMCnt>());
		// Within 20 frames of the puck passing through the n02 item, the item is gone and the
		// right gate has risen past y = 0.5, while the left gate stays at 0.
		Transform gate = Object.FindObjectOfType<GateRightCnt>().transform;
		puck.velocity = new Vector2(15, 0);
		Scene.Run(20);
		Assert.Null(GameObject.FindGameObjectWithTag("n02"));
		Assert.True(gate.position.y > 0.5f);
		Assert.Equal(0, Object.FindObjectOfType<GateLeftCnt>().transform.position.y);
	}

	[Fact]
	public void PongBallPastAnEdgeScoresForTheOtherSideUntilFive()
	{
		Scene.Reset("pong");
		Scenes.Pong();
		Pong1P p1 = Object.FindObjectOfType<Pong1P>();
		Pong2P p2 = Object.FindObjectOfType<Pong2P>();
		Transform ball = Object.FindObjectOfType<PongBallCnt>().transform;
		// A ball in play keeps a speed between 15 and 20, whichever way it goes.
		Rigidbody2D rig = ball.GetComponent<Rigidbody2D>();
		// The test waits until the serve has given the ball some x speed.
		Assert.True(Scene.RunUntil(() => rig.velocity.x != 0));
		// Each pair sets a velocity and gives the speed expected one frame later: 18 stays 18, 25
		// is cut to 20, and 5 is raised to 15, checked to three decimals.
		foreach (var (set, speed) in new[] { (new Vector2(-18, 0), 18f), (new Vector2(0, 25), 20f), (new Vector2(-5, 0), 15f) }) {
			rig.velocity = set;
			Scene.Run(1);
			Assert.Equal(speed, rig.velocity.magnitude, 3);
		}
		float lastX = 0;
		int last1 = 0, last2 = 0;
		// lastX holds the ball's x from the frame before a score changed, so the check sees the
		// side the ball left by.
		Assert.True(Scene.RunUntil(() => {
			// A point goes to the side that the ball did not leave by, and its popup shows +1.
			if (p1.GetScore() != last1) { Assert.True(lastX > 9); Assert.Equal(1, Object.FindObjectOfType<P1ScoreAdd>().AddScore); }
			if (p2.GetScore() != last2) { Assert.True(lastX < -9); Assert.Equal(1, Object.FindObjectOfType<P2ScoreAdd>().AddScore); }
			(last1, last2, lastX) = (p1.GetScore(), p2.GetScore(), ball.position.x);
			return Def.GameState == 3;
		}));
		// The game ends when one side reaches 5, and 9 points in all means the other side has 4;
		// the winner's index is 0 for player 1 and 1 for player 2.
		int winner = p1.GetScore() == 5 ? 0 : 1;
		Assert.Equal(9, p1.GetScore() + p2.GetScore());
		AssertEnded(winner);
	}

	[Fact]
	public void BlockoutBlocksScoreByColourAndBonusBlockAddsABall()
	{
		Start("blockout");
		p1_ball ball1 = Ball(Scenes.Obj("p1ball", prefab: true)).Add<p1_ball>();
		p2_ball ball2 = Ball(Scenes.Obj("p2ball", prefab: true)).Add<p2_ball>();
		P1BonusBall bonus1 = Ball(Scenes.Obj("p1bonus", prefab: true)).Add<P1BonusBall>();
		P2BonusBall bonus2 = Ball(Scenes.Obj("p2bonus", prefab: true)).Add<P2BonusBall>();
		// The bars are kinematic 0.3 by 2 boxes at x = -7.5 and 7.5.
		p1_bar p1 = Body(Scenes.Obj("1P", -7.5f, 0, "player1").Box(0.3f, 2), kinematic: true).Add<p1_bar>(b => { b.GrpScore = s1; b.AddEffect = a1; });
		p2_bar p2 = Body(Scenes.Obj("2P", 7.5f, 0, "player2").Box(0.3f, 2), kinematic: true).Add<p2_bar>(b => { b.GrpScore = s2; b.AddEffect = a2; });
		Scenes.Obj("BlockMain").Add<BlockMain>(m => {
			m.go = go; m.win = win; m.player1 = p1; m.player2 = p2;
			m.p1b = ball1; m.p2b = ball2; m.p1bb = bonus1; m.p2bb = bonus2;
		});
		// Player 2's balls are lost at the wall before they reach the blocks.
		Scenes.Obj("wall_l", -0.8f).Box(0.2f, 12);
		Scenes.Obj("wall_r", 9).Box(0.2f, 12);
		// Player 1's own-colour block and the bonus block stand at x = -6.3, in front of player
		// 1's bar, at y = 0.3 and y = -0.3.
		GameObject own = Scenes.Obj("own", -6.3f, 0.3f, "catchobj1p").Box(0.45f, 0.45f);
		Scenes.Obj("bonus", -6.3f, -0.3f, "catchobjbonus").Box(0.45f, 0.45f);
		// The grid of catchobj2p blocks runs from x = -5.5 to -1.5 and from y = -3 to 3 in steps
		// of 0.5, making 9 columns by 13 rows, 117 blocks; 0.5 is exact in binary, so the float
		// loops do not drift.
		for (float x = -5.5f; x < -1.2f; x += 0.5f) {
			for (float y = -3; y <= 3; y += 0.5f) { Scenes.Obj("block", x, y, "catchobj2p").Box(0.45f, 0.45f); }
		}

		// The test waits until player 1's first ball has been copied into the scene; three frames
		// later, that ball has hit the own-colour and bonus blocks.
		Assert.True(Scene.RunUntil(() => Scene.Count<p1_ball>() == 1));
		Scene.Run(3);
		// The own-colour and the bonus block, hit on the way out, score 1 each.
		Assert.False(own.activeSelf);
		Assert.Equal(2, p1.GetScore());
		Assert.Equal(1, Scene.Count<P1BonusBall>());
		// The game ends with player 1 at 50 or more and player 2 at 0.
		Assert.True(Scene.RunUntil(() => Def.GameState == 3));
		Assert.True(p1.GetScore() >= 50);
		Assert.Equal(0, p2.GetScore());
		AssertEnded(0);
	}

	[Fact]
	public void BounceTappingOwnPiecesScoresAndTheCameraSpinsNearTheEnd()
	{
		Start("bounce");
		cameracnt cam = Camera.main.gameObject.Add<cameracnt>();
		GameObject pointer = Scenes.Obj("pointer", prefab: true).Box(0.5f, 0.5f, true);
		pointer.Add<PointerPos>();
		BounceMain main = Scenes.Obj("BounceMain").Add<BounceMain>(m => { m.go = go; m.win = win; });
		Scenes.Obj("TouchPoint").Add<TouchPoint>(t => { t.pointer = pointer; t.main = main; });
		main.p1 = Scenes.Obj("1P").Add<Player1P>(p => { p.GrpScore = s1; p.AddEffect = a1; });
		main.p2 = Scenes.Obj("2P").Add<Player2P>(p => { p.GrpScore = s2; p.AddEffect = a2; });
		Scenes.Obj("sound").Add<AudioSource>().gameObject.Add<BounceSound>();
		// Piece i stands at x = i % 4 * 2 - 3 and y = i / 4 - 2, a 4-by-4 grid over x from -3 to 3
		// and y from -2 to 1; pieces 0 to 13 belong to player 1, and pieces 14 and 15 to player 2.
		GameObject[] pieces = Enumerable.Range(0, 16).Select(i => {
			GameObject p = Body(Scenes.Obj("piece", i % 4 * 2 - 3, i / 4 - 2, i < 14 ? "catchobj1p" : "catchobj2p").Box(0.6f, 0.6f, true));
			p.Add<CntObj>();
			return p;
		}).ToArray();
		Scene.Run(50);

		// In reverse order, player 2's two pieces are tapped first, so player 1 reaches 12 on the
		// fourteenth tap with two pieces left; five frames after that, the camera has turned about
		// z.
		foreach (GameObject piece in pieces.Reverse()) {
			Vector3 at = piece.transform.position;
			Scenes.Tap(at.x, at.y);
			Scene.Run(3);
			Assert.False(piece.activeSelf);
			// The popup shows the point just scored.
			Assert.Equal(1, piece.tag == "catchobj2p" ? Find<P2ScoreAdd>().AddScore : Find<P1ScoreAdd>().AddScore);
			if (main.p1.GetScore() == 12) {
				Scene.Run(5);
				Assert.NotEqual(0, cam.transform.eulerAngles.z);
			}
		}
		Assert.Equal((14, 2), (main.p1.GetScore(), main.p2.GetScore()));
		AssertEnded(0);
	}

	[Fact]
	public void BasketCountsCaughtItemsPunishesTheIdleCatcherAndTheHigherCountWins()
	{
		Start("basket");
		// The items and the punish object are prefab templates that fall under gravity scale 1.
		GameObject item1 = Ball(Scenes.Obj("item1", tag: "catchobj1p", prefab: true), 0.25f, 1);
		item1.Add<p1cntobj>();
		GameObject item2 = Ball(Scenes.Obj("item2", tag: "catchobj2p", prefab: true), 0.25f, 1);
		item2.Add<p2cntobj>();
		GameObject punish = Body(Scenes.Obj("punish", prefab: true), 1);
		punish.Add<PunishControl>();
		// Player 1's catcher is a 2-wide box at (-5, -3) and player 2's is a 0.5 square at (1.2,
		// -3); both share the punish template.
		p1cnt p1 = Body(Scenes.Obj("1P", -5, -3, "player1").Box(2, 0.5f), kinematic: true).Add<p1cnt>(p => { p.GrpScore = s1; p.Punish = punish; });
		p2cnt p2 = Body(Scenes.Obj("2P", 1.2f, -3, "player2").Box(0.5f, 0.5f), kinematic: true).Add<p2cnt>(p => { p.GrpScore = s2; p.Punish = punish; });
		Scenes.Obj("BasketMain").Add<BasketMain>(m => { m.go = go; m.win = win; m.player1 = p1; m.player2 = p2; });
		Scenes.Obj("spawn1", 0, 6).Add<p1spawn>(s => s.enemies = new[] { item1 });
		Scenes.Obj("spawn2", 0, 6).Add<p2spawn>(s => s.enemies = new[] { item2 });
		Scenes.Obj("sound").Add<AudioSource>().gameObject.Add<BsketSound>();

		bool punished = false;
		Assert.True(Scene.RunUntil(() => {
			// A caught item comes to rest in the basket, as the physics would hold it.
			foreach (p1cntobj o in Engine.Objects.Select(g => g.GetComponent<p1cntobj>()).Where(o => o != null && o.ColStatus == 0)) {
				o.GetComponent<Rigidbody2D>().isKinematic = true;
				o.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			}
			// Player 1 keeps the catcher where it is; player 2 leaves it idle.
			if (Engine.FrameCount % 300 == 0) { Engine.Touch(Scenes.ToScreen(-5, 0), TouchPhase.Stationary); }
			// FrameCount % 300 is 0 at frames 0, 300, 600 and so on. No punishment object may ever
			// be left of x = 0, and punished records one placed at exactly x = 1.2, player 2's
			// catcher position.
			Assert.DoesNotContain(Engine.Objects, g => g.GetComponent<PunishControl>() != null && g.transform.position.x < 0);
			punished |= Engine.Objects.Any(g => g.GetComponent<PunishControl>() != null && g.transform.position.x == 1.2f);
			return Def.GameState == 3;
		}, 8000));
		Assert.True(punished);
		// Player 1 ends with 40 caught items and a score above 5, while player 2 scores nothing.
		Assert.Equal(40, p1.count);
		Assert.True(p1.GetScore() > 5);
		Assert.Equal(0, p2.GetScore());
		AssertEnded(0);
	}
}
