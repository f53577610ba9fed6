/*
 * Each frame, polls five button colliders through GameMaster.Get.Button and loads a scene by build
 * index, or quits for the exit button.
 */
using UnityEngine;

public class GUI_Menu : MonoBehaviour
{
	public GameObject Bt_Play;
	public GameObject Bt_Shop;
	public GameObject Bt_Info;
	public GameObject Bt_Rank;
	public GameObject Bt_Exit;
	
	void Update()
	{
		// Checks are separate ifs, so several can fire in one frame; every button field must be
		// assigned.
		if(GameMaster.Get.Button(Bt_Play.collider2D))
		{
			Application.LoadLevel(2);
		}	
		if(GameMaster.Get.Button(Bt_Shop.collider2D))
		{
			Application.LoadLevel(4);
		}	
		if(GameMaster.Get.Button(Bt_Info.collider2D))
		{
			Application.LoadLevel(5);
		}	
		if(GameMaster.Get.Button(Bt_Rank.collider2D))
		{
			Application.LoadLevel(6);
		}	
		if(GameMaster.Get.Button(Bt_Exit.collider2D))
		{
			Application.Quit();
		}
	}		
}
