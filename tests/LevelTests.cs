/*
 * Drives the in-level scripts on Level-1: car choice, the camera and light buttons, nitro, stunt
 * zones, the gate, points, crashes, the countdown, the pause dialog, the map, the driver's hands
 * and the click marker. OpenLevel saves the chosen car before the scene loads. The tests then act
 * through Program.Do commands or EngineHost.Meet with a tagged visitor. ShownOf reports which of
 * the named objects are active.
 */
using System.Linq;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Car is stored in the setup step, so it is in PlayerPrefs before the level's scripts start.
	/// </summary>
	static void OpenLevel(int car) { Game.Open("Level-1", () => PlayerPrefs.SetInt("Car", car)); }

	/// <summary>
	/// Where keeps the order of the names given, so each expected array lists names in that same
	/// order.
	/// </summary>
	static string[] ShownOf(params string[] names) { return names.Where(Game.Shown).ToArray(); }

	/// <summary>
	/// Cars 1 to 3 leave only that car active, while 0 and 4 match none and leave all three active.
	/// </summary>
	[Theory]
	[InlineData(1, new[] { "Car1" })]
	[InlineData(2, new[] { "Car2" })]
	[InlineData(3, new[] { "Car3" })]
	[InlineData(0, new[] { "Car1", "Car2", "Car3" })]
	[InlineData(4, new[] { "Car1", "Car2", "Car3" })]
	public void OnlyTheChosenCarIsActive(int car, string[] active)
	{
		OpenLevel(car);
		Assert.Equal(active, ShownOf("Car1", "Car2", "Car3"));
	}

	[Fact]
	public void CameraButtonStepsThroughSteeringEngineAndRcc()
	{
		OpenLevel(2);
		string[] views = { "RCC_Camera2", "SteeringCamera2", "Engine_Camera2" };
		// The view starts on RCC_Camera2, and the fourth tap comes back to SteeringCamera2, so
		// three taps make a full cycle.
		foreach (var expected in new[] { "SteeringCamera2", "Engine_Camera2", "RCC_Camera2", "SteeringCamera2" })
		{
			Program.Do("tap CameraButton");
			Assert.Equal(new[] { expected }, ShownOf(views));
		}
	}

	[Fact]
	public void LightButtonSwitchesTheSavedCarsLights()
	{
		OpenLevel(3);
		// With car 3 saved, only Light3 turns on, and the button's texture name follows the state.
		var button = Game.Get<GUITexture>("LightButton");
		Program.Do("tap LightButton");
		Assert.Equal(new[] { "Light3" }, ShownOf("Light1", "Light2", "Light3"));
		Assert.Equal("lights on", button.texture.name);
		Program.Do("tap LightButton");
		Assert.Empty(ShownOf("Light1", "Light2", "Light3"));
		Assert.Equal("lights off", button.texture.name);
	}

	[Fact]
	public void NitroPushesTheCarAtMostOnceInFourSecondsAsTheBarFills()
	{
		OpenLevel(1);
		var car = Game.Get<Rigidbody>("Player");
		Program.Do("key left shift");
		// The second press comes straight after the first and adds nothing, so z velocity is 20,
		// not 40.
		Program.Do("key left shift");
		Assert.Equal(new Vector3(0, 0, 20), car.velocity);
		var bar = Game.Get<Image>("NitroBar");
		Program.Do("wait 1.9");
		// The bar is about half full after 1.9 s and full about three seconds later; it reads
		// exactly 1 because Image clamps fillAmount to 0..1, and only then does a press add
		// another 20.
		Assert.InRange(bar.fillAmount, 0.49f, 0.51f);
		Program.Do("wait 3");
		Assert.Equal(1, bar.fillAmount);
		Program.Do("key left shift");
		Assert.Equal(new Vector3(0, 0, 40), car.velocity);
	}

	[Fact]
	public void StuntZonesSwitchCamerasForThePlayerOnly()
	{
		OpenLevel(1);
		// A visitor tagged car meeting the zone leaves the cameras as they are; only the enter
		// command switches them, in and out.
		EngineHost.Meet(Game.Visitor("car"), Game.Find("StuntZoneIn"), true);
		Assert.Equal(new[] { "RCC_Camera" }, ShownOf("RCC_Camera", "Stunt_Camera"));
		Program.Do("enter StuntZoneIn");
		Assert.Equal(new[] { "Stunt_Camera" }, ShownOf("RCC_Camera", "Stunt_Camera"));
		EngineHost.Meet(Game.Visitor("car"), Game.Find("StuntZoneOut"), true);
		Assert.Equal(new[] { "Stunt_Camera" }, ShownOf("RCC_Camera", "Stunt_Camera"));
		Program.Do("enter StuntZoneOut");
		Assert.Equal(new[] { "RCC_Camera" }, ShownOf("RCC_Camera", "Stunt_Camera"));
	}

	[Theory]
	[InlineData("Player", true)]
	[InlineData("car", true)]
	[InlineData("Untagged", false)]
	public void StuntTextShowsForPlayerOrCarAndHidesTwoSecondsLater(string tag, bool shows)
	{
		// Tags Player and car show the text and Untagged does not; in every case it is hidden
		// again after 2.1 s.
		OpenLevel(1);
		var visitor = Game.Visitor(tag);
		EngineHost.Meet(visitor, Game.Find("StuntTextZone"), true);
		Assert.Equal(shows, Game.Shown("StuntText"));
		Program.Do("wait 2.1");
		Assert.False(Game.Shown("StuntText"));
	}

	[Fact]
	public void GateAnimationStartsTwoSecondsAfterAnEntryAndStopsOnItsEvent()
	{
		OpenLevel(1);
		var animator = Game.Get<Animator>("Gate");
		Program.Do("enter Gate");
		// The animator is still off 1.8 s after the entry, is on by 2.1 s, and the StopAnimation
		// message sets its speed to 0.
		Program.Do("wait 1.8");
		Assert.False(animator.enabled);
		Program.Do("wait 0.3");
		Assert.True(animator.enabled);
		Program.Do("send Gate StopAnimation");
		Assert.Equal(0, animator.speed);
	}

	[Fact]
	public void PointsAreCountedAndCollectedOnce()
	{
		OpenLevel(1);
		// Level-1 holds three points, and a second entry into Point1 or an entry into
		// StuntTextZone adds nothing.
		Assert.Equal(3, PointCounting.TotalPoint);
		Program.Do("enter Point1");
		Program.Do("enter Point1");
		Program.Do("enter StuntTextZone");
		Assert.Equal(1, PointCounting.PointCollected);
		Assert.False(Game.Shown("Point1"));
	}

	[Theory]
	[InlineData("hit")]
	[InlineData("enter")]
	public void CrashFadesInToGameOver(string meet)
	{
		OpenLevel(1);
		// Complete is shown first so the check can see that the crash hides it along with Level
		// and Terrain.
		Game.Find("Complete").SetActive(true);
		Program.Do(meet + " Terrain");
		Assert.True(Game.Get<FadeScript>("Terrain").enabled);
		Program.Do("wait 2");
		// The crash enables the FadeScript on Terrain at once, but GameOver appears only between 2
		// and 2.5 seconds after it.
		Assert.False(Game.Shown("GameOver"));
		Program.Do("wait 0.5");
		Assert.Equal(new[] { "GameOver" }, ShownOf("GameOver", "Complete", "Level", "Terrain"));
	}

	[Fact]
	public void CountdownShowsTheTimeLeftAndEndsInAFade()
	{
		OpenLevel(1);
		// TimerOver is static and can carry over from an earlier test, so it is cleared first.
		TimerClass.TimerOver = false;
		// The countdown starts at 65 seconds, shown as 1:05, and drops a second after 1.1 s; with
		// time set to 2 it ends between 1.5 and 2.5 s later.
		Assert.Equal("1:05 Time remaining!", Game.Get<GUIText>("TimerText").text);
		Program.Do("wait 1.1");
		Assert.Equal("1:04 Time remaining!", Game.Get<GUIText>("TimerText").text);
		Game.Get<TimerClass>("TimerText").time = 2;
		Program.Do("wait 1.5");
		Assert.False(TimerClass.TimerOver);
		Program.Do("wait 1");
		Assert.True(TimerClass.TimerOver);
		Assert.Equal("Level-1", PlayerPrefs.GetString("RestartLevelName"));
		Assert.True(Game.Get<FadeScript>("TimerText").enabled);
	}

	[Fact]
	public void QuitDialogNoResumesAndYesQuits()
	{
		OpenLevel(1);
		Program.Do("show PauseDialog");
		// Showing the dialog also shows AdsPanel; No hides both, brings back the two buttons and
		// sets timeScale to 1 without quitting.
		Assert.True(Game.Shown("AdsPanel"));
		Game.Find("PauseButton").SetActive(false);
		Game.Find("CameraButton").SetActive(false);
		Time.timeScale = 0;
		Program.Do("tap No");
		Assert.Equal(new[] { "PauseButton", "CameraButton" }, ShownOf("PauseDialog", "PauseButton", "CameraButton", "AdsPanel"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(EngineHost.QuitRequested);
		Program.Do("show PauseDialog");
		Time.timeScale = 0;
		Program.Do("tap Yes");
		Assert.True(EngineHost.QuitRequested);
		// Yes requests the quit and also sets timeScale back to 1.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MapWindowShowsItsViewOnceStarted()
	{
		// Opened by hand rather than with Game.Open, so the map can be checked between the load
		// and the first frame.
		EngineHost.Reset();
		Program.Register();
		EngineHost.Load("Level-1");
		Assert.False(Game.Shown("MapView"));
		EngineHost.Frame();
		Assert.True(Game.Shown("MapView"));
	}

	[Fact]
	public void DriverHandsTakeTheWheelTargetsAtFullWeight()
	{
		OpenLevel(1);
		Game.Find("RH").transform.position = new Vector3(1, 2, 3);
		Game.Find("LH").transform.position = new Vector3(-1, 2, 3);
		Game.Find("LH").transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
		EngineHost.Frame();
		var solver = Game.Get<FullBodyBipedIK>("Driver").solver;
		// The targets cross over: RH drives the left hand effector and LH the right one, with LH's
		// rotation, all at weight 1.
		Assert.Equal(new Vector3(1, 2, 3), solver.leftHandEffector.position);
		Assert.Equal(new Vector3(-1, 2, 3), solver.rightHandEffector.position);
		Assert.Equal(Quaternion.AngleAxis(90, Vector3.up), solver.rightHandEffector.rotation);
		Assert.Equal(new[] { 1f, 1f, 1f, 1f }, new[] { solver.leftHandEffector.positionWeight, solver.leftHandEffector.rotationWeight, solver.rightHandEffector.positionWeight, solver.rightHandEffector.rotationWeight });
		Assert.Equal(1, solver.rightHandEffector.maintainRelativePositionWeight);
	}

	[Fact]
	public void ClickPlacesTheMarkerAboveTheHitSurface()
	{
		OpenLevel(1);
		var marker = Game.Find("Marker").transform;
		// Screen is fixed at 1280 by 720, so the click is a quarter of the way across at half
		// height, and the marker lands at y 1.5 to the left of x -1.
		Program.Do("click 320 360");
		Assert.Equal(1.5, marker.position.y, 3);
		Assert.True(marker.position.x < -1);
	}
}
