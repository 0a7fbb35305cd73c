/*
 * Covers the menu's level grid, the slot taps, the start-up splash, the loading screen and
 * GUITextSize. Each test opens a scene with PlayerPrefs or timeScale set up first. Scene changes
 * are read from Application.loadedLevelName. Messages printed during the open are captured with
 * Game.Output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// WhichLevel 0 or -1 still opens slot 1, and 3 opens slots 1 to 4; each open slot shows a
	/// texture named stage plus its number and each other slot shows lock.
	/// </summary>
	[Theory]
	[InlineData(0, 1)]
	[InlineData(-1, 1)]
	[InlineData(3, 4)]
	public void GridOpensSlotsUpToWhichLevel(int whichLevel, int open)
	{
		Game.Open("Menu", () => PlayerPrefs.SetInt("WhichLevel", whichLevel));
		var textures = Enumerable.Range(1, 10).Select(i => Game.Get<GUITexture>("Stage" + i).texture.name).ToArray();
		Assert.Equal(Enumerable.Range(1, 10).Select(i => i <= open ? "stage " + i : "lock"), textures);
		Assert.False(Game.Shown("Loading"));
	}

	[Fact]
	public void TapOnOpenSlotSavesTheLevelAndLoadsTheLoadingScreen()
	{
		// WhichLevel 1 opens Stage2, so the tap loads Loading, saves Level-2 as LevelName, sets
		// leveles to 1 and fades the slot to alpha 0.4.
		Game.Open("Menu", () => PlayerPrefs.SetInt("WhichLevel", 1));
		var loading = Game.Find("Loading");
		var slot = Game.Get<GUITexture>("Stage2");
		Program.Do("tap Stage2");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("Level-2", PlayerPrefs.GetString("LevelName"));
		Assert.Equal(1, PlayerPrefs.GetInt("leveles"));
		Assert.True(loading.activeSelf);
		Assert.Equal(0.4f, slot.color.a);
	}

	[Fact]
	public void TapOnLockedSlotDoesNothing()
	{
		// With WhichLevel 1, Stage3 is locked, so the tap changes no scene and saves no LevelName.
		Game.Open("Menu", () => PlayerPrefs.SetInt("WhichLevel", 1));
		Program.Do("tap Stage3");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("", PlayerPrefs.GetString("LevelName"));
		Assert.False(Game.Shown("Loading"));
	}

	[Fact]
	public void StartUpSplashShowsAndTimeRunsAgain()
	{
		// timeScale is set to 0 before the menu loads, to show that the menu restores it to 1.
		string output = Game.Output(() => Game.Open("Menu", () => Time.timeScale = 0));
		Assert.Contains("start-up splash", output);
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// leveles 1 leads to Car_Selection and 0 back to Menu; the scene is still Loading at 2.9 s and
	/// has moved on by 3.1 s.
	/// </summary>
	[Theory]
	[InlineData(1, "Car_Selection")]
	[InlineData(0, "Menu")]
	public void LoadingScreenGoesOnAfterThreeSeconds(int leveles, string next)
	{
		string output = Game.Output(() => Game.Open("Loading", () => { PlayerPrefs.SetInt("leveles", leveles); Time.timeScale = 0; }));
		Assert.Contains("loading screen ad", output);
		Assert.Equal(1, Time.timeScale);
		Program.Do("wait 2.9");
		Assert.Equal("Loading", Application.loadedLevelName);
		Program.Do("wait 0.2");
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void LoadingTextBlinksBlueAndRedUntilDeactivated()
	{
		Game.Open("Loading");
		var text = Game.Get<GUIText>("Loading Text");
		// The text is blue at 0.6 s and red at 1.1 s.
		Program.Do("wait 0.6");
		Assert.Equal(Color.blue, text.color);
		Program.Do("wait 0.5");
		Assert.Equal(Color.red, text.color);
		Program.Do("send Loading Text Deactivate");
		Assert.False(Game.Shown("Loading Text"));
	}

	/// <summary>
	/// Each size is read at the stub's fixed width of 1280: names and tags pick different sizes,
	/// and a Label gets 57 only with the StuntText or CarLockText tag, otherwise 28.
	/// </summary>
	[Theory]
	[InlineData("Loading Text", "Untagged", 28)]
	[InlineData("Victory", "Untagged", 32)]
	[InlineData("ScoreText", "Untagged", 38)]
	[InlineData("Label", "StuntText", 57)]
	[InlineData("Label", "CarLockText", 57)]
	[InlineData("TimerText", "Untagged", 46)]
	[InlineData("Label", "Untagged", 28)]
	public void TextSizeFollowsTheScreenWidth(string name, string tag, int size)
	{
		Game.Open("Menu");
		var label = new GameObject(name) { tag = tag };
		label.AddComponent<GUIText>();
		label.AddComponent<GUITextSize>();
		EngineHost.Frame();
		Assert.Equal(size, label.GetComponent<GUIText>().fontSize);
	}
}
