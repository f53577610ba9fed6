// Stand-in for the Facebook SDK and its Graph API servers, a sign-in service that is not rebuilt: no network,
// no login dialog. The host logs in by naming a folder of Graph answers: GraphFolder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Facebook
{
	public enum HttpMethod { GET }

	public delegate void FacebookDelegate (FBResult result);
}

public class FBResult
{
	public string Error;
	public string Text;
}

public static class FB
{
	/// <summary>The folder that answers the Graph API, "query.json" a query; null while not logged in.</summary>
	public static string GraphFolder;
	public static string AppId = "0";
	static int requests;

	public static bool IsLoggedIn { get { return GraphFolder != null; } }

	public static void API (string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback)
	{
		string file = Path.Combine (GraphFolder, query + ".json");
		callback (File.Exists (file) ? new FBResult { Text = File.ReadAllText (file) } : new FBResult { Error = "No answer for " + query, Text = "" });
	}

	/// <summary>Answers as the request dialog would: the request's id and, under "to", the recipients given.</summary>
	public static void AppRequest (string message, string[] to, List<object> filters, string[] excludeIds, int? maxRecipients, string data, string title, Facebook.FacebookDelegate callback)
	{
		callback (new FBResult { Text = JsonSerializer.Serialize (new { request = (++requests).ToString (), to = to ?? new string[0] }) });
	}
}

namespace Facebook.MiniJSON
{
	public static class Json
	{
		/// <summary>Objects as Dictionary&lt;string, object&gt;, arrays as List&lt;object&gt;, numbers as long or double.</summary>
		public static object Deserialize (string json)
		{
			return string.IsNullOrEmpty (json) ? null : Value (JsonDocument.Parse (json).RootElement);
		}

		static object Value (JsonElement e)
		{
			switch (e.ValueKind) {
			case JsonValueKind.Object: return e.EnumerateObject ().ToDictionary (p => p.Name, p => Value (p.Value));
			case JsonValueKind.Array: return e.EnumerateArray ().Select (Value).ToList ();
			case JsonValueKind.String: return e.GetString ();
			case JsonValueKind.Number: return e.TryGetInt64 (out long l) ? (object)l : e.GetDouble ();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
			}
		}
	}
}
