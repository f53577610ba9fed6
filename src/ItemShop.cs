using UnityEngine;

// The store's tile for one item.
public class ItemShop : MonoBehaviour {

	public Item ItemReference;
	public bool Selected;

	public void SetItem (Item x)
	{
		ItemReference = x;
	}

	public void SetImage (Sprite x)
	{
		GetComponent<SpriteRenderer> ().sprite = x;
	}

	public void SetSelection (bool x)
	{
		Selected = x;
	}

	public Vector2 GetSize ()
	{
		return GetComponent<BoxCollider2D> ().size;
	}
}
