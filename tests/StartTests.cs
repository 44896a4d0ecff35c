/*
 * Checks the startup scripts through the levels they load and the prefs they write. Off Android,
 * StartObb loads "0start" on its first GUI pass and only then. StartGame either shows the three
 * language buttons and writes default prefs when one is clicked, or goes straight to "1mainMenu"
 * keeping the saved values; "start" is reset to 0 in both runs.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartTests : World
{
	readonly List<string> loaded = new List<string>();

	public StartTests()
	{
		// The base constructor has already reset Host, so this hook stays in place.
		Host.OnLevelLoad = loaded.Add;
	}

	[Fact]
	public void BootLoadsStartSceneOnFirstGuiPassOffAndroid()
	{
		new GameObject("StartObb").AddComponent<StartObb>();
		Host.Step();
		Assert.Equal(new[] { "0start" }, loaded);
		// Three more frames load nothing further.
		Host.Step(3);
		Assert.Single(loaded);
	}

	[Fact]
	public void FirstRunAsksTheLanguageAndWritesTheDefaults()
	{
		PlayerPrefs.SetInt("start", 5);
		new GameObject("StartGame").AddComponent<StartGame>();
		Host.Step();
		Assert.True(Host.Shown("English") && Host.Shown("Korea(한글)") && Host.Shown("Japan(日本語)"));
		Assert.Equal(0, PlayerPrefs.GetInt("start"));
		Assert.Empty(loaded);

		Host.Click("Japan(日本語)");
		Assert.Equal(new[] { "1mainMenu" }, loaded);
		// Choosing Japanese stores language 2 alongside the defaults.
		Assert.Equal(2, PlayerPrefs.GetInt("language"));
		Assert.Equal(1, PlayerPrefs.GetInt("difficult"));
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(PlayerPrefs.HasKey("story") && PlayerPrefs.HasKey("id") && PlayerPrefs.HasKey("intForDoorOpen1"));
	}

	[Fact]
	public void LaterRunGoesStraightToTheMenuAndKeepsTheSave()
	{
		PlayerPrefs.SetInt("language", 1);
		PlayerPrefs.SetInt("story", 7);
		PlayerPrefs.SetInt("start", 1);
		new GameObject("StartGame").AddComponent<StartGame>();
		Host.Step();
		Assert.Equal(new[] { "1mainMenu" }, loaded);
		// Nothing is drawn on this path, so no language prompt appears.
		Assert.Empty(Host.Drawn);
		Assert.Equal(0, PlayerPrefs.GetInt("start"));
		Assert.Equal(7, PlayerPrefs.GetInt("story"));
	}
}
