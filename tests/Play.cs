// Test helper: a fresh device and engine, then the example's scenes driven by its commands.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	// Starts the example at scene (on a fresh device folder unless device is given).
	public static string Start(string scene, string device = null)
	{
		Engine.Reset();
		foreach (string f in new[] { "gSceneList", "CurScene" }) typeof(SceneGlobal).GetField(f, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).SetValue(null, null);
		typeof(BillingEntity).GetField("gInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		GameGrade.isNewRecode = false;
		GameGrade.coinNum = 0;
		Scene6CreateCoin.isClickable = true;
		AndroidJavaObject.gCalls.Clear();
		Application.persistentDataPath = device ?? Path.Combine(Path.GetTempPath(), "jnyx-" + Guid.NewGuid().ToString("N"));
		if (device == null && scene != "Logo") File.Copy(Path.Combine(Application.dataPath, "assets/JNYX.db"), Application.persistentDataPath + "/JNYX.db");
		Scenes.Register();
		Application.LoadLevel(scene);
		return Application.persistentDataPath;
	}

	// Opens stages on the device copy, as the README tells for a try.
	public static void Open(params int[] stages)
	{
		foreach (int s in stages) DbData.SetDbType(s, "open");
	}

	// Makes stage index (1 to 12) the current stage, as the main page does.
	public static SceneEntity Choose(int index)
	{
		SceneGlobal.CurScene = SceneGlobal.GetSceneByIndex(index - 1);
		return SceneGlobal.CurScene;
	}

	public static void Do(string commands)
	{
		foreach (string line in commands.Split('\n')) Host.Command(line);
	}

	public static GameObject Find(string name) { return Host.Find(name); }
	public static string Text(string name) { return Find(name).GetComponent<UILabel>().text; }
	public static string Sprite(string name) { return Find(name).GetComponent<UISprite>().spriteName; }
}
