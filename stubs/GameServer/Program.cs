// Stand-in for the game's save server (sbxboard.php): POST select=load|save, id, pwd and the 153 save fields; '&'-joined replies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		// The 153 saved values, in the order highscoreScript parses the load reply (0-37 ints, 38-152 strings).
		public static readonly string[] Fields = new[] { "story", "count" }
			.Concat(Enumerable.Range(1, 9).Select(i => "intForDoorOpen" + i))
			.Concat(new[] { "lv", "xp", "hpField", "wipi", "skillPoint", "str", "acc", "act", "vit" })
			.Concat(new[] { "swd", "stf", "ham", "gun" }.SelectMany(k => Enumerable.Range(1, 4).Select(i => "skil" + k + i)))
			.Concat(new[] { "skilswd5", "skilgun5", "dungeon", "preDungeon", "spot", "hat", "cloth", "glove", "shoes", "pendant", "weapon",
				"hair", "makeup", "tatoo", "skill1string", "skill2string", "skill3string" })
			.Concat(Enumerable.Range(0, 100).Select(i => "page" + i)).ToArray();
		public const int IntFields = 38;

		class Account
		{
			public string pwd;
			public string[] values;
		}

		public static HttpListener Serve(int port, string file)
		{
			Dictionary<string, Account> db = Read(file);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Thread t = new Thread(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext ctx;
					try
					{
						ctx = listener.GetContext();
					}
					catch (Exception)
					{
						break;
					}
					try
					{
						int status = 200;
						string reply;
						lock (db)
							reply = Handle(ReadForm(ctx.Request), db, file, ref status);
						byte[] body = Encoding.UTF8.GetBytes(reply);
						ctx.Response.StatusCode = status;
						ctx.Response.ContentType = "text/plain; charset=utf-8";
						ctx.Response.ContentLength64 = body.Length;
						ctx.Response.OutputStream.Write(body, 0, body.Length);
						ctx.Response.Close();
					}
					catch (Exception e)
					{
						Console.Error.WriteLine("GameServer: " + e.Message);
						try { ctx.Response.Abort(); } catch (Exception) { }
					}
				}
			});
			t.IsBackground = true;
			t.Start();
			return listener;
		}

		public static void Main(string[] args)
		{
			int port;
			if (args.Length < 1 || !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("usage: GameServer <port> [data-file]");
				Environment.Exit(2);
				return;
			}
			HttpListener listener = Serve(port, args.Length > 1 ? args[1] : null);
			Console.WriteLine("GameServer listening on http://127.0.0.1:" + port + "/");
			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
			AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
			stop.WaitOne();
			listener.Stop();
		}

		static string Handle(Dictionary<string, string> form, Dictionary<string, Account> db, string file, ref int status)
		{
			form.TryGetValue("select", out string select);
			form.TryGetValue("id", out string id);
			form.TryGetValue("pwd", out string pwd);
			if (string.IsNullOrEmpty(id) || pwd == null || (select != "load" && select != "save"))
			{
				status = 400;
				return "error";
			}
			db.TryGetValue(id, out Account acc);
			if (select == "load")
			{
				if (acc == null)
					return "&";
				if (acc.pwd != pwd)
					return "pwderr";
				return string.Join("&", acc.values);
			}
			if (acc != null && acc.pwd != pwd)
				return "pwderr";
			string reply = acc == null ? "new" : "cover";
			string[] values = new string[Fields.Length];
			for (int i = 0; i < Fields.Length; i++)
				values[i] = form.TryGetValue(Fields[i], out string v) ? v : i < IntFields ? "0" : "";
			db[id] = new Account { pwd = pwd, values = values };
			Write(file, db);
			return reply;
		}

		static Dictionary<string, string> ReadForm(HttpListenerRequest req)
		{
			string text = req.Url.Query.TrimStart('?');
			if (req.HasEntityBody)
				using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8))
					text = text.Length > 0 ? text + "&" + r.ReadToEnd() : r.ReadToEnd();
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				string k = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
				form[k] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
			}
			return form;
		}

		// Data file: one line per id, "id&pwd&value0&...&value152", each part URL-encoded.
		static Dictionary<string, Account> Read(string file)
		{
			Dictionary<string, Account> db = new Dictionary<string, Account>();
			if (string.IsNullOrEmpty(file) || !File.Exists(file))
				return db;
			foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
			{
				string[] parts = line.Split('&').Select(WebUtility.UrlDecode).ToArray();
				if (parts.Length < 2 || parts[0].Length == 0)
					continue;
				string[] values = new string[Fields.Length];
				for (int i = 0; i < Fields.Length; i++)
					values[i] = i + 2 < parts.Length ? parts[i + 2] : i < IntFields ? "0" : "";
				db[parts[0]] = new Account { pwd = parts[1], values = values };
			}
			return db;
		}

		static void Write(string file, Dictionary<string, Account> db)
		{
			if (string.IsNullOrEmpty(file))
				return;
			string tmp = file + ".tmp";
			File.WriteAllLines(tmp, db.Select(kv => string.Join("&", new[] { kv.Key, kv.Value.pwd }.Concat(kv.Value.values).Select(WebUtility.UrlEncode))), new UTF8Encoding(false));
			File.Move(tmp, file, true);
		}
	}
}
