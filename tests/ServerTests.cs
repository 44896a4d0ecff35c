// Scene "2server" (highscoreScript) against the save server stand-in, the asset bundle (StartBundle) and the
// expansion file (StartObb). Addresses the code names are mapped to this machine through WWW_URL_MAP.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

public class ServerTests : World, IDisposable
{
	static readonly HttpClient http = new HttpClient();
	/// <summary>
	/// Captured when the test instance is built so Dispose can put the variable back after Map has
	/// overwritten it; a null value there removes the variable again.
	/// </summary>
	readonly string oldMap = Environment.GetEnvironmentVariable("WWW_URL_MAP");
	readonly string oldExp = Environment.GetEnvironmentVariable("EXPANSION_FILE_PATH");
	/// <summary>
	/// Names of the levels loaded, in order, filled through Host.OnLevelLoad; the tests assert on
	/// its whole contents.
	/// </summary>
	readonly List<string> loaded = new List<string>();
	/// <summary>
	/// Every listener a test starts, including the bundle servers, so Dispose can close them and
	/// release their ports.
	/// </summary>
	readonly List<HttpListener> servers = new List<HttpListener>();
	/// <summary>
	/// Set only by the expansion-file test; it stays null otherwise, so Dispose skips the delete.
	/// </summary>
	string tmp;
	/// <summary>
	/// Port of the save server from StartServer; Ask posts to it directly.
	/// </summary>
	int port;
	highscoreScript hs;

	public ServerTests()
	{
		// The World base constructor runs first and calls Host.Reset, so this hook set afterwards
		// survives for the whole test.
		Host.OnLevelLoad = loaded.Add;
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("WWW_URL_MAP", oldMap);
		Environment.SetEnvironmentVariable("EXPANSION_FILE_PATH", oldExp);
		foreach (HttpListener s in servers)
			s.Close();
		if (tmp != null)
			Directory.Delete(tmp, true);
	}

