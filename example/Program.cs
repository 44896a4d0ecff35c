// The start: does the engine's part for the game's first scenes. It builds the boot scene (StartObb), and the
// "0start" scene (StartGame) when it is loaded; it steps frames, prints the GUI controls drawn (again when they
// change), and clicks the control whose text is typed. A level it has no scene for ends the run.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

static class Program
{
	static string ended;

	static int Main()
	{
		Console.OutputEncoding = Encoding.UTF8;
		Console.InputEncoding = Encoding.UTF8;
		Host.Reset();
		Host.OnLevelLoad = level =>
		{
			if (level == "0start")
				new GameObject("StartGame").AddComponent<StartGame>();
			else
				ended = level;
		};
		new GameObject("StartObb").AddComponent<StartObb>();
		string shown = null;
		for (int idle = 0; ended == null && idle < 500; idle++)
		{
			Host.Step();
			if (ended != null)
				break;
			string now = string.Join("\n", Host.Drawn.Select(c => "  [" + c.kind + "] " + c.text));
			if (now != shown && now.Length > 0)
			{
				Console.WriteLine("Level \"" + Application.loadedLevelName + "\":\n" + now);
				shown = now;
			}
			if (!Host.Drawn.Any(c => c.kind.EndsWith("Button")))
				continue;
			Console.Write("Click> ");
			string line = Console.ReadLine();
			if (line == null)
				return 1;
			try
			{
				Host.Click(line.Trim());
				idle = 0;
			}
			catch (InvalidOperationException e)
			{
				Console.WriteLine(e.Message);
			}
		}
		if (ended == null)
			return 1;
		Console.WriteLine("Loaded level \"" + ended + "\" (no scene for it here). PlayerPrefs: language " + PlayerPrefs.GetInt("language")
			+ ", start " + PlayerPrefs.GetInt("start") + ", story " + PlayerPrefs.GetInt("story") + ", difficult " + PlayerPrefs.GetInt("difficult")
			+ ", music " + PlayerPrefs.GetInt("music") + ", effect " + PlayerPrefs.GetInt("effect"));
		return 0;
	}
}
