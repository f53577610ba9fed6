// The engine's part that Unity's scene files hold: each level's objects, as the game's scenes would hold them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static readonly string[] Names = { "", "Menu", "Game", "", "Store", "Info", "Rank" };
	/// <summary>The level of the enemies spawned.</summary>
	public static int Level = 1;

	public static void Build (int level)
	{
		new GameObject ("GameMaster").AddComponent<GameMaster> ();
		if (level == 1) {
			GUI_Menu menu = new GameObject ("Menu").AddComponent<GUI_Menu> ();
			menu.Bt_Play = Box ("Bt_Play", -4, 0);
			menu.Bt_Shop = Box ("Bt_Shop", -2, 0);
			menu.Bt_Info = Box ("Bt_Info", 0, 0);
			menu.Bt_Rank = Box ("Bt_Rank", 2, 0);
			menu.Bt_Exit = Box ("Bt_Exit", 4, 0);
		} else if (level == 2) {
			Box ("Player", 0, 0).AddComponent<Player> ().gameObject.tag = "Player";
			new GameObject ("Droper").AddComponent<Droper> ();
			Box ("Wall_Left", -8, 0, 1, 10);
			Box ("Wall_Rigth", 8, 0, 1, 10);
			Box ("Wall_Top", 0, 5, 16, 1);
			Box ("Wall_Down", 0, -5, 16, 1);
		} else if (level == 4) {
			GUI_Store store = new GameObject ("Store").AddComponent<GUI_Store> ();
			store.Bt_Menu = Box ("Bt_Menu", -6, -4);
			store.Bt_Buy = Box ("Bt_Buy", -2, -4);
			store.Bt_Sell = Box ("Bt_Sell", 2, -4);
			store.PrefItemShop = ((Component)Resources.Load ("PrefItemShop", typeof (ItemShop))).gameObject;
			store.PrefItemShop.AddComponent<SpriteRenderer> ();
			store.ScrollView = Place (new GameObject ("ScrollView"), -6, 2);
			store.ListaDeItens = new List<GameObject> ();
			store.ItemName = Text ("ItemName", -6, -1);
			store.ItemPrice = Text ("ItemPrice", -2, -1);
			store.ItemMana = Text ("ItemMana", 2, -1);
			store.ItemNumber = Text ("ItemNumber", 6, -1);
			store.LabelGold = Text ("LabelGold", 6, 4);
			GameObject sound = new GameObject ("SoundMaster");
			sound.AddComponent<AudioSource> ();
			sound.AddComponent<SoundMaster> ().Coin_Sound = new AudioClip { name = "Coin" };
		} else if (level == 6) {
			GUI_Rank rank = new GameObject ("Rank").AddComponent<GUI_Rank> ();
			rank.Bt_Menu = Box ("Bt_Menu", -6, -4);
			rank.Bt_Invite = Box ("Bt_Invite", 6, -4);
			rank.TextModel = ((Component)Resources.Load ("TextModel", typeof (TextMesh))).gameObject;
			rank.RankTable = Place (new GameObject ("RankTable"), -6, 3);
			rank.Off = Text ("Off", 0, 0).gameObject;
			rank.Off.GetComponent<TextMesh> ().text = "Offline";
			Text ("Message", 0, -2).gameObject.AddComponent<Message> ();
		}
	}

	/// <summary>Puts an enemy in the game, heading and facing toward the player, as the game's spawner does.</summary>
	public static Enemy Spawn (Type type, Vector3 at)
	{
		GameObject o = Box (type.Name, at.x, at.y);
		Enemy enemy = (Enemy)o.AddComponent (type);
		Vector3 heading = (Player.Get.transform.position - at).normalized;
		o.transform.eulerAngles = new Vector3 (0, 0, (float)(Math.Atan2 (-heading.y, -heading.x) * 180 / Math.PI));
		typeof (Enemy).GetField ("Direction", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (enemy, (Vector2)heading);
		enemy.SetLevel (Level);
		return enemy;
	}

	/// <summary>One of the player's shots, on the enemy nearest the player or where given.</summary>
	public static GameObject Shot (Vector3? at)
	{
		GameObject target = Engine.Scene.Where (o => o.GetComponent<Enemy> () != null)
			.OrderBy (o => { Vector3 d = o.transform.position - Player.Get.transform.position; return d.x * d.x + d.y * d.y; }).FirstOrDefault ();
		Vector3 p = at ?? target?.transform.position ?? new Vector3 ();
		GameObject shot = Box ("Shot", p.x, p.y);
		shot.tag = "Shot";
		return shot;
	}

	static GameObject Place (GameObject o, float x, float y)
	{
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}

	static GameObject Box (string name, float x, float y, float width = 1, float height = 1)
	{
		GameObject o = Place (new GameObject (name), x, y);
		o.AddComponent<BoxCollider2D> ().size = new Vector2 (width, height);
		return o;
	}

	static TextMesh Text (string name, float x, float y)
	{
		return Place (new GameObject (name), x, y).AddComponent<TextMesh> ();
	}
}
