/*
 * Store screen that lays out one tile per entry of Item.ItemList in a horizontal scroll view,
 * shows the details of the selected item and lets the player buy or sell it against a Gold balance
 * kept in PlayerPrefs. Each frame it moves the view from arrow keys or device tilt, then polls the
 * tiles and buttons through GameMaster.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUI_Store : MonoBehaviour {

	public GameObject Bt_Menu;
	public GameObject Bt_Buy;
	public GameObject Bt_Sell;
	public GameObject PrefItemShop;
	public GameObject ScrollView;
	public List<GameObject> ListaDeItens;
	public TextMesh ItemName;
	public TextMesh ItemPrice;
	public TextMesh ItemMana;
	public TextMesh ItemNumber;
	public TextMesh LabelGold;
	
	private Item selectedItem = null;

	private int Gold;
	

	// Use this for initialization
	void Start () {
		Gold =  PlayerPrefs.GetInt ("Gold");
		LabelGold.text = Gold.ToString ();
		DrawScroolView ();
		// Item.ItemList must not be empty, because its first entry starts out selected.
		selectedItem = Item.ItemList [0];
		UpdateItemData (selectedItem);
	}

	void DrawScroolView ()
	{
		for (int I=0; I<Item.ItemList.Count; I++) {
			
			GameObject Tile = Instantiate (PrefItemShop) as GameObject;
			Tile.transform.parent = ScrollView.transform;
			ItemShop Shop = Tile.GetComponent<ItemShop> ();
			
			Shop.SetItem (Item.ItemList [I]);
			Shop.SetImage (Shop.ItemReference.ImageShop);
			Shop.SetSelection (false);
			
			ListaDeItens.Add (Tile);
			
			// Tiles are spaced by their own width plus 0.3, so with a width of 2 the tile at index
			// 3 sits 6.9 units right of the view origin.
			Tile.transform.position = ScrollView.transform.position + new Vector3 (I* (Shop.GetSize ().x + 0.3f), 0, 0);
			
			
		}

	}

	// Update is called once per frame
	void Update () {
		Keys ();
		Swipe ();
		foreach (GameObject I in ListaDeItens) {
			if (GameMaster.Get.Button (I.collider2D)) {	
				UpdateItemData (I.GetComponent<ItemShop>().ItemReference);
			}
		}

		if (GameMaster.Get.Button (Bt_Menu.collider2D)) {
			Application.LoadLevel(1);
		}
		if (GameMaster.Get.Button (Bt_Buy.collider2D)) {
			Buy(selectedItem);
		}
		if (GameMaster.Get.Button (Bt_Sell.collider2D)) {
			Sell(selectedItem);
		}


	}

	void MoveScrollView (float x)
	{
		ScrollView.transform.position = new Vector3 (ScrollView.transform.position.x + x, ScrollView.transform.position.y, 0);
	}

	void Keys ()
	{
		if (Input.GetKeyUp (KeyCode.LeftArrow))
			MoveScrollView (-1);
		else if (Input.GetKeyUp (KeyCode.RightArrow))
			MoveScrollView (1);
	
	}

	void Swipe ()
	{
		// A tilt beyond 0.2 either way scrolls 0.2 units per frame, so the scroll speed depends on
		// the frame rate.
		if (Input.acceleration.x > 0.2f)
			MoveScrollView (0.2f);
		else
		if (Input.acceleration.x < -0.2f)
			MoveScrollView (-0.2f);
	
	}

	void UpdateItemData (Item x)
	{
		selectedItem = x;
		ItemName.text = "Item: " + selectedItem.Nome;
		ItemPrice.text = "Price: " + selectedItem.Price.ToString ();
		ItemMana.text = "Mana: " + selectedItem.CustoMana.ToString ();
		ItemNumber.text = "Number: " + selectedItem.Quantidade.ToString ();
	}

	#region Funcoes da loja

	public void Buy (Item I)
	{
		// Buying needs Gold of at least the price, and the new balance is written to PlayerPrefs
		// at once.
		if (Gold >= I.Price) {
			SoundMaster.SM.Play(SoundMaster.SM.Coin_Sound);
			Gold -= I.Price;
			LabelGold.text = Gold.ToString();
			PlayerPrefs.SetInt ("Gold", Gold);
			I.Quantidade ++;
			UpdateItemData(I);
		}
	}

	public void Sell (Item I)
	{
		if (I.Quantidade > 0) {
			SoundMaster.SM.Play(SoundMaster.SM.Coin_Sound);
			// Selling refunds a fifth of the price, rounded, so a price of 12 gives 2.4, which
			// rounds to 2 Gold.
			Gold += Mathf.RoundToInt (I.Price / 5f);
			LabelGold.text = Gold.ToString ();
			PlayerPrefs.SetInt ("Gold", Gold);
			I.Quantidade --;
			UpdateItemData(selectedItem);
		}
	}

	#endregion


}
