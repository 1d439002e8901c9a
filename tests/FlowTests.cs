/*
 * Checks the scenes before the menu. The logo picks Def.Language from the UI culture and opens the
 * title after 120 frames or on a tap. The title shows its art by language, quits on Escape and
 * opens the menu on a tap.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The logo, title, menu and end-of-round jobs.</summary>
public class FlowTests
{
	[Fact]
	public void LogoSetsLanguageAndOpensTitleAfter120FramesOrOnATap()
	{
		// Under ja-JP nothing loads through 120 frames and Language becomes 1; the title loads on
		// frame 121.
		Scene.Reset("logo", "ja-JP");
		Scenes.Obj("logo").Add<CntLogo>();
		Scene.Run(120);
		Assert.Empty(Scene.Loads);
		Assert.Equal(1, Def.Language);
		Assert.Equal(1, Def.DebugMode);
		Scene.Run(1);
		Assert.Equal(new[] { "title" }, Scene.Loads);

		foreach (var (culture, language) in new[] { ("ko-KR", 0), ("fr-FR", 2) }) {
			Scene.Reset("logo", culture);
			Scenes.Obj("logo").Add<CntLogo>();
			Scene.Run(10);
			Scenes.Tap(3, 2);
			Scene.Run(1);
			Assert.Equal(language, Def.Language);
			Assert.Equal(new[] { "title" }, Scene.Loads);
		}
	}

	[Fact]
	public void TitleShowsArtByLanguageOpensMenuOnATapAndQuitsOnEscape()
	{
		Scene.Reset("title");
		// Language is set after Reset, which clears Def.
		Def.Language = 0;
		Scenes.Title();
		Scene.Run(2);
		TitleLang art = Object.FindObjectOfType<TitleLang>();
		Assert.Same(art.TitleKind[0], art.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(new Vector3(10, 10, 0), Object.FindObjectOfType<CharOther>().transform.position);
		Engine.Key(KeyCode.Escape);
		Scene.Run(1);
		Assert.True(Engine.Quit);
		Assert.Empty(Scene.Loads);

		Scene.Reset("title");
		Def.Language = 2;
		Scenes.Title();
		Scene.Run(2);
		art = Object.FindObjectOfType<TitleLang>();
		Assert.Same(art.TitleKind[1], art.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(0, Object.FindObjectOfType<CharOther>().transform.position.x);
		Scenes.Tap(-2, 1);
		Scene.Run(1);
		Assert.Equal(new[] { "mainmenu" }, Scene.Loads);
	}
}
