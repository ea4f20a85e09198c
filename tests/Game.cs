using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game started through the host as a new install (clean PlayerPrefs), played by typed lines.</summary>
public class Game
{
	readonly StringWriter output = new StringWriter();

	public Game()
	{
		Console.SetOut(output);
		Host.Start(Path.GetTempFileName());
		Do("wait 2");
	}

	public Game Do(params string[] lines)
	{
		foreach (string line in lines) Host.Run(line);
		return this;
	}

	/// <summary>What the game has printed since the last call.</summary>
	public string Said()
	{
		string said = output.ToString();
		output.GetStringBuilder().Clear();
		return said;
	}

	/// <summary>Taps the middle of a world-space point (one unit is one pixel, camera at the screen centre).</summary>
	public Game Tap(Vector3 world, int wait = 30)
	{
		return Do("tap " + (world.x + Screen.width / 2) + " " + (world.y + Screen.height / 2), "wait " + wait);
	}

	public Game Tap(Button3d button, int wait = 30) { return Tap(button.getObject().transform.position, wait); }

	/// <summary>Drags from one board cell to another (index = row × 7 + column) and lets the board settle.</summary>
	public Game Move(int from, int to, int wait = 40)
	{
		Func<int, string> cell = i => (384 + (i % 7 - 3) * 100) + " " + (512 - (i / 7 - 3) * 100);
		return Do("drag " + cell(from) + " " + cell(to), "wait " + wait);
	}

	/// <summary>A private field of a scene script, where nothing public shows what the player sees.</summary>
	public static T Field<T>(MonoBehaviour script, string name)
	{
		return (T)script.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(script);
	}

	/// <summary>The characters a NumberText shows, read back from its letters' textures (either font).</summary>
	public static string Read(NumberText t)
	{
		return new string(t.getLetters().Select(l => SpriteAtlases.chars[Math.Max(Array.IndexOf(SpriteAtlases.textSprite, l.renderer.material.mainTexture),
			Array.IndexOf(SpriteAtlases.hintTextSprite, l.renderer.material.mainTexture))]).ToArray());
	}

	public int[] Board() { return staticvars.clickableObjects.Take(49).Select(b => b.tIndex).ToArray(); }

	/// <summary>Opens a level in gameplay as level select does (tutorial played) and waits for the UFO to bring the board.</summary>
	public Game Puzzle(int level)
	{
		staticvars.setTutorialInt(3);
		staticvars.gameMode = "puzzle";
		levels.setPuzzleLevel(level);
		Application.LoadLevel("gameplay");
		return Do("wait 150");
	}
}
