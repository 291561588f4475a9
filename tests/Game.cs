using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's scene afresh for each test, as a new run of the program would: every static
/// of the game and the engine stand-in back to its first value, and a PlayerPrefs file of its own.
/// </summary>
static class Game
{
	public static string PrefsFile;

	static Dictionary<FieldInfo, object> firstValues;

	/// Puts every static back to the value it had when the program started; collections start empty.
	public static void Restart()
	{
		if (firstValues == null)
		{
			firstValues = new Dictionary<FieldInfo, object>();
			Assembly[] assemblies = { typeof(GameController).Assembly, typeof(EngineHost).Assembly };
			foreach (Type t in assemblies.SelectMany(a => a.GetTypes()).Where(t => !t.IsGenericTypeDefinition && !t.Name.Contains('<')))
			{
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) firstValues[f] = f.GetValue(null);
			}
		}
		foreach (KeyValuePair<FieldInfo, object> first in firstValues)
			first.Key.SetValue(null, first.Value is ICollection && !(first.Value is Array) ? Activator.CreateInstance(first.Value.GetType()) : first.Value);
	}

	/// A new run of the scene (the game's unless told) with these saved preferences ("key=value"
	/// lines); setup runs before the first frame.
	public static void Start(string prefs = "", Action setup = null, Action scene = null)
	{
		PrefsFile = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid() + ".prefs");
		Directory.CreateDirectory(Path.GetDirectoryName(PrefsFile));
		File.WriteAllText(PrefsFile, prefs.Replace(' ', '\n'));
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
		Restart();
		(scene ?? Scene.Build)();
		setup?.Invoke();
		Frames(3);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++) EngineHost.RunFrame(0.02f);
	}

	/// One command of the example, with the frame it runs.
	public static void Do(string command) { Assert.True(Program.Run(command.Split(' ')), command); }

	public static void Wait(float seconds) { Do("wait " + seconds); }

	public static GameObject Obj(string name) { return EngineHost.SceneObjects().Find(o => o.name == name); }

	public static bool Active(string name) { GameObject go = Obj(name); return go != null && go.activeInHierarchy; }

	public static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }

	public static string Text(string name) { return Get<UnityEngine.UI.Text>(name).text; }

	public static int Logged(string line) { return EngineHost.Log.Count(l => l == line); }

	public static string Saved(string key) { return File.ReadAllLines(PrefsFile).FirstOrDefault(l => l.StartsWith(key + "="))?.Substring(key.Length + 1); }

	public static MenuController Menu { get { return Get<MenuController>("Canvas_Menu"); } }
	public static GamePlayBtnHandler Play { get { return Get<GamePlayBtnHandler>("Canvas_GamePlay"); } }

	/// Opens the level list, selects the level and plays it through the loading panel.
	public static void PlayLevel(int level)
	{
		Do("playBtnClickedMenu");
		MenuController.selectedLevel = level;
		Do("playBtnClickedLevel");
		if (Active("RecommendedWeaponDlg")) Do("playBtnClickedLevel");
		Wait(1.1f);
	}

	public static void Shoot(string crow)
	{
		Do("tap 20 20");
		Do("hit " + crow + " AS_Bullet(Clone)");
	}
}
