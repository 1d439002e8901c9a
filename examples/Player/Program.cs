using System;
using UnityEngine;

/// <summary>
/// Plays a short session as a player would: through the logo and the title, to pong in the menu,
/// a game of pong played out, and back to the menu.
/// </summary>
public static class Program
{
	static int frames;

	public static void Main()
	{
		Engine.Reset("logo");
		Engine.SceneLoaded += scene => {
			Console.WriteLine($"[frame {frames}] scene: {scene}");
			if (scene == "title") { Scenes.Title(); }
			if (scene == "mainmenu") { Scenes.MainMenu(); }
			if (scene == "pong") { Scenes.Pong(); }
		};
		Console.WriteLine("scene: logo");
		Scenes.Logo();
		Step(10);
		Scenes.Tap(0, 0);
		Step(10);
		Scenes.Tap(0, 0);
		Step(10);
		for (int i = 0; i < 2; i++) {
			Scenes.Tap(6, 0);
			Step(5);
		}
		Console.WriteLine($"menu: {UnityEngine.Object.FindObjectOfType<DrawGameName>().GetComponent<TextMesh>().text}");
		Scenes.Tap(0, -3);
		Step(5);
		int p1 = 0, p2 = 0;
		while (Def.GameState != 3 && frames < 10000) {
			Step(1);
			Pong1P one = UnityEngine.Object.FindObjectOfType<Pong1P>();
			Pong2P two = UnityEngine.Object.FindObjectOfType<Pong2P>();
			if (one.GetScore() != p1 || two.GetScore() != p2) {
				p1 = one.GetScore();
				p2 = two.GetScore();
				Console.WriteLine($"[frame {frames}] score 1P {p1} - 2P {p2}");
			}
		}
		Console.WriteLine($"winner: {(Def.WhosWin == 0 ? "1P" : "2P")}");
		Step(60);
		Scenes.Tap(3.5f, -3);
		Step(1);
	}

	static void Step(int n)
	{
		for (int i = 0; i < n && !Engine.Quit; i++) {
			Engine.Step();
			frames++;
		}
	}
}
