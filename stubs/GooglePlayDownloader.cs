// Stand-in for Google Play's expansion-file (OBB) downloader plug-in; no store here, the folder comes from EXPANSION_FILE_PATH.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class GooglePlayDownloader
{
	public static bool RunningOnAndroid()
	{
		return Application.platform == RuntimePlatform.Android;
	}

	public static string GetExpansionFilePath()
	{
		string dir = Environment.GetEnvironmentVariable("EXPANSION_FILE_PATH");
		return string.IsNullOrEmpty(dir) || !Directory.Exists(dir) ? null : dir;
	}

	public static string GetMainOBBPath(string folder)
	{
		if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
			return null;
		return Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal)
			.Where(f => Path.GetFileName(f).StartsWith("main.", StringComparison.Ordinal) && f.EndsWith(".obb", StringComparison.Ordinal))
			.Select(Path.GetFullPath).FirstOrDefault();
	}

	/// <summary>
	/// Does nothing here; the plug-in's FetchOBB starts the store's download of the expansion
	/// files.
	/// </summary>
	public static void FetchOBB()
	{
	}
}
