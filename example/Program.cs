using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene, runs its first frames, then reads one command a line,
/// runs a frame after each and prints what the screen would show.
/// </summary>
public static class Program
{
	const float Frame = 0.02f;
	static readonly string[] clips = { "idle1", "idle2", "idle3", "fly", "inAirDeathGoToFall", "groundedDeath", "inAirDeathHitTheFloor" };

	/// With "levels" it starts the old level select's scene, else the game's.
	public static void Main(string[] args)
	{
		if (args.Length > 0 && args[0] == "levels") Scene.BuildLevels();
		else Scene.Build();
		for (int i = 0; i < 3; i++) EngineHost.RunFrame(Frame);
		PrintScreen();
		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line);
			try
			{
				if (Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries))) PrintScreen();
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("bad command: " + line);
			}
		}
	}

	/// The active object of that name, else an inactive one.
	static GameObject Named(string name)
	{
		GameObject go = GameObject.Find(name) ?? EngineHost.SceneObjects().Find(o => o.name == name);
		if (go == null) Console.WriteLine("no object named " + name);
		return go;
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// Runs one command and the frames it takes; false when nothing ran.
	public static bool Run(string[] words)
	{
		switch (words[0])
		{
			case "key":
				if (!Enum.TryParse(words[1], out KeyCode key)) { Console.WriteLine("unknown key " + words[1]); return false; }
				EngineHost.PressKey(key);
				break;
			case "tap":
				EngineHost.Tap(Number(words[1]), Number(words[2]));
				break;
			case "drag":
				EngineHost.Drag(Number(words[1]), Number(words[2]));
				break;
			case "hit":
				GameObject target = Named(words[1]), other = Named(words[2]);
				if (target == null || other == null) return false;
				EngineHost.Contact(target, other);
				break;
			case "wait":
				for (float t = 0; t < Number(words[1]) - Frame / 2; t += Frame) EngineHost.RunFrame(Frame);
				return true;
			case "show":
				GameObject shown = Named(words[1]);
				if (shown != null) Console.WriteLine(Describe(shown));
				return false;
			default:
				if (!Click(words[0], words.Length > 1 ? int.Parse(words[1]) : (object)null)) { Console.WriteLine("unknown command " + words[0]); return false; }
				break;
		}
		EngineHost.RunFrame(Frame);
		return true;
	}

	/// A click on the UI button wired to a handler: the message goes to the active objects that have it.
	static bool Click(string handler, object argument)
	{
		List<GameObject> receivers = new List<GameObject>();
		foreach (GameObject go in EngineHost.SceneObjects())
			if (go.activeInHierarchy && HasHandler(go, handler)) receivers.Add(go);
		foreach (GameObject go in receivers) go.SendMessage(handler, argument, SendMessageOptions.DontRequireReceiver);
		return receivers.Count > 0;
	}

	static bool HasHandler(GameObject go, string handler)
	{
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
			if (mb.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null) return true;
		return false;
	}

	static string Describe(GameObject go)
	{
		string text = go.name + ": active " + go.activeInHierarchy + ", position " + go.transform.position + ", rotation " + go.transform.rotation;
		Animation animation = go.GetComponent<Animation>();
		if (animation != null)
			foreach (string clip in clips)
				if (animation.IsPlaying(clip)) text += ", playing " + clip;
		if (go.renderer != null) text += ", tint " + go.renderer.material.GetColor("_TintColor");
		Text label = go.GetComponent<Text>();
		if (label != null) text += ", text " + label.text + ", colour " + label.color;
		Image image = go.GetComponent<Image>();
		if (image != null) text += ", colour " + image.color;
		return text;
	}

	/// The active panels of each active canvas, then every active Text.
	public static void PrintScreen()
	{
		foreach (GameObject go in EngineHost.SceneObjects())
			if (go.transform.parent == null && go.name.StartsWith("Canvas") && go.activeInHierarchy)
			{
				List<string> panels = new List<string>();
				foreach (GameObject child in EngineHost.SceneObjects())
					if (child.transform.parent == go.transform && child.activeSelf) panels.Add(child.name);
				Console.WriteLine("[" + go.name + "] " + string.Join(", ", panels));
			}
		foreach (GameObject go in EngineHost.SceneObjects())
		{
			Text text = go.GetComponent<Text>();
			if (text != null && go.activeInHierarchy) Console.WriteLine("  " + go.name + ": " + text.text);
		}
	}
}
