using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts a level as the example does, from a clean save, and clicks as a player would.</summary>
static class Game
{
	public static StringWriter Output;

	public static void Start (int level, string graph = null, int gold = 0)
	{
		Engine.BuildScene = Scenes.Build;
		Engine.HasQuit = false;
		PlayerPrefs.DeleteAll ();
		if (gold > 0)
			PlayerPrefs.SetInt ("Gold", gold);
		FB.GraphFolder = graph;
		UnityEngine.Random.InitState (1);
		Item.ItemList.ForEach (i => i.Quantidade = 0);
		Scenes.Level = 1;
		Console.SetOut (Output = new StringWriter ());
		Engine.Load (level);
		Engine.Frame ();
	}

	public static GameObject Find (string name) { return Engine.Scene.FirstOrDefault (o => o.name == name); }
	public static string Text (string name) { return Find (name).GetComponent<TextMesh> ().text; }
	public static List<GameObject> Tiles () { return Engine.Scene.Where (o => o.GetComponent<ItemShop> () != null).ToList (); }

	public static void Click (GameObject o)
	{
		Engine.Click (o.transform.position);
		Engine.Frame ();
	}

	public static void Click (string name) { Click (Find (name)); }
}
