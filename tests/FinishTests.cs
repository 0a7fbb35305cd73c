/*
 * Checks what happens when a level ends. Each test opens a level scene with WhichLevel preset,
 * sets PointCounting.PointCollected and runs the enter Finish command. The checks cover the frozen
 * time scale, the panels that appear, the saved progress, the unlocked rhinos and the star score.
 * One test instead triggers the fail screen through nativeadvanced.fail and checks the ads panel
 * that comes with it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FinishTests
{
	/// <summary>
	/// The setup runs after the engine reset and before the scene loads, so WhichLevel is already
	/// saved when the scene's scripts start; the points are set only after the first frame.
	/// </summary>
	static void Finish(string level, int whichLevel, int points = 0)
	{
		Game.Open(level, () => PlayerPrefs.SetInt("WhichLevel", whichLevel));
		PointCounting.PointCollected = points;
		Program.Do("enter Finish");
	}

	/// <summary>
	/// A star counts as grown once its x scale reaches 0.2.
	/// </summary>
	static int GrownStars() { return new[] { "Star1", "Star2", "Star3" }.Count(n => Game.Find(n).transform.localScale.x >= 0.2f); }

	[Fact]
	public void FinishShowsCompleteAndFreezesTheLevel()
	{
		Finish("Level-2", 1);
		Assert.Equal(0, Time.timeScale);
		// Where keeps the order of the nine names, so of all of them only Complete and AdsPanel
		// may be shown, in that order.
		Assert.Equal(new[] { "Complete", "AdsPanel" }, new[] { "Complete", "GameOver", "Player", "gas", "brake", "hand", "left", "right", "AdsPanel" }.Where(Game.Shown));
		Assert.Equal(15000, Game.Get<Rigidbody>("Player").drag);
		Assert.Equal(2, PlayerPrefs.GetInt("WhichLevel"));
	}

	/// <summary>
	/// WhichLevel becomes the finished level's number only when it was one less: Level-4 turns 3
	/// into 4 but leaves 6 and 1 as they are, and Level-1 leaves 5 alone.
	/// </summary>
	[Theory]
	[InlineData("Level-1", 0, 1)]
	[InlineData("Level-4", 3, 4)]
	[InlineData("Level-4", 6, 6)]
	[InlineData("Level-4", 1, 1)]
	[InlineData("Level-10", 9, 10)]
	[InlineData("Level-1", 5, 5)]
	public void ProgressRisesOnlyFromTheLevelBefore(string level, int before, int after)
	{
		Finish(level, before);
		Program.Do("wait 2");
		Assert.Equal(after, PlayerPrefs.GetInt("WhichLevel"));
	}

	[Theory]
	[InlineData("Level-3", "Car2")]
	[InlineData("Level-5", "Car3")]
	public void FinishingLevel3Or5UnlocksARhino(string level, string rhino)
	{
		Finish(level, 0);
		// Level-3 unlocks Car2 alone and Level-5 unlocks Car3 alone; the other key stays 0.
		Assert.Equal(new[] { rhino }, new[] { "Car2", "Car3" }.Where(k => PlayerPrefs.GetInt(k) == 1));
	}

	/// <summary>
	/// Level-1 gives one star per point up to three, while Level-5 needs 4, 5 and 7 points for one,
	/// two and three stars.
	/// </summary>
	[Theory]
	[InlineData("Level-1", 3, 3)]
	[InlineData("Level-1", 2, 2)]
	[InlineData("Level-1", 1, 1)]
	[InlineData("Level-5", 7, 3)]
	[InlineData("Level-5", 5, 2)]
	[InlineData("Level-5", 4, 1)]
	public void StarsGrowByTheLevelsThresholdsWhileTimeIsFrozen(string level, int points, int stars)
	{
		Finish(level, 0, points);
		Program.Do("wait 0.5");
		// None has grown after half a second, yet all due stars have grown by two seconds, while
		// timeScale stays 0.
		Assert.Equal(0, GrownStars());
		Program.Do("wait 1.5");
		Assert.Equal(stars, GrownStars());
		Assert.InRange(Game.Find("Star1").transform.localScale.y, 0.29f, 0.32f);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void FailScreenAlsoBringsTheAds()
	{
		Game.Open("Level-1");
		Assert.False(Game.Shown("AdsPanel"));
		nativeadvanced.fail = true;
		EngineHost.Frame();
		Assert.True(Game.Shown("GameOver") && Game.Shown("AdsPanel"));
		// With GameOver hidden and the fail flag cleared, the next frame must hide AdsPanel again.
		Game.Find("GameOver").SetActive(false);
		nativeadvanced.fail = false;
		EngineHost.Frame();
		Assert.False(Game.Shown("AdsPanel"));
	}
}
