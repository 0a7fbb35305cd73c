/*
 * Checks the car-selection showroom: the Previous and Next carousel over three rhinos with its
 * camera targets, the orbiting camera, the labels and lock overlay for the shown rhino, Select,
 * and the StopAllAudio message. The state passes through statics of Button_Which_Show_Car_OneByOne
 * and CameraRotation, which some tests set directly before running a frame. Select either saves
 * Car and loads the scene named by LevelName or shows the lock message.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShowroomTests
{
	static void AssertOnlyShown(string shown, params string[] all)
	{
		// Compares one shown flag per name, so exactly the named rhino is active and the rest are
		// hidden.
		Assert.Equal(all.Select(n => n == shown), all.Select(Game.Shown));
	}

	[Fact]
	public void CarouselWrapsAtBothEndsAndPlacesTheCamera()
	{
		// As on the first load, before any camera has woken; the buttons wake first in this scene.
		Game.Open("Car_Selection", () => CameraRotation.CameraPosition = null);
		// The first frame has already brought the camera 40/30 closer than the first target
		// (20,15,-50), whose magnitude is about 55.90.
		Assert.Equal(new Vector3(20, 15, -50).magnitude - 40 / 30f, Game.Find("Showroom Camera").transform.position.magnitude, 3);
		string[] rhinos = { "Rhino1", "Rhino2", "Rhino3" };
		// Moving Rhino3 to (5,0,0) shows that its target is its position plus (20,15,50), which
		// gives (25,15,50).
		Game.Find("Rhino3").transform.position = new Vector3(5, 0, 0);
		Game.Find("LockText").SetActive(true);
		Program.Do("tap Previous Button");
		// Previous from the first rhino wraps to index 2, and Next from there wraps to index 0.
		Assert.Equal(2, Button_Which_Show_Car_OneByOne.CounterForCar);
		AssertOnlyShown("Rhino3", rhinos);
		Assert.Equal(new Vector3(25, 15, 50), CameraRotation.Temp);
		Assert.False(Game.Shown("LockText"));
		Program.Do("tap Next Button");
		Assert.Equal(0, Button_Which_Show_Car_OneByOne.CarSelectedIndex);
		AssertOnlyShown("Rhino1", rhinos);
		Assert.Equal(new Vector3(20, 15, -50), CameraRotation.Temp);
		Program.Do("tap Next Button");
		AssertOnlyShown("Rhino2", rhinos);
		Assert.Equal(new Vector3(-20, 15, 50), CameraRotation.Temp);
	}

	[Fact]
	public void CameraOrbitsTheRhinoAndClosesInWhileFartherThan16()
	{
		Game.Open("Car_Selection");
		var camera = Game.Find("Showroom Camera").transform;
		camera.position = new Vector3(0, 0, -50);
		// In a 0.1 s frame the camera at 50 units closes to 46 and turns to -3 degrees, so 40
		// units and 30 degrees a second; at 10 units, below 16, the distance stays put.
		EngineHost.Frame(0.1f);
		Assert.Equal(46, camera.position.magnitude, 3);
		Assert.Equal(-3, System.Math.Atan2(camera.position.x, -camera.position.z) * 180 / System.Math.PI, 3);
		camera.position = new Vector3(0, 0, -10);
		EngineHost.Frame(0.1f);
		Assert.Equal(10, camera.position.magnitude, 3);
	}

	[Theory]
	[InlineData(0, "White Rhino", " Power : 300 HP \n\nSpeed : 40 mph", "1$")]
	[InlineData(1, "Sumatran Rhino", " Power : 400 HP \n\nSpeed : 55 mph", "1.5$")]
	[InlineData(2, "javan Rhino", " Power : 600 HP \n\nSpeed : 62 mph", "2$")]
	public void LabelsDescribeTheShownRhino(int index, string name, string description, string price)
	{
		Game.Open("Car_Selection");
		Button_Which_Show_Car_OneByOne.CounterForCar = index;
		EngineHost.Frame();
		// CounterForCar picks the name, description and price shown.
		Assert.Equal(new[] { name, description, price }, new[] { "RhinoName", "RhinoDescription", "Price" }.Select(n => Game.Get<GUIText>(n).text));
	}

	[Theory]
	[InlineData(0, 0, null)]
	[InlineData(1, 0, "lock")]
	[InlineData(1, 1, null)]
	[InlineData(2, 0, "lock")]
	[InlineData(2, 1, null)]
	public void LockOverlayCoversLockedRhinos(int index, int unlocked, string texture)
	{
		// Only the rhino's own CarN key is set, where N is index plus 1; index 0 stays uncovered
		// even with Car1 at 0.
		Game.Open("Car_Selection", () => PlayerPrefs.SetInt("Car" + (index + 1), unlocked));
		Button_Which_Show_Car_OneByOne.CarSelectedIndex = index;
		EngineHost.Frame();
		var shown = Game.Get<GUITexture>("Lock").texture;
		Assert.Equal(texture, shown == null ? null : shown.name);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 2)]
	[InlineData(2, 3)]
	public void SelectSavesTheRhinoAndLoadsTheLevel(int nexts, int car)
	{
		// Car2 and Car3 are unlocked, so zero to two Next taps save Car 1 to 3 and load Level-4
		// from LevelName.
		Game.Open("Car_Selection", () => { PlayerPrefs.SetString("LevelName", "Level-4"); PlayerPrefs.SetInt("Car2", 1); PlayerPrefs.SetInt("Car3", 1); });
		for (int i = 0; i < nexts; i++) Program.Do("tap Next Button");
		Program.Do("tap Select Button");
		Assert.Equal(car, PlayerPrefs.GetInt("Car"));
		Assert.Equal("Level-4", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "Unlock At Level 4")]
	[InlineData(2, "Unlock At Level 6")]
	public void SelectRefusesALockedRhino(int nexts, string message)
	{
		// Without unlock keys, Select stays in Car_Selection, leaves Car at 0 and shows the
		// rhino's unlock level: 4 for the second, 6 for the third.
		Game.Open("Car_Selection", () => PlayerPrefs.SetString("LevelName", "Level-4"));
		for (int i = 0; i < nexts; i++) Program.Do("tap Next Button");
		Program.Do("tap Select Button");
		Assert.Equal("Car_Selection", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Car"));
		Assert.True(Game.Shown("LockText"));
		Assert.Equal(message, Game.Get<GUIText>("LockText").text);
	}

	[Fact]
	public void EngineSoundIsSetUpSilentAndStopAllAudioStopsEverySource()
	{
		Game.Open("Car_Selection");
		var engine = Game.Get<AudioSource>("Rhino1");
		Assert.False(engine.isPlaying);
		// This source is added after the scene has loaded, so StopAllAudio must also reach sources
		// that appeared after startup.
		var music = Game.Find("Sound").AddComponent<AudioSource>();
		engine.Play();
		music.Play();
		Program.Do("send Sound StopAllAudio");
		Assert.False(engine.isPlaying || music.isPlaying);
	}
}
