/*
 * These tests drive the ranking screen, level 6, through Game.Start, optionally pointing it at a
 * temporary Graph folder that answers the scores query. They check which buttons and notices show,
 * the rows drawn, the "LastRank" preference, the timing of the message, and what clicks write or
 * load.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RankTests
{
	/// <summary>A Graph folder for the Facebook stand-in, answering the scores query with the text given.</summary>
	static string Graph (string scores)
	{
		string dir = Directory.CreateTempSubdirectory ().FullName;
		// With null no scores.json is written, and the screen shows the not-logged error.
		if (scores != null)
			File.WriteAllText (Path.Combine (Directory.CreateDirectory (Path.Combine (dir, FB.AppId)).FullName, "scores.json"), scores);
		return dir;
	}

	[Fact]
	public void Logged_in_the_table_draws_the_scores_highest_first ()
	{
		string scores = "{\"data\":[{\"user\":{\"name\":\"Ana\"},\"score\":120},{\"user\":{\"name\":\"Bruno\"},\"score\":340}]}";
		Game.Start (6, Graph (scores));
		Assert.True (Game.Find ("Bt_Invite").activeSelf);
		Assert.False (Game.Find ("Off").activeSelf);
		Assert.Equal (scores, PlayerPrefs.GetString ("LastRank"));
		var rows = Engine.Scene.Where (o => o.name == "TextModel(Clone)").Select (o => (o.GetComponent<TextMesh> ().text, o.transform.position.x, o.transform.position.y));
		// Rows are sorted by score, so Bruno's 340 comes first at y 3 and Ana at y 2. Names sit at
		// x -6 and scores at x 4.
		Assert.Equal (new[] { ("1. Bruno", -6f, 3f), ("340", 4f, 3f), ("2. Ana", -6f, 2f), ("120", 4f, 2f) }, rows);
	}

	[Fact]
	public void An_error_shows_not_logged_for_3_seconds_and_an_empty_answer_draws_nothing ()
	{
		Game.Start (6, Graph (null));
		Assert.Equal ("You are not logged.", Game.Text ("Message"));
		Engine.Run (2.9f);
		Assert.Equal ("You are not logged.", Game.Text ("Message"));
		// After 2.9 plus 0.2 seconds the message is gone, so it lasts about 3 seconds.
		Engine.Run (0.2f);
		Assert.Equal ("", Game.Text ("Message"));
		Assert.Null (Game.Find ("TextModel(Clone)"));
		// An empty file stores an empty "LastRank" and draws no rows or message.
		Game.Start (6, Graph (""));
		Assert.Equal ("", Game.Text ("Message"));
		Assert.Equal ("", PlayerPrefs.GetString ("LastRank"));
		Assert.Null (Game.Find ("TextModel(Clone)"));
	}

	[Fact]
	public void Offline_the_notice_shows_and_the_hidden_invite_does_nothing ()
	{
		Game.Start (6);
		Assert.True (Game.Find ("Off").activeSelf);
		Assert.False (Game.Find ("Bt_Invite").activeSelf);
		Game.Click ("Bt_Invite");
		Assert.Equal ("", Game.Output.ToString ());
	}

	[Fact]
	public void Invite_logs_the_answers_recipients_and_Menu_goes_back ()
	{
		Game.Start (6, Graph (null));
		Game.Click ("Bt_Invite");
		// The logged recipients appear as the list's type name.
		Assert.Contains ("System.Collections.Generic.List`1[System.Object]", Game.Output.ToString ());
		Game.Click ("Bt_Menu");
		Assert.Equal (1, Application.loadedLevel);
	}
}
