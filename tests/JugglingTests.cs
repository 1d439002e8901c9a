/*
 * Plays the juggling scene with both paddles fixed under their items, checking that a juggle
 * scores, a dropped item costs one point and thirty points end the round.
 */
using UnityEngine;
using Xunit;

/// <summary>Game 6, juggling.</summary>
public class JugglingTests
{
	[Fact]
	public void JuggleScoresOneDropCostsOneAndThirtyWins()
	{
		Scene.Reset("juggling");
		var (go, win) = Scenes.EndPrefabs();
		var (s1, s2, a1, a2) = Scenes.Scores();
		GameObject Paddle(float x, string tag) => Scenes.Obj("paddle", x, -3, tag).Box(1.5f, 0.3f).Add<Rigidbody2D>(r => r.isKinematic = true).gameObject;
		P1Cnt p1 = Paddle(-4, "player1").Add<P1Cnt>(p => { p.GrpScore = s1; p.AddEffect = a1; });
		P2Cnt p2 = Paddle(4, "player2").Add<P2Cnt>(p => { p.GrpScore = s2; p.AddEffect = a2; });
		Scenes.Obj("JugglingMain").Add<JugglingMain>(m => { m.go = go; m.win = win; m.player1 = p1; m.player2 = p2; });
		Scenes.Obj("floor", 0, -4.5f).Box(20, 0.5f).Add<FloorCnt>();
		Rigidbody2D Item(float x, string tag) => Scenes.Obj("item", x, 0, tag).Add<CircleCollider2D>(c => c.radius = 0.3f).gameObject.Add<Rigidbody2D>();
		Rigidbody2D item1 = Item(-4, "catchobj1p"), item2 = Item(4, "catchobj2p");
		Scene.Run(1);
		Assert.Equal(2, Def.GameState);

		// Each juggle sends the item back up, as the paddle's bounce would.
		int last1 = 0, last2 = 0;
		// Called each frame through the RunUntil conditions and always true, so it never ends a
		// wait by itself; a score rise since the last frame stands in for a bounce.
		bool Juggle()
		{
			if (p1.GetScore() > last1) { item1.velocity = new Vector2(0, 3); }
			if (p2.GetScore() > last2) { item2.velocity = new Vector2(0, 3); }
			(last1, last2) = (p1.GetScore(), p2.GetScore());
			return true;
		}
		Assert.True(Scene.RunUntil(() => Juggle() && last1 == 3, 1000));
		// Player 1 moves the paddle away, and the item drops to the floor.
		Scenes.Tap(-7, -3);
		// Within 200 frames the item reaches the floor and player 1's score falls from 3 to 2,
		// shown on s1 too.
		Assert.True(Scene.RunUntil(() => Juggle() && last1 == 2, 200));
		Assert.Equal(2, s1.GetScore());
		// Player 2 keeps juggling to 30 and wins as side 1.
		Assert.True(Scene.RunUntil(() => Juggle() && Def.GameState == 3, 3000));
		Assert.Equal((2, 30), (p1.GetScore(), p2.GetScore()));
		Assert.Equal(1, Def.WhosWin);
		Scene.Run(2);
		Assert.Equal(1, Scene.Count<GameOverEffect>());
		Assert.Equal(1, Scene.Count<PlayerWin>());
	}
}
