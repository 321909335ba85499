// Stand-in for the game's account server: HTTP on http://127.0.0.1:<port>/ (port = first argument).
// A POSTed form (application/x-www-form-urlencoded) names its job in the field "contents":
// create_newaccount, login, game_info, load, save. Replies are JSON objects with the fields that
// LoginInfo or SaveData read. Accounts live in memory, and in the JSON file named by the second
// argument when one is given, so a restart keeps them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;

namespace GameServer
{
	public class Account
	{
		public int acc_no;
		public string acc_id;
		public string acc_pw;
		public long created;
		// The progress fields as posted (name -> text); null until game_info or save stores some.
		public Dictionary<string, string> progress;
	}

	public class Server
	{
		static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
		static readonly Regex JsonNumber = new Regex (@"^-?(0|[1-9][0-9]*)(\.[0-9]+)?([eE][+-]?[0-9]+)?$");
		// Fields that name the request or the account, not progress.
		static readonly HashSet<string> NotProgress = new HashSet<string> { "contents", "acc_no", "acc_id", "id", "pw" };

		readonly List<Account> accounts = new List<Account> ();
		readonly string file;
		HttpListener listener;
		Thread thread;

		public Server (string file)
		{
			this.file = file;
			if (file != null && File.Exists (file))
				accounts = JsonSerializer.Deserialize<List<Account>> (File.ReadAllText (file), JsonOptions);
		}

		public void Start (int port)
		{
			listener = new HttpListener ();
			listener.Prefixes.Add ("http://127.0.0.1:" + port + "/");
			listener.Start ();
			thread = new Thread (Loop) { IsBackground = true };
			thread.Start ();
		}

		public void Stop ()
		{
			listener.Close ();
			thread.Join ();
		}

		void Loop ()
		{
			while (true) {
				HttpListenerContext context;
				try { context = listener.GetContext (); }
				catch (Exception) { return; } // the listener was closed
				int status = 200;
				string json;
				try {
					string body = new StreamReader (context.Request.InputStream, Encoding.UTF8).ReadToEnd ();
					json = Handle (ParseForm (body), ref status);
				} catch (Exception e) {
					status = 500;
					json = Message (e.Message);
				}
				Console.WriteLine ("[GameServer] " + status + " " + json.Substring (0, Math.Min (json.Length, 160)));
				byte[] bytes = Encoding.UTF8.GetBytes (json);
				context.Response.StatusCode = status;
				context.Response.KeepAlive = false; // an idle kept-alive connection is closed under a client that reuses it
				context.Response.ContentType = "application/json; charset=utf-8";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write (bytes, 0, bytes.Length);
				context.Response.Close ();
			}
		}

		public static Dictionary<string, string> ParseForm (string body)
		{
			Dictionary<string, string> form = new Dictionary<string, string> ();
			foreach (string pair in body.Split ('&', StringSplitOptions.RemoveEmptyEntries)) {
				int eq = pair.IndexOf ('=');
				string name = eq < 0 ? pair : pair.Substring (0, eq);
				string value = eq < 0 ? "" : pair.Substring (eq + 1);
				form [WebUtility.UrlDecode (name)] = WebUtility.UrlDecode (value);
			}
			return form;
		}

		string Handle (Dictionary<string, string> form, ref int status)
		{
			string contents = form.GetValueOrDefault ("contents");
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds ();
			if (contents == "create_newaccount" || contents == "login") {
				string id = form.GetValueOrDefault ("id"), pw = form.GetValueOrDefault ("pw");
				if (string.IsNullOrEmpty (id) || string.IsNullOrEmpty (pw)) {
					status = 400;
					return Message ("id and pw are required");
				}
				Account account = accounts.Find (a => a.acc_id == id);
				if (contents == "create_newaccount") {
					if (account != null) // the client logs in next whatever this says
						return LoginReply ("account already exists", account.created, account, account.acc_pw == pw ? 1 : 0);
					account = new Account { acc_no = accounts.Count + 1, acc_id = id, acc_pw = pw, created = now };
					accounts.Add (account);
					Persist ();
					return LoginReply ("account created", now, account, 1);
				}
				if (account == null) {
					status = 404;
					return Message ("no such account: " + id);
				}
				if (account.acc_pw != pw) {
					status = 401;
					return Message ("wrong password");
				}
				return LoginReply ("login ok", now, account, 1);
			}
			if (contents != "game_info" && contents != "load" && contents != "save") {
				status = 400;
				return Message ("unknown contents: " + contents);
			}
			int no;
			int.TryParse (form.GetValueOrDefault ("acc_no"), NumberStyles.Integer, CultureInfo.InvariantCulture, out no);
			Account acc = accounts.Find (a => a.acc_no == no && a.acc_id == form.GetValueOrDefault ("acc_id"));
			if (acc == null) {
				status = 404;
				return Message ("no such account: " + no + " " + form.GetValueOrDefault ("acc_id"));
			}
			if (contents == "load") {
				if (acc.progress == null) {
					status = 404;
					return Message ("no progress stored");
				}
				return ProgressReply ("progress loaded", acc.progress);
			}
			if (contents == "game_info" && acc.progress != null)
				return Message ("progress already stored");
			if (acc.progress == null)
				acc.progress = new Dictionary<string, string> ();
			foreach (KeyValuePair<string, string> field in form)
				if (!NotProgress.Contains (field.Key))
					acc.progress [field.Key] = field.Value;
			Persist ();
			return Message (contents == "save" ? "progress saved" : "default progress stored");
		}

		static string Message (string message)
		{
			return JsonSerializer.Serialize (new Dictionary<string, string> { { "message", message } }, JsonOptions);
		}

		static string LoginReply (string message, long timestamp, Account account, int samePwChk)
		{
			return JsonSerializer.Serialize (new Dictionary<string, object> {
				{ "message", message }, { "timestamp", timestamp }, { "acc_no", account.acc_no },
				{ "acc_id", account.acc_id }, { "samePwChk", samePwChk } }, JsonOptions);
		}

		// SaveData's JSON: numbers stay numbers (as posted, digit for digit), the rest are strings.
		static string ProgressReply (string message, Dictionary<string, string> progress)
		{
			MemoryStream stream = new MemoryStream ();
			using (Utf8JsonWriter writer = new Utf8JsonWriter (stream, new JsonWriterOptions { Encoder = JsonOptions.Encoder })) {
				writer.WriteStartObject ();
				writer.WriteString ("message", message);
				foreach (KeyValuePair<string, string> field in progress) {
					writer.WritePropertyName (field.Key);
					if (JsonNumber.IsMatch (field.Value))
						writer.WriteRawValue (field.Value);
					else
						writer.WriteStringValue (field.Value);
				}
				writer.WriteEndObject ();
			}
			return Encoding.UTF8.GetString (stream.ToArray ());
		}

		void Persist ()
		{
			if (file == null)
				return;
			File.WriteAllText (file + ".tmp", JsonSerializer.Serialize (accounts, JsonOptions));
			File.Move (file + ".tmp", file, true);
		}

		public static void Main (string[] args)
		{
			if (args.Length < 1) {
				Console.Error.WriteLine ("usage: GameServer <port> [accounts.json]");
				Environment.Exit (2);
			}
			Server server = new Server (args.Length > 1 ? args [1] : null);
			server.Start (int.Parse (args [0], CultureInfo.InvariantCulture));
			Console.WriteLine ("[GameServer] listening on http://127.0.0.1:" + args [0] + "/");
			Thread.Sleep (Timeout.Infinite);
		}
	}
}
