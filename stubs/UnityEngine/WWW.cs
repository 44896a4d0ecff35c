// Stand-in for the Unity engine (UnityEngine): WWW, WWWForm, AssetBundle, Caching, StaticBatchingUtility (download and bundle API).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	// Real HTTP on a background task. WWW_URL_MAP ("prefix=replacement;...", read at each request) rewrites fixed addresses;
	// the longest matching prefix wins. file:// addresses are read from disk.
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		readonly Task task;
		byte[] data;
		string err;
		volatile float prog;
		AssetBundle bundle;

		public WWW(string url, WWWForm form)
		{
			byte[] body = form?.Data();
			task = Task.Run(() => Fetch(url, body));
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			// The version is ignored and every call downloads again; Unity's
			// LoadFromCacheOrDownload keeps the bundle in its cache by version.
			return new WWW(url, null);
		}

		public bool isDone => task.IsCompleted;
		public float progress => task.IsCompleted ? 1f : prog;
		public string error => task.IsCompleted ? err : null;
		public string text => Encoding.UTF8.GetString(task.IsCompleted && data != null ? data : new byte[0]);

		public AssetBundle assetBundle
		{
			get
			{
				if (bundle == null && task.IsCompleted && err == null)
					bundle = new AssetBundle(text);
				return bundle;
			}
		}

		public void Dispose()
		{
			if (!task.IsCompleted)
				cancel.Cancel();
		}

		static string MapUrl(string url)
		{
			string map = Environment.GetEnvironmentVariable("WWW_URL_MAP");
			if (string.IsNullOrEmpty(map) || url == null)
				return url;
			string best = null, repl = null;
			foreach (string pair in map.Split(';'))
			{
				int eq = pair.IndexOf('=');
				if (eq <= 0)
					continue;
				string prefix = pair.Substring(0, eq).Trim();
				if (url.StartsWith(prefix, StringComparison.Ordinal) && (best == null || prefix.Length > best.Length))
				{
					best = prefix;
					repl = pair.Substring(eq + 1).Trim();
				}
			}
			return best == null ? url : repl + url.Substring(best.Length);
		}

		async Task Fetch(string url, byte[] body)
		{
			try
			{
				url = MapUrl(url);
				if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				{
					data = await File.ReadAllBytesAsync(new Uri(url).LocalPath, cancel.Token);
					return;
				}
				HttpRequestMessage req = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (body != null)
				{
					req.Content = new ByteArrayContent(body);
					req.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				}
				using (HttpResponseMessage res = await client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
				{
					long? total = res.Content.Headers.ContentLength;
					MemoryStream mem = new MemoryStream();
					using (Stream s = await res.Content.ReadAsStreamAsync(cancel.Token))
					{
						byte[] buf = new byte[16384];
						int n;
						while ((n = await s.ReadAsync(buf, 0, buf.Length, cancel.Token)) > 0)
						{
							mem.Write(buf, 0, n);
							if (total > 0)
								prog = Math.Min(1f, (float)mem.Length / total.Value);
						}
					}
					data = mem.ToArray();
					if (!res.IsSuccessStatusCode)
						err = (int)res.StatusCode + " " + res.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				err = e.Message;
			}
		}
	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
		}

		internal byte[] Data()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> f in fields)
			{
				if (sb.Length > 0)
					sb.Append('&');
				sb.Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
			}
			return Encoding.UTF8.GetBytes(sb.ToString());
		}
	}

	// The bundle file is plain text, one object path per line ("Menu", "Menu/Static", "Menu/Static/Rock").
	public class AssetBundle : Object
	{
		List<string> paths = new List<string>();
		readonly List<GameObject> loaded = new List<GameObject>();

		internal AssetBundle(string text)
		{
			foreach (string line in text.Split('\n'))
			{
				string p = line.Trim().Trim('\uFEFF').Trim('/');
				if (p.Length > 0)
					paths.Add(p);
			}
		}

		public Object Load(string name, Type type)
		{
			Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
			GameObject root = null;
			foreach (string p in paths)
			{
				if (p != name && !p.StartsWith(name + "/", StringComparison.Ordinal))
					continue;
				if (root == null)
				{
					int slash = name.LastIndexOf('/');
					root = new GameObject(slash < 0 ? name : name.Substring(slash + 1));
					made[name] = root;
				}
				GameObject parent = root;
				string at = name;
				foreach (string part in p.Substring(name.Length).Split('/', StringSplitOptions.RemoveEmptyEntries))
				{
					at += "/" + part;
					GameObject go;
					if (!made.TryGetValue(at, out go))
					{
						go = new GameObject(part);
						go.transform.parent = parent.transform;
						made[at] = go;
					}
					parent = go;
				}
			}
			if (root == null)
				return null;
			Host.Asset(null, root);
			loaded.Add(root);
			if (type == typeof(Transform))
				return root.transform;
			return root;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			paths = new List<string>();
			if (unloadAllLoadedObjects)
				foreach (GameObject go in loaded)
					Destroy(go);
			loaded.Clear();
		}
	}

	public static class Caching
	{
		public static bool ready => true;
		public static long maximumAvailableDiskSpace { get; set; }
	}

	public static class StaticBatchingUtility
	{
		/// <summary>
		/// The body is empty, so nothing is combined; Unity merges the static meshes under the root
		/// for static batching.
		/// </summary>
		public static void Combine(GameObject staticBatchRoot)
		{
		}
	}
}
