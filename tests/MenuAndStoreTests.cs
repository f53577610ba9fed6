using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuAndStoreTests
{
	[Fact]
	public void Menu_buttons_open_their_levels_and_Exit_quits ()
	{
		foreach (var (button, level) in new[] { ("Bt_Play", 2), ("Bt_Shop", 4), ("Bt_Info", 5), ("Bt_Rank", 6) }) {
			Game.Start (1);
			Game.Click (button);
			Assert.Equal (level, Application.loadedLevel);
		}
		Game.Start (1);
		Engine.Click (new Vector3 (-3, 0, 0));
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (Engine.HasQuit);
		Game.Click ("Bt_Exit");
		Assert.True (Engine.HasQuit);
	}

	[Fact]
	public void Store_lays_out_the_catalogue_and_shows_the_clicked_item ()
	{
		Game.Start (4);
		Assert.Equal ("0", Game.Text ("LabelGold"));
		Assert.Equal (Item.ItemList, Game.Tiles ().Select (t => t.GetComponent<ItemShop> ().ItemReference));
		Assert.Equal (-6, Game.Tiles () [0].transform.position.x, 3);
		Assert.Equal (-4.7, Game.Tiles () [1].transform.position.x, 3);
		Assert.Equal ("Item: Shuriken", Game.Text ("ItemName"));
		Game.Click (Game.Tiles () [1]);
		Assert.Equal (new[] { "Item: Bomb", "Price: 24", "Mana: 15", "Number: 0" }, new[] { "ItemName", "ItemPrice", "ItemMana", "ItemNumber" }.Select (Game.Text));
		Game.Click ("Bt_Menu");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void Buying_spends_the_price_and_selling_returns_a_fifth ()
	{
		Game.Start (4, gold: 24);
		Game.Click (Game.Tiles () [1]);
		Game.Click ("Bt_Buy");
		Assert.Equal (0, PlayerPrefs.GetInt ("Gold"));
		Assert.Equal (1, Item.ItemList [1].Quantidade);
		Game.Click ("Bt_Sell");
		Assert.Equal (5, PlayerPrefs.GetInt ("Gold"));
		Assert.Equal ("5", Game.Text ("LabelGold"));
		Assert.Equal ("Number: 0", Game.Text ("ItemNumber"));
		Assert.Equal (2, Regex.Matches (Game.Output.ToString (), "Sound: Coin").Count);
	}

	[Fact]
	public void Buying_without_the_gold_or_selling_none_changes_nothing ()
	{
		Game.Start (4, gold: 9);
		Game.Click ("Bt_Buy");
		Game.Click ("Bt_Sell");
		Assert.Equal (9, PlayerPrefs.GetInt ("Gold"));
		Assert.Equal ("9", Game.Text ("LabelGold"));
		Assert.Equal (0, Item.ItemList [0].Quantidade);
		Assert.Equal ("", Game.Output.ToString ());
	}

	[Fact]
	public void Arrow_keys_and_tilt_scroll_the_items ()
	{
		Game.Start (4);
		Transform tile = Game.Tiles () [0].transform;
		var steps = new (Action input, float x)[] {
			(() => Engine.Release (KeyCode.LeftArrow), -7), (() => Engine.Release (KeyCode.RightArrow), -6),
			(() => Engine.Tilt (new Vector3 (0.5f, 0, 0)), -5.8f), (() => Engine.Tilt (new Vector3 (-0.5f, 0, 0)), -6),
			(() => Engine.Tilt (new Vector3 (0.1f, 0, 0)), -6) };
		foreach (var step in steps) {
			step.input ();
			Engine.Frame ();
			Assert.Equal (step.x, tile.position.x, 3);
		}
	}
}
