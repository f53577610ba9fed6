// Starts the game without Unity: builds each level it loads and runs frames, one a word (see the README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		Engine.BuildScene = Scenes.Build;
		int i = 0;
		for (; i + 1 < args.Length && args [i].StartsWith ("--"); i += 2) {
			if (args [i] == "--gold")
				PlayerPrefs.SetInt ("Gold", int.Parse (args [i + 1]));
			else if (args [i] == "--graph")
				FB.GraphFolder = args [i + 1];
			else if (args [i] == "--level")
				Scenes.Level = int.Parse (args [i + 1]);
		}
		Engine.Load (1);
		Engine.Frame ();
		Show ();
		for (; i < args.Length && !Engine.HasQuit; i++) {
			Console.WriteLine ("> " + args [i]);
			int level = Application.loadedLevel;
			Do (args [i]);
			if (Application.loadedLevel != level)
				Engine.Frame ();
			Show ();
		}
	}

	static void Do (string word)
	{
		if (float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			Engine.Run (seconds);
			return;
		}
		string[] parts = word.Split ('@');
		float[] xy = parts.Length > 1 ? parts [1].Split (',').Select (n => float.Parse (n, CultureInfo.InvariantCulture)).ToArray () : null;
		Vector3? at = xy == null ? (Vector3?)null : new Vector3 (xy [0], xy [1], 0);
		string name = parts [0];
		Type enemy = typeof (Enemy).Assembly.GetType (name);
		ItemShop tile = Engine.Scene.Select (o => o.GetComponent<ItemShop> ()).FirstOrDefault (t => t != null && t.ItemReference.Nome == name);
		GameObject button = Engine.Scene.FirstOrDefault (o => o.name == name);
		if (name == "Left" || name == "Right")
			Engine.Release (name == "Left" ? KeyCode.LeftArrow : KeyCode.RightArrow);
		else if (name == "TiltLeft" || name == "TiltRight")
			Engine.Tilt (new Vector3 (name == "TiltLeft" ? -1 : 1, 0, 0));
		else if (Application.loadedLevel == 2 && name == "Shot")
			Scenes.Shot (at);
		else if (Application.loadedLevel == 2 && enemy != null && enemy.IsSubclassOf (typeof (Enemy)) && !enemy.IsAbstract)
			Scenes.Spawn (enemy, at ?? new Vector3 (Engine.View.x / 2, 0, 0));
		else if (tile != null || button != null)
			Engine.Click ((tile != null ? tile.gameObject : button).transform.position);
		else {
			Console.WriteLine ("Unknown word: " + word);
			return;
		}
		Engine.Frame ();
	}

	static void Show ()
	{
		Console.WriteLine ("Level " + Application.loadedLevel + ": " + Scenes.Names [Application.loadedLevel]);
		if (Application.loadedLevel == 2)
			Console.WriteLine ($"Player life {Player.Get.Life}, mana {Player.Get.Mana}, confused {Player.Get.Confusion}, poisoned {Player.Get.Poison}");
		Console.WriteLine ("Gold saved: " + PlayerPrefs.GetInt ("Gold"));
		foreach (GameObject o in Engine.Scene) {
			Vector3 p = o.transform.position;
			TextMesh text = o.GetComponent<TextMesh> ();
			ItemShop tile = o.GetComponent<ItemShop> ();
			Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "  {0} ({1:0.##}, {2:0.##}){3}{4}{5}", o.name, p.x, p.y,
				o.activeSelf ? "" : " hidden", text == null ? "" : " \"" + text.text + "\"", tile == null ? "" : " " + tile.ItemReference.Nome));
		}
	}
}