	/// <summary>
	/// Binding to port 0 makes the OS pick an unused port, and stopping the listener releases it
	/// for the next bind. It is also used to get a port that nothing listens on, so a connection
	/// there is refused.
	/// </summary>
	static int FreePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int p = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return p;
	}

	/// <summary>
	/// The value is a source prefix and a replacement prefix joined by "="; each call replaces the
	/// previous mapping rather than adding to it.
	/// </summary>
	static void Map(string map)
	{
		Environment.SetEnvironmentVariable("WWW_URL_MAP", map);
	}

	// Steps frames (real time passing for the download) until the condition holds.
	static void Until(Func<bool> done)
	{
		// Real time is measured, not frames, so a download that never finishes ends the test after
		// 20 seconds with the drawn GUI in the message.
		Stopwatch sw = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(sw.Elapsed.TotalSeconds < 20, "timed out; drawn: " + string.Join(" | ", Host.Drawn));
			Host.Step();
			// Gives the background download threads time to make progress between frames.
			Thread.Sleep(2);
		}
	}

	static bool Box(string start)
	{
		// Ordinal comparison, so Hangul and letter case must match exactly.
		return Host.Drawn.Any(d => d.kind == "Box" && d.text.StartsWith(start, StringComparison.Ordinal));
	}

	// --- scene "2server" ---

	// The 153 saved values for a seed: ints first (38), then strings.
	static string[] Values(int seed)
	{
		// Seed 2 gives "2000" through "2037" for the int fields and the field name plus "_2" for
		// the rest, so each seed's values are distinct.
		return GameServer.Program.Fields.Select((f, i) => i < 38 ? (seed * 1000 + i).ToString() : f + "_" + seed).ToArray();
	}

	static void SetPrefs(string[] v)
	{
		// Same split as Values, so Prefs() read back afterwards compares directly against
		// Values(n).
		for (int i = 0; i < v.Length; i++)
			if (i < 38)
				PlayerPrefs.SetInt(GameServer.Program.Fields[i], int.Parse(v[i]));
			else
				PlayerPrefs.SetString(GameServer.Program.Fields[i], v[i]);
	}

	static string[] Prefs()
	{
		return GameServer.Program.Fields.Select((f, i) => i < 38 ? PlayerPrefs.GetInt(f).ToString() : PlayerPrefs.GetString(f)).ToArray();
	}

	// Starts the server stand-in on a free loopback port and points the game's server address at it.
	void StartServer()
	{
		port = FreePort();
		// Serve hands back its listener, which is kept for Dispose.
		servers.Add(GameServer.Program.Serve(port, null));
		Map("https://game-server.example/=http://127.0.0.1:" + port + "/");
	}

	// What the server answers a plain request (seeding the server and reading back what it keeps).
	string Ask(string select, string id, string pwd, string[] values = null)
	{
		// select, id and pwd come first, then every field in Fields order when values are given.
		List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>> {
			new KeyValuePair<string, string>("select", select), new KeyValuePair<string, string>("id", id), new KeyValuePair<string, string>("pwd", pwd) };
		if (values != null)
			form.AddRange(GameServer.Program.Fields.Select((f, i) => new KeyValuePair<string, string>(f, values[i])));
		// This posts straight to the loopback port, not through the mapping. For "load" the body
		// is the saved values joined by "&", and it is "&" alone for an id with no save.
		return http.PostAsync("http://127.0.0.1:" + port + "/sbxboard.php", new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
	}

	// The scene: the script with its AudioSource and its 22 NGUI labels, slvLabel starting as "---".
	highscoreScript Scene()
	{
		GameObject go = new GameObject("Server");
		go.AddComponent<AudioSource>();
		hs = go.AddComponent<highscoreScript>();
		// Every public UILabel field gets its own label, because the script reads and writes them
		// all.
		foreach (FieldInfo f in typeof(highscoreScript).GetFields().Where(f => f.FieldType == typeof(UILabel)))
			f.SetValue(hs, new GameObject(f.Name).AddComponent<UILabel>());
		// The placeholder shows whether the server column has been filled yet.
		hs.slvLabel.text = "---";
		// After one frame, the local labels show the PlayerPrefs values.
		Host.Step();
		return hs;
	}

	void Type(string id, string pwd)
	{
		// The script reads the id and password from these input labels.
		hs.idLabel.text = id;
		hs.pwdLabel.text = pwd;
	}

	void Load()
	{
		hs.ServerDatafromServer0();
		// loadBool clears when the request ends; the extra frame comes before the labels are
		// checked.
		Until(() => !hs.loadBool);
		Host.Step();
	}

	void ServerColumnShows(string[] v)
	{
		// Index 11 is what the overwrite test changes through "lv" and then sees in slvLabel.
		Assert.Equal(new[] { v[11], v[12], v[14], v[38], v[41], v[42], v[43], v[44], v[45], v[46] }, new[] { hs.slvLabel.text, hs.sxpLabel.text, hs.swipiLabel.text,
			hs.sdungeonLabel.text, hs.shatLabel.text, hs.sclothLabel.text, hs.sgloveLabel.text, hs.sshoesLabel.text, hs.spendantLabel.text, hs.sweaponLabel.text });
	}

	[Fact]
	public void LoadShowsTheServerCopyAndKeepsTheIdOrNamesTheError()
	{
		StartServer();
		// One account uses a Hangul id and password, so non-ASCII text has to survive the whole
		// round trip.
		Ask("save", "hero1", "pw1", Values(1));
		Ask("save", "용사", "비번7", Values(2));
		PlayerPrefs.SetString("id", "hero1");
		PlayerPrefs.SetString("pwd", "pw1");
		PlayerPrefs.SetInt("lv", 5);
		Scene();
		// Before any load, the local labels show the prefs and the server column keeps its
		// placeholder.
		Assert.Equal(new[] { "hero1", "pw1", "5", "---" }, new[] { hs.idLabel.text, hs.pwdLabel.text, hs.lvLabel.text, hs.slvLabel.text });

		// While the server has not answered: "CONNECTING..."; a connection that fails reads as a wrong password.
		TcpListener hold = new TcpListener(IPAddress.Loopback, 0);
		// This listener accepts but never answers, so the script's request stays pending.
		hold.Start();
		Map("https://game-server.example/=http://127.0.0.1:" + ((IPEndPoint)hold.LocalEndpoint).Port + "/");
		hs.ServerDatafromServer0();
		Host.Step(3);
		Assert.True(Box("CONNECTING..."));
		// Closing the accepted socket drops the connection, which the script reports with the
		// password message.
		hold.AcceptSocket().Close();
		hold.Stop();
		Until(() => Box("Password is not correct."));
		Host.Click("OK");
		// Points the mapping back at the real save server.
		Map("https://game-server.example/=http://127.0.0.1:" + port + "/");

		Load();
		ServerColumnShows(Values(1));
		Assert.False(Box("CONNECTING..."));

		Type("용사", "비번7");
		Load();
		ServerColumnShows(Values(2));
		Assert.Equal("용사", PlayerPrefs.GetString("id"));
		Assert.Equal("비번7", PlayerPrefs.GetString("pwd"));
		// A load stores the id and password, but it leaves the saved values in the prefs
		// untouched.
		Assert.Equal(0, PlayerPrefs.GetInt("xp"));

		// An unknown id and a wrong password give different messages, and neither replaces the
		// stored id.
		Type("nobody", "pw1");
		Load();
		Assert.True(Box("ID does not exist."));
		Host.Click("OK");
		Type("hero1", "wrong");
		Load();
		Assert.True(Box("Password is not correct."));
		Host.Click("OK");
		Assert.Equal("용사", PlayerPrefs.GetString("id"));

		// Characters outside a-z, A-Z, 0-9 and Hangul: the typing error, nothing sent.
		WWW last = hs.www;
		foreach (string[] bad in new[] { new[] { "hero-1", "pw1" }, new[] { "hero1", "" } })
		{
			Type(bad[0], bad[1]);
			hs.ServerDatafromServer0();
			Host.Step();
			Assert.True(Box("ID,PASSWORD TYPING ERROR."));
			Assert.Same(last, hs.www);
			Assert.False(hs.loadBool);
			Host.Click("OK");
		}
		// The server column still shows the last successful load.
		ServerColumnShows(Values(2));
	}

	[Fact]
	public void SaveSendsTheWholeSaveAndTellsNewOverwriteOrWrongPassword()
	{
		StartServer();
		SetPrefs(Values(3));
		Scene();
		Type("hero1", "pw1");
		hs.ServerFromPlayerData0();
		Host.Step();
		Assert.True(Box("ID,PASSWORD,DATAFILES are stored on the Server."));
		// Answering NO sends nothing, so the server still has no save for this id.
		Host.Click("NO");
		Assert.Equal("&", Ask("load", "hero1", "pw1"));

		hs.ServerFromPlayerData0();
		Host.Step();
		Host.Click("YES");
		// The server column is checked only once loadBool has cleared after the save.
		Until(() => Box("NewID,PASSWORD is created on the Server.") && !hs.loadBool);
		Assert.Equal(string.Join("&", Values(3)), Ask("load", "hero1", "pw1"));
		Host.Step();
		ServerColumnShows(Values(3));
		Host.Click("OK");

		// Changing the first int field and the last string field shows that an overwrite sends the
		// current prefs; index 152 is "page99".
		PlayerPrefs.SetInt("lv", 42);
		PlayerPrefs.SetString("page99", "wizadCloth");
		hs.ServerFromPlayerData0();
		Host.Step();
		Host.Click("YES");
		Until(() => Box("Overwriting is Completed.") && !hs.loadBool);
		string[] kept = Ask("load", "hero1", "pw1").Split('&');
		Assert.Equal(new[] { "42", "wizadCloth" }, new[] { kept[11], kept[152] });
		Host.Step();
		Assert.Equal("42", hs.slvLabel.text);
		Host.Click("OK");

		// The same prefs under a new id create a second account.
		Type("용사", "비번7");
		hs.ServerFromPlayerData0();
		Host.Step();
		Host.Click("YES");
		Until(() => Box("NewID,PASSWORD is created on the Server.") && !hs.loadBool);
		Assert.Equal("42", Ask("load", "용사", "비번7").Split('&')[11]);
		Host.Click("OK");

		// With a wrong password, the server keeps its stored lv 42 instead of the local 1.
		Type("hero1", "wrong");
		PlayerPrefs.SetInt("lv", 1);
		hs.ServerFromPlayerData0();
		Host.Step();
		Host.Click("YES");
		Until(() => Box("Password is not correct."));
		Assert.Equal("42", Ask("load", "hero1", "pw1").Split('&')[11]);
		Host.Click("OK");

		// A save the server never answers leaves the buttons working.
		Type("hero1", "pw1");
		// Nothing listens on this port, so the save request is refused.
		Map("https://game-server.example/=http://127.0.0.1:" + FreePort() + "/");
		hs.ServerFromPlayerData0();
		Host.Step();
		Host.Click("YES");
		// saveBool must clear again, or the next save prompt checked below would not appear.
		Until(() => !hs.saveBool);
		hs.ServerFromPlayerData0();
		Host.Step();
		Assert.True(Box("ID,PASSWORD,DATAFILES are stored on the Server."));
		Host.Click("NO");

		// A space counts as a typing error, and no YES button is offered.
		Type("hero 1", "pw1");
		hs.ServerFromPlayerData0();
		Host.Step();
		Assert.True(Box("ID,PASSWORD TYPING ERROR."));
		Assert.False(Host.Shown("YES"));
	}

	[Fact]
	public void ApplyCopiesTheLoadedServerSaveIntoThePlayerPrefs()
	{
		StartServer();
		Ask("save", "hero1", "pw1", Values(4));
		Ask("save", "마법사", "pw2", Values(5));
		SetPrefs(Values(6));
		Scene();
		Type("hero1", "pw1");
		// Applying before any load only reports that no file exists; the prefs stay as seeded.
		hs.SetintFromServerData0();
		Host.Step();
		Assert.True(Box("The file does not EXIST on the Server."));
		Host.Click("OK");
		Assert.Equal(Values(6), Prefs());

		// Each entry holds an id, a password and the seed its save was made from.
		foreach (string[] who in new[] { new[] { "hero1", "pw1", "4" }, new[] { "마법사", "pw2", "5" } })
		{
			Type(who[0], who[1]);
			Load();
			hs.SetintFromServerData0();
			Host.Step();
			Assert.True(Box("The current STATE of the player will be DELETED."));
			// YES replaces every saved pref with the loaded copy and updates the local labels.
			Host.Click("YES");
			string[] v = Values(int.Parse(who[2]));
			Assert.Equal(v, Prefs());
			Assert.Equal(new[] { v[11], v[12], v[14], v[38], v[41], v[46] }, new[] { hs.lvLabel.text, hs.xpLabel.text, hs.wipiLabel.text,
				hs.dungeonLabel.text, hs.hatLabel.text, hs.weaponLabel.text });
		}
	}

	[Fact]
	public void ExitGoesBackToTheMainMenu()
	{
		Scene();
		hs.Exit();
		Host.Step();
		Assert.Equal(new[] { "1mainMenu" }, loaded);
	}

	// --- asset bundle ---

	const string BundleText = "Menu\nMenu/Static/Rock\nKaron Village\nKaron Village/Static/Tree\nKaron Village/Gate1\n";

	// A loopback server for the bundle: "/bundle" sends the first half, then the rest once the gate opens; else 404.
	int BundleServer(ManualResetEventSlim gate)
	{
		int p = FreePort();
		HttpListener l = new HttpListener();
		l.Prefixes.Add("http://127.0.0.1:" + p + "/");
		l.Start();
		servers.Add(l);
		// Requests are served in a loop until the listener is closed. GetContext then throws, the
		// catch ends the thread, and the background flag keeps it from holding the process open.
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					HttpListenerContext c = l.GetContext();
					byte[] body = Encoding.UTF8.GetBytes(BundleText);
					if (c.Request.Url.AbsolutePath != "/bundle")
					{
						c.Response.StatusCode = 404;
						c.Response.Close();
						continue;
					}
					c.Response.ContentLength64 = body.Length;
					// Because ContentLength64 is set before the first half is flushed, the client
					// can report 50% while the gate is closed.
					c.Response.OutputStream.Write(body, 0, body.Length / 2);
					c.Response.OutputStream.Flush();
					gate.Wait();
					c.Response.OutputStream.Write(body, body.Length / 2, body.Length - body.Length / 2);
					c.Response.Close();
				}
			}
			catch (Exception)
			{
			}
		}) { IsBackground = true }.Start();
		return p;
	}

	static StartBundle BundleScene()
	{
		StartBundle b = new GameObject("Bundle").AddComponent<StartBundle>();
		// These texts are what the tests look for on screen.
		b.loadEng = "loading";
		b.errorEng = "Download failed.";
		return b;
	}

	[Fact]
	public void ManuStartDownloadsTheBundleWithProgressThenLoadsTheMenu()
	{
		// The gate starts closed, so the download stops halfway.
		ManualResetEventSlim gate = new ManualResetEventSlim();
		int p = BundleServer(gate);
		Map("https://downloads.example/=http://127.0.0.1:" + p + "/");
		StartBundle b = BundleScene();
		Host.Step();
		b.manuStart();
		Until(() => Host.Shown("loading 50%"));
		// Five more frames at 50% load no level while the download is incomplete.
		Host.Step(5);
		Assert.Empty(loaded);
		gate.Set();
		Until(() => loaded.Count > 0);
		Assert.Equal(new[] { "1mainMenu" }, loaded);

		// A failed download shows the error text and loads nothing.
		Map("https://downloads.example/=http://127.0.0.1:" + p + "/missing/");
		b = BundleScene();
		Host.Step();
		b.manuStart();
		Until(() => Host.Shown("Download failed."));
		Host.Run(1);
		Assert.DoesNotContain(Host.Drawn, d => d.text.StartsWith("loading"));
		// The only level load is still the one from the successful download.
		Assert.Single(loaded);
	}

	[Fact]
	public void BundleStartPlacesTheMenuOrTheLevelFromTheBundle()
	{
		// The gate starts open, so every request is answered in full.
		ManualResetEventSlim gate = new ManualResetEventSlim(true);
		int p = BundleServer(gate);
		StartBundle b = null;
		// Each level load creates a new StartBundle, so b refers to the component of the level
		// just loaded.
		Host.OnLevelLoad = name => { loaded.Add(name); b = BundleScene(); };
		Map("https://downloads.example/=http://127.0.0.1:" + p + "/");

		Application.LoadLevel("1mainMenu");
		Host.Step();
		b.bundleStart();
		Until(() => GameObject.Find("Menu") != null);
		Assert.NotNull(GameObject.Find("Menu/Static/Rock"));
		// With "1mainMenu" loaded, only the Menu objects from the bundle's list are placed.
		Assert.Null(GameObject.Find("Karon Village"));

		Application.LoadLevel("Karon Village");
		Host.Step();
		b.bundleStart();
		Until(() => GameObject.Find("Karon Village") != null);
		Assert.NotNull(GameObject.Find("Karon Village/Static/Tree"));
		Assert.NotNull(GameObject.Find("Karon Village/Gate1"));
		Assert.Null(GameObject.Find("Menu"));
	}

	// --- expansion file ---

	[Fact]
	public void StartObbOnAndroidLoadsTheMainObbOrSaysThereIsNoStorage()
	{
		Host.Platform = RuntimePlatform.Android;
		// With no storage path set, the component shows the storage error.
		Environment.SetEnvironmentVariable("EXPANSION_FILE_PATH", null);
		new GameObject("StartObb").AddComponent<StartObb>();
		Host.Step(3);
		Assert.True(Host.Shown("Error: External storage is not available!"));
		Assert.Empty(loaded);

		// Storage without the file yet: the download is asked for, and the level loads once the file is there.
		tmp = Path.Combine(Path.GetTempPath(), "obb" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(tmp);
		Environment.SetEnvironmentVariable("EXPANSION_FILE_PATH", tmp);
		// Half a second with no file present loads nothing.
		Host.Run(0.5f);
		Assert.Empty(loaded);
		File.WriteAllText(Path.Combine(tmp, "main.31.com.example.game.obb"), "Menu\n");
		Until(() => loaded.Count > 0);
		Assert.Equal(new[] { "0start" }, loaded);
		Assert.False(Host.Shown("Error: External storage is not available!"));
	}
}
