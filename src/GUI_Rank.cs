/*
 * Shows a leaderboard from the Facebook scores API. On start it requests scores only when logged
 * in, stores the raw response in PlayerPrefs under LastRank, parses it into ScoreTuple entries,
 * sorts them by points from highest down and instantiates two text labels per row. Each frame it
 * polls the menu and invite buttons through GameMaster. The invite flow sends an app request, and
 * its callback logs the recipient list.
 */
using UnityEngine;
using Facebook.MiniJSON;
using System.Collections.Generic;
using System.Linq;

public struct ScoreTuple
{
	public string Name;
	public int Points;

	public ScoreTuple(string N, int PT)
	{
		Name = N;
		Points = PT;
	}
}

public class GUI_Rank : MonoBehaviour
{
	public GameObject Bt_Menu;
	public GameObject Bt_Invite;
	public GameObject TextModel;
	public GameObject RankTable;
	public GameObject Off;

	/// <summary>
	/// Filled only by DecodeScores; OrderRank and DrawRank assume it is already non-null.
	/// </summary>
	private List<ScoreTuple> RankList;

	// Use this for initialization
	void Start ()
	{
		Bt_Invite.SetActive (FB.IsLoggedIn);
		Off.SetActive (!FB.IsLoggedIn);

		if (FB.IsLoggedIn)
			FB.API (FB.AppId + "/scores", Facebook.HttpMethod.GET, ReceiveScores);
	}

	// Update is called once per frame
	void Update ()
	{
		if (GameMaster.Get.Button (Bt_Menu.collider2D)) {
			Application.LoadLevel (1);
		}

		if (GameMaster.Get.Button (Bt_Invite.collider2D)) {
			InviteFriends ();
		}
	}

	void ReceiveScores (FBResult result)
	{
		// An error shows a three-second message, and an empty body with no error does nothing.
		if (!string.IsNullOrEmpty (result.Error)) {
			Message.Get.ShowMessage ("You are not logged.", 3f);
		} else if (!string.IsNullOrEmpty (result.Text)) {
			PlayerPrefs.SetString ("LastRank", result.Text);
			DecodeScores (result.Text);
		}
	}

	void InviteFriends ()
	{
		FB.AppRequest (
			"Come and Play Swing Ninja!",
			null,
			null,
			null, null, string.Empty,
			"Invite friends to Play", InviteFriendsCallback
			);
	}

	void OrderRank ()
	{
		// OrderByDescending is stable, so players with equal points keep the order the response
		// gave them.
		RankList = RankList.OrderByDescending (s => s.Points).ToList ();
	}

	void DrawRank ()
	{
		for (int I=0; I<RankList.Count; I++) {
			GameObject Label = Instantiate (TextModel) as GameObject;
			Label.transform.parent = RankTable.transform;
			// Rows step down one world unit each: row 0 sits at the table origin, and its score
			// label sits 10 units to the right.
			Label.transform.position = RankTable.transform.position + new Vector3 (0, -I, 0);
			TextMesh LabelText = Label.GetComponent<TextMesh> ();
			LabelText.text = (I + 1).ToString () + ". " + RankList [I].Name;

			GameObject SubLabel = Instantiate (TextModel) as GameObject;
			SubLabel.transform.parent = RankTable.transform;
			SubLabel.transform.position = RankTable.transform.position + new Vector3 (10, -I, 0);
			TextMesh SubLabelText = SubLabel.GetComponent<TextMesh> ();
			SubLabelText.text = RankList [I].Points.ToString ();
		}
	}

	void DecodeScores (string ScoreResponse)
	{
		RankList = new List<ScoreTuple> ();

		var Dict = Json.Deserialize (ScoreResponse) as Dictionary<string, object>;

		// The response must hold a data list whose entries carry user.name and a numeric score; a
		// missing key, wrong type or non-numeric score throws.
		List<object> Dataset = (List<object>)Dict ["data"];
	
		foreach (object I in Dataset) {
			Dictionary<string, object> Entry = (Dictionary<string,object>)I;
			
			Dictionary<string, object> User = (Dictionary<string, object>)Entry ["user"];
		
			RankList.Add (new ScoreTuple (User ["name"].ToString (), int.Parse (Entry ["score"].ToString ())));
		}

		OrderRank ();
		DrawRank ();

	}
	
	void DecodeInvite (string InviteResponse)
	{
		var Dict = Json.Deserialize (InviteResponse) as Dictionary<string, object>;
		object ListData;
		// TryGetValue leaves ListData null when the response has no "to" key.
		Dict.TryGetValue ("to", out ListData);
		Debug.Log (ListData.ToString ());

		List<object> List = ListData as List<object>;
		
		foreach (object I in List) {	
			Debug.Log (I.ToString ());
		}

	}

	void InviteFriendsCallback (FBResult result)
	{
		DecodeInvite (result.Text);
	}
}
