using UnityEngine;
using System.Collections.Generic;

public class Item {

	public string Nome;
	public int Price;
	public float CustoMana;
	public int Quantidade;
	public Sprite ImageShop = new Sprite ();

	// The store's catalogue.
	public static List<Item> ItemList = new List<Item> {
		new Item { Nome = "Shuriken", Price = 10, CustoMana = 5 },
		new Item { Nome = "Bomb", Price = 24, CustoMana = 15 }
	};
}
