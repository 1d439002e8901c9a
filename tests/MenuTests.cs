/*
 * Drives the main menu, the end of a round and the random five-game run through taps, keys and
 * mouse clicks. The checks cover Def's counters, the scenes loaded, and the AdMob banner and
 * full-screen ad. Scene.Reset starts every case from a cleared Def, so tests set values such as
 * Language or AdControl1 after the reset.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The menu, the end of a round, the random run, the ads and the music.</summary>
public class MenuTests
{
	/// <summary>
	/// Scene names by game number, matched against Def.GameNo and Def.Stage: game 2 loads pong.
	/// </summary>
	static readonly string[] SceneNames = { "BasketBall", "hockey", "pong", "blockout", "bounce", "basket", "juggling", "erase",
		"axe", "handtremor", "chicken", "clock", "nineball", "bumpercar", "rock", "mole2" };

	/// <summary>A tap, and the frames the menu's pointer lives.</summary>
	static void Press(float x, float y)
	{
		Scenes.Tap(x, y);
		Scene.Run(3);
	}

	[Fact]
	public void MenuArrowsWrapTheGameButton02CyclesBackgroundsButton01StartsIt()
	{
		Scene.Reset("title");
		// Each load of the main menu scene builds its objects, so the tap on the title leads into
		// a working menu.
		Engine.SceneLoaded += s => { if (s == "mainmenu") { Scenes.MainMenu(); } };
		Def.Language = 2;
		Scenes.Title();
		Scene.Run(1);
		Press(0, 0);
		AdMob ads = Object.FindObjectOfType<AdMob>();
		Assert.True(ads.banner.IsShown);
		Assert.Same(AdSize.SmartBanner, ads.banner.Size);
		Assert.Equal(AdPosition.Bottom, ads.banner.Position);

		TextMesh name = Object.FindObjectOfType<DrawGameName>().GetComponent<TextMesh>();
		// Left from game 0 wraps to 15, shown as 16; right wraps back to 0.
		Press(-6, 0);
		Assert.Equal(15, Def.GameNo);
		Assert.StartsWith("16.", name.text);
		Press(6, 0);
		Assert.Equal(0, Def.GameNo);
		Assert.Equal("1.Basket Ball", name.text);
		Assert.Contains("First 7-point", Object.FindObjectOfType<DrawMenuText01>().GetComponent<TextMesh>().text);
		Def.Language = 1;
		Scene.Run(1);
		Assert.Equal("1.バスケットボール", name.text);

		SelectBG bg = Object.FindObjectOfType<SelectBG>();
		// Twelve presses step BgNo through 1 to 11 and back to 0, each showing the matching
		// sprite.
		for (int i = 1; i <= 12; i++) {
			Press(-4, -3);
			Assert.Equal(i % 12, Def.BgNo);
			Assert.Same(bg.bg[i % 12], bg.GetComponent<SpriteRenderer>().sprite);
		}

		// Two rights reach game 2, pong; the start button loads it, sets AdControl1 to 1 and hides
		// the banner.
		Press(6, 0);
		Press(6, 0);
		Press(0, -3);
		Assert.Equal(1, Def.AdControl1);
		Assert.False(ads.banner.IsShown);
		Assert.Equal(new[] { "mainmenu", "pong" }, Scene.Loads);
		Assert.NotNull(Object.FindObjectOfType<Bgm001>());
		Assert.NotNull(Object.FindObjectOfType<MenuSound>());
	}

	[Fact]
	public void MenuEscapeGoesBackToTitle()
	{
		Scene.Reset("mainmenu");
		Scenes.MainMenu();
		Scene.Run(1);
		Engine.Key(KeyCode.Escape);
		Scene.Run(1);
		Assert.Equal(new[] { "title" }, Scene.Loads);
		Assert.False(Object.FindObjectOfType<AdMob>().banner.IsShown);
		MenuSound sound = Object.FindObjectOfType<MenuSound>();
		Assert.Same(sound.Cancel, sound.GetComponent<AudioSource>().clip);
	}

	[Fact]
	public void RoundEndCountsTheWinnerAndTheRightButtonGoesToMenuWithAnAd()
	{
		Scene.Reset("pong");
		Scenes.Pong();
		Assert.True(Scene.RunUntil(() => Def.GameState == 3));
		int winner = Def.WhosWin;
		Scene.Run(30);
		Assert.Equal(1, Scene.Count<GameOverEffect>());
		Assert.Equal(1, Scene.Count<PlayerWin>());
		Assert.Equal(winner == 0 ? 1 : 0, Def.P1_WIN_CNT);
		Assert.Equal(winner == 1 ? 1 : 0, Def.P2_WIN_CNT);
		// PlayerWin reads Language 0 as English, whose sprites start at 2.
		PlayerWin win = Object.FindObjectOfType<PlayerWin>();
		Assert.Same(win.who[winner + 2], win.GetComponent<SpriteRenderer>().sprite);
		Retry retry = Object.FindObjectOfType<Retry>();
		Assert.Same(retry.RetryImg[0], retry.GetComponent<SpriteRenderer>().sprite);
		AdMob ads = Object.FindObjectOfType<AdMob>();
		Assert.True(ads.banner.IsShown);
		Assert.Same(AdSize.Banner, ads.banner.Size);

		// A tap on the menu button one frame after the 30-frame wait loads nothing; the same tap
		// ten frames later loads the menu and shows the full-screen ad.
		Scenes.Tap(3.5f, -3);
		Scene.Run(1);
		Assert.Empty(Scene.Loads);
		Scene.Run(10);
		Scenes.Tap(3.5f, -3);
		Scene.Run(1);
		Assert.Equal(new[] { "mainmenu" }, Scene.Loads);
		Assert.True(ads.interstitial.IsShown);
		Assert.False(ads.banner.IsShown);
	}

	[Fact]
	public void RoundEndButtonsShowTheFullScreenAdOnTheirCounts()
	{
		// (mouse, x, AdControl1 before, scene loaded, AdControl1 after, ad shown)
		var cases = new (bool, float, int, string, int, bool)[] {
			(false, 1, 1, "pong", 2, false),
			(false, 1, 2, "pong", 3, true),
			(false, 3.5f, 1, "mainmenu", 1, true),
			(false, 3.5f, 2, "mainmenu", 2, false),
			(true, 3.5f, 4, "mainmenu", 4, true),
			(true, 1, 2, "pong", 2, false),
			(true, 1, 1, "pong", 1, true),
		};
		// Each case fakes a finished pong round by instantiating the end prefabs with AdControl1
		// preset, waits 40 frames, then presses retry at x 1 or menu at x 3.5 by touch or mouse. A
		// null interstitial counts as no ad.
		foreach (var (mouse, x, before, scene, after, ad) in cases) {
			Scene.Reset("pong");
			Def.AdControl1 = before;
			var (go, win) = Scenes.EndPrefabs();
			Object.Instantiate(go, Vector3.zero, Quaternion.identity);
			Object.Instantiate(win, Vector3.zero, Quaternion.identity);
			Scene.Run(40);
			if (mouse) { Engine.Mouse(Scenes.ToScreen(x, -3), true); } else { Scenes.Tap(x, -3); }
			Scene.Run(1);
			AdMob ads = Object.FindObjectOfType<AdMob>();
			Assert.Equal(new[] { scene }, Scene.Loads);
			Assert.Equal(after, Def.AdControl1);
			Assert.Equal(ad, ads.interstitial != null && ads.interstitial.IsShown);
		}
	}

	[Fact]
	public void StartBannerBeginsPlayAndBackKeyWorksOnlyDuringPlay()
	{
		Scene.Reset("pong");
		Scenes.Obj("BackKey").Add<BackKey>();
		Scenes.Obj("start").Add<GameStartEffect>();
		// In the start phase Escape does nothing; GameStartEffect moves GameState to 2 between
		// frames 90 and 100, after which Escape loads the menu.
		Def.GameState = 1;
		Engine.Key(KeyCode.Escape);
		Scene.Run(1);
		Assert.Empty(Scene.Loads);
		Assert.True(Scene.RunUntil(() => Def.GameState == 2));
		Assert.InRange(Engine.FrameCount, 90, 100);
		Engine.Key(KeyCode.Escape);
		Scene.Run(1);
		Assert.Equal(new[] { "mainmenu" }, Scene.Loads);
		Assert.Null(Object.FindObjectOfType<GameStartEffect>());
	}

	[Fact]
	public void RandomRunPlaysFiveShuffledGamesAndNamesTheOverallWinner()
	{
		Scene.Reset("mainmenu");
		Engine.SceneLoaded += s => Scenes.Camera();
		Def.Language = 2;
		Scenes.MainMenu();
		Scene.Run(1);
		// A leftover win count shows that starting the random run clears it.
		Def.P1_WIN_CNT = 4;
		Press(4, -3);
		Assert.Equal(1, Def.GameMode);
		Assert.Equal(0, Def.P1_WIN_CNT);
		Assert.Equal(5, Def.Stage.Distinct().Count());
		// The five stages are distinct and drawn only from these game numbers, which leave out 9,
		// 10 and 13.
		Assert.All(Def.Stage, n => Assert.Contains(n, new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 11, 12, 14, 15 }));
		Assert.Equal(new[] { SceneNames[Def.Stage[0]] }, Scene.Loads);

		var (go, win) = Scenes.EndPrefabs();
		int[] winners = { 0, 1, 0, 2, 0 };
		// ShuffleNo counts finished stages. Retry shows image 1 mid-run and image 2 on the last
		// stage, and a tap at (−5, 3) moves on to the next stage.
		for (int i = 0; i < 5; i++) {
			// The game of this stage ends with a winner.
			Def.WhosWin = winners[i];
			Object.Instantiate(go, Vector3.zero, Quaternion.identity);
			Object.Instantiate(win, Vector3.zero, Quaternion.identity);
			Scene.Run(40);
			Assert.Equal(i + 1, Def.ShuffleNo);
			Retry retry = Object.FindObjectOfType<Retry>();
			Assert.Same(retry.RetryImg[i < 4 ? 1 : 2], retry.GetComponent<SpriteRenderer>().sprite);
			Scenes.Tap(-5, 3);
			Scene.Run(1);
			if (i < 4) {
				Assert.Equal(SceneNames[Def.Stage[i + 1]], Scene.Loads.Last());
			}
		}
		Assert.Equal(5, Scene.Loads.Count);
		// Winners 0, 1, 0, 2, 0 give player 1 three wins and player 2 one; a 2 counts for neither.
		Assert.Equal((3, 1), (Def.P1_WIN_CNT, Def.P2_WIN_CNT));
		Scene.Run(1);
		FinalWinner final = Object.FindObjectOfType<FinalWinner>();
		// After the last stage the final winner is shown and the round's end effects are gone.
		Assert.Equal(0, Def.ShWhosWin);
		Assert.Same(final.who[0], final.GetComponent<SpriteRenderer>().sprite);
		Assert.Null(Object.FindObjectOfType<GameOverEffect>());
		Assert.Null(Object.FindObjectOfType<PlayerWin>());
		Scenes.Tap(3.5f, 0);
		Scene.Run(1);
		Assert.Equal("mainmenu", Scene.Loads.Last());

		// A tie goes to player two.
		Scene.Reset("mainmenu");
		Def.P1_WIN_CNT = Def.P2_WIN_CNT = 2;
		Object.Instantiate(go.FW, Vector3.zero, Quaternion.identity);
		Scene.Run(1);
		Assert.Equal(1, Def.ShWhosWin);
	}
}
