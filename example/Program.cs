// The host's part of the game: it builds the scenes (Scenes.cs) and delivers what the touch
// screen and NGUI would, read as commands from standard input, one a line (README.md).
using System;
using System.Text;
using UnityEngine;

public static class Host
{
	public static void Main(string[] args)
	{
		// Register fills Engine.gScenes and Resources.gProvider, so it runs before the first scene
		// is loaded.
		Scenes.Register();
		// With no argument the run opens the "Logo" scene; otherwise the first argument names the
		// scene.
		Application.LoadLevel(args.Length > 0 ? args[0] : "Logo");
		// Commands are read one per line until standard input ends, when ReadLine returns null.
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	public static void Command(string line)
	{
		// Repeated spaces yield no empty words, so "click   Stage1" splits into ["click",
		// "Stage1"]; a blank line yields no words and is skipped without an echo.
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		Console.WriteLine("> " + line.Trim());
		switch (w[0])
		{
			// The invariant culture makes "0.5" parse as half a second whatever the machine's
			// locale.
			case "wait": Engine.Run(float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture)); break;
			// Click sends OnClick unless a third word names another message; the null value makes
			// Touch pass the object itself as the argument.
			case "click": Touch(w[1], w.Length > 2 ? w[2] : "OnClick", null); break;
			// Press and release both send OnPress, with true and false as the argument.
			case "press": Touch(w[1], "OnPress", true); break;
			case "release": Touch(w[1], "OnPress", false); break;
			case "tap": Engine.Tap(float.Parse(w[1]), float.Parse(w[2])); break;
			case "load": Application.LoadLevel(w[1]); break;
			case "show": Console.Write(Show()); break;
			default: Console.WriteLine("unknown command: " + w[0]); break;
		}
	}

	// An active object by name, or the copy Instantiate made of it.
	public static GameObject Find(string name)
	{
		// The exact name is tried first, so an active "X" is chosen over an active "X(Clone)".
		return GameObject.Find(name) ?? GameObject.Find(name + "(Clone)");
	}

	static void Touch(string name, string message, object value)
	{
		// A UIButton blocks the touch when its component or its isEnabled flag is off; a
		// UIImageButton blocks it only by isEnabled.
		GameObject go = Find(name);
		UIButton button = go == null ? null : go.GetComponent<UIButton>();
		UIImageButton image = go == null ? null : go.GetComponent<UIImageButton>();
		if (go == null) Console.WriteLine("no active object " + name);
		else if ((button != null && !(button.enabled && button.isEnabled)) || (image != null && !image.isEnabled)) Console.WriteLine(name + " is disabled");
		else go.SendMessage(message, value ?? go);
	}

	static string Where(GameObject go)
	{
		Vector3 p = go.transform.position;
		// Only world x and y are tested, so an object at (0, 0, 5) still prints no position.
		return p.x == 0 && p.y == 0 ? string.Empty : " at " + p;
	}

	// Each active object that shows something, in scene order.
	public static string Show()
	{
		StringBuilder s = new StringBuilder("scene " + Application.loadedLevelName + "\n");
		foreach (GameObject go in Engine.Objects)
		{
			// Inactive objects are skipped; an object with several shown components prints one
			// line per component.
			if (!go.activeInHierarchy) continue;
			UILabel label = go.GetComponent<UILabel>();
			TextMesh mesh = go.GetComponent<TextMesh>();
			UISprite sprite = go.GetComponent<UISprite>();
			tk2dSprite tk = go.GetComponent<tk2dSprite>();
			UISlider slider = go.GetComponent<UISlider>();
			tk2dUIProgressBar bar = go.GetComponent<tk2dUIProgressBar>();
			if (label != null) s.AppendLine("  " + go.name + ": \"" + label.text + "\"");
			if (mesh != null) s.AppendLine("  " + go.name + ": \"" + mesh.text + "\"");
			if (sprite != null) s.AppendLine("  " + go.name + ": sprite " + sprite.spriteName + Where(go));
			if (tk != null) s.AppendLine("  " + go.name + ": sprite " + tk.spriteName);
			if (slider != null) s.AppendLine("  " + go.name + ": slider " + slider.value.ToString("0.00"));
			if (bar != null) s.AppendLine("  " + go.name + ": bar " + bar.Value.ToString("0.000"));
		}
		return s.ToString();
	}
}
