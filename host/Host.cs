// The start: does the engine's host part. It builds the scenes the way the scene files would,
// loads mainmenu, runs frames and takes typed lines from standard input:
// tap X Y, drag X1 Y1 X2 Y2, key K, wait N (frames), quit. Screen pixels, origin bottom left.
// A finger lands where it presses: the pointer is there for a frame before the press.
using System;
using System.IO;
using UnityEngine;

public static class Host
{
	/// <summary>The top of the checkout: the folder that holds src/Resources.</summary>
	static string root = Top(AppContext.BaseDirectory);

	static string Top(string dir)
	{
		return Directory.Exists(Path.Combine(dir, "src", "Resources")) ? dir : Top(Path.GetDirectoryName(dir));
	}

	static void Main()
	{
		Start(Path.Combine(root, "playerprefs.txt"));
		string line;
		while ((line = Console.ReadLine()) != null && Run(line)) { }
	}

	/// <summary>A fresh start of the program: an empty engine, the given prefs file, mainmenu loaded.</summary>
	public static void Start(string prefs)
	{
		Resources.folder = Path.Combine(root, "src", "Resources");
		PlayerPrefs.file = prefs;
		foreach (GameObject o in Engine.objects.ToArray()) UnityEngine.Object.Destroy(o);
		Engine.nextLevel = null;
		Engine.sceneBuilder = Build;
		Build("mainmenu");
	}

	/// <summary>What the scene file holds: the camera, the background, the scene's script and, in mainmenu, the billing handler.</summary>
	public static void Build(string scene)
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		new GameObject("background").AddComponent<GUITexture>();
		new GameObject(scene).AddComponent(scene);
		if (scene == "mainmenu") new GameObject("UnibillHandler").AddComponent<InAppManager>();
	}

	public static bool Run(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float[] n = Array.ConvertAll(w, s => { float f; float.TryParse(s, out f); return f; });
		switch (w.Length == 0 ? "" : w[0])
		{
			case "tap":
				Frame(n[1], n[2], false, false);
				Frame(n[1], n[2], true, false);
				Frame(n[1], n[2], false, true);
				break;
			case "drag":
				Frame(n[1], n[2], false, false);
				Frame(n[1], n[2], true, false);
				for (int i = 1; i <= 5; i++) Frame(n[1] + (n[3] - n[1]) * i / 5, n[2] + (n[4] - n[2]) * i / 5, false, false);
				Frame(n[3], n[4], false, true);
				break;
			case "key":
				Input.key = w[1];
				Frame(Input.mousePosition.x, Input.mousePosition.y, false, false);
				Input.key = null;
				break;
			case "wait":
				for (int i = 0; i < n[1]; i++) Frame(Input.mousePosition.x, Input.mousePosition.y, false, false);
				break;
			case "quit":
				return false;
		}
		return true;
	}

	static void Frame(float x, float y, bool press, bool release)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.pressed = press;
		Input.released = release;
		Engine.Frame();
		Input.pressed = Input.released = false;
	}
}
