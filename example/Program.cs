// The start: does the engine's part for the scripts in src/ and no more. It registers the scenes,
// each built in code as a loaded scene would be (objects inactive, components added, fields
// wired, then activated), then plays commands, printing after each what changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.SceneUtils;

public static class Program
{
	/// <summary>
	/// Played when no file is named on the command line; each entry is one command in the form Do
	/// reads, and its names must match objects that the scene builders below create.
	/// </summary>
	static readonly string[] DefaultSession = {
		"tap Stage1", "wait 3.5", "tap Next Button", "tap Next Button", "tap Select Button",
		"tap Previous Button", "tap Previous Button", "tap Select Button",
		"tap LightButton", "tap CameraButton", "key left shift", "enter Point1", "enter Point2",
		"enter StuntZoneIn", "enter StuntTextZone", "wait 2.5", "enter Finish", "wait 2",
	};
	/// <summary>
	/// The last report's snapshot, keyed by "scene", by an object name with the value "shown", by
	/// that name plus ".text", ".texture", ".scale", ".fill" or ".velocity", or by "pref " plus a
	/// key; Report diffs against it and then replaces it.
	/// </summary>
	static Dictionary<string, string> shown = new Dictionary<string, string>();
	/// <summary>
	/// Objects made by Obj since the last Activate, each with the active state it should end in.
	/// </summary>
	static readonly List<KeyValuePair<GameObject, bool>> built = new List<KeyValuePair<GameObject, bool>>();
	/// <summary>
	/// Buttons made so far in the current scene, which picks each one's grid cell; Activate sets it
	/// back to 0.
	/// </summary>
	static int placed;

	/// <summary>
	/// Returns 0 when every command ran or a script asked to quit, and 1 after printing the first
	/// exception, which ends the session.
	/// </summary>
	public static int Main(string[] args)
	{
		Register();
		EngineHost.Load(0);
		// One frame runs Start on the new scene's scripts, so the first report already holds what
		// Start sets.
		EngineHost.Frame();
		Report();
		try
		{
			foreach (var line in args.Length > 0 ? File.ReadAllLines(args[0]) : DefaultSession)
			{
				if (line.Trim().Length == 0) continue;
				Console.WriteLine("> " + line);
				Do(line);
				Report();
				// Checked after the report, so the changes made by the command that asked to quit
				// still print.
				if (EngineHost.QuitRequested) break;
			}
		}
		catch (Exception e)
		{
			Console.Error.WriteLine(e);
			return 1;
		}
		return 0;
	}

	public static void Register()
	{
		// Build indices: Menu 0, Car_Selection 1, Loading 15, and Level-1 to Level-10 get 2 to 11
		// (i = 3 gives Level-3 at 4); all ten levels come from the same Level builder.
		EngineHost.AddScene("Menu", 0, Menu);
		EngineHost.AddScene("Loading", 15, LoadingScreen);
		EngineHost.AddScene("Car_Selection", 1, Showroom);
		for (int i = 1; i <= 10; i++) EngineHost.AddScene("Level-" + i, 1 + i, Level);
	}

	public static void Do(string command)
	{
		// The verb is the first word; rest joins the others again with spaces, so names such as
		// "Next Button" work.
		var words = command.Trim().Split(' ');
		string verb = words[0], rest = string.Join(" ", words.Skip(1));
		switch (verb)
		{
			case "tap":
				// Clicks the centre of the named object's GUITexture rectangle, so that object
				// needs one; the first Button of a scene is (10, 10, 100, 60), so its tap lands at
				// (60, 40).
				var rect = Find(rest).GetComponent<GUITexture>().pixelInset;
				Click(rect.x + rect.width / 2, rect.y + rect.height / 2);
				break;
			case "click": Click(Number(words[1]), Number(words[2])); break;
			// The key lasts this one frame only, since Frame clears it at its end.
			case "key": EngineHost.PressKey(rest); EngineHost.Frame(); break;
			// Runs whole frames of 1/30 s: "wait 3.5" runs 105 of them.
			case "wait": EngineHost.Run(Number(rest)); break;
			case "enter":
			case "hit":
				// Both verbs use the first active object tagged Player; "enter" sends
				// OnTriggerEnter to both sides and "hit" OnCollisionEnter, and nothing is sent
				// when either side is inactive, as with a point PointCounting has already hidden.
				var player = EngineHost.SceneObjects.First(g => g.tag == "Player" && g.activeInHierarchy);
				EngineHost.Meet(player, Find(rest), verb == "enter");
				EngineHost.Frame();
				break;
			// The last word is the message and the words between it and the verb name the object:
			// "send Next Button X" sends X to "Next Button".
			case "send": Find(string.Join(" ", words.Skip(1).Take(words.Length - 2))).SendMessage(words.Last()); EngineHost.Frame(); break;
			// Activating runs Awake on this object's scripts not yet awoken and on those of its
			// active children.
			case "show": Find(rest).SetActive(true); EngineHost.Frame(); break;
			default: throw new ArgumentException("unknown command: " + command);
		}
	}

	/// <summary>
	/// The first object of the current scene with exactly this name; First throws when there is
	/// none, which ends the session.
	/// </summary>
	public static GameObject Find(string name) { return EngineHost.SceneObjects.First(g => g.name == name); }

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static void Click(float x, float y)
	{
		// Press and release fall in separate frames: Frame clears the pressed flag after the press
		// frame, and the next frame sees the button no longer held.
		EngineHost.Press(new Vector3(x, y, 0));
		EngineHost.Frame();
		EngineHost.Release();
		EngineHost.Frame();
	}

	// Prints the scene, objects shown or hidden, texts, textures, sizes, fill and speed, and saved prefs that changed.
	static void Report()
	{
		var now = new Dictionary<string, string> { { "scene", Application.loadedLevelName } };
		foreach (var g in EngineHost.SceneObjects)
		{
			// Inactive objects get no key, so hiding one shows up as a key that vanished.
			if (g.activeInHierarchy) now[g.name] = "shown";
			var text = g.GetComponent<GUIText>();
			if (text != null) now[g.name + ".text"] = text.text.Replace("\n", " ") + " (" + text.fontSize + "pt)";
			var gui = g.GetComponent<GUITexture>();
			if (gui != null && gui.texture != null) now[g.name + ".texture"] = gui.texture.name;
			// Compared as two-decimal strings, so the default scale adds no key and changes under
			// 0.005 go unreported; the stars' starting (0, 0, 1) is listed.
			if (g.transform.localScale.ToString() != Vector3.one.ToString()) now[g.name + ".scale"] = g.transform.localScale.ToString();
			var image = g.GetComponent<Image>();
			if (image != null) now[g.name + ".fill"] = image.fillAmount.ToString("F2");
			var body = g.GetComponent<Rigidbody>();
			if (body != null) now[g.name + ".velocity"] = body.velocity.ToString();
		}
		foreach (var pref in EngineHost.Prefs) now["pref " + pref.Key] = pref.Value.ToString();
		// On the first report or a new scene nothing is listed as hidden, since every key of the
		// old scene would otherwise show as gone.
		bool newScene = !shown.ContainsKey("scene") || shown["scene"] != now["scene"];
		var changed = now.Where(e => !shown.ContainsKey(e.Key) || shown[e.Key] != e.Value).ToList();
		var hidden = newScene ? new List<string>() : shown.Keys.Except(now.Keys).ToList();
		if (newScene) Console.WriteLine("  scene: " + now["scene"]);
		var appeared = changed.Where(e => e.Value == "shown").Select(e => e.Key).ToList();
		if (appeared.Count > 0) Console.WriteLine("  shown: " + string.Join(", ", appeared));
		// Keys without a dot are object names and are listed as hidden; dotted keys that vanished
		// print as "none".
		if (hidden.Any(k => !k.Contains('.'))) Console.WriteLine("  hidden: " + string.Join(", ", hidden.Where(k => !k.Contains('.'))));
		foreach (var e in changed.Where(e => e.Value != "shown" && e.Key != "scene")) Console.WriteLine("  " + e.Key + ": " + e.Value);
		foreach (var key in hidden.Where(k => k.Contains('.'))) Console.WriteLine("  " + key + ": none");
		shown = now;
	}

	// An object of the scene being built: inactive until the whole scene is wired.
	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		// Inactive at once, so AddComponent runs no Awake before the builder has set the
		// component's fields.
		g.SetActive(false);
		if (parent != null) g.transform.parent = parent.transform;
		// The wanted state waits for Activate; objects made with active false, such as GameOver,
		// stay inactive.
		built.Add(new KeyValuePair<GameObject, bool>(g, active));
		return g;
	}

	// As a loaded scene: every object takes its saved state first, then Awake runs from each root down.
	static void Activate()
	{
		// Children go first while their roots are still inactive, so their Awake waits; each
		// root's activation below then awakens its whole active subtree, so Star1, under Stars
		// under Complete, wakes only with Complete.
		foreach (var entry in built) if (entry.Value && entry.Key.transform.parent != null) entry.Key.SetActive(true);
		foreach (var entry in built) if (entry.Value && entry.Key.transform.parent == null) entry.Key.SetActive(true);
		built.Clear();
		placed = 0;
	}

	// A screen element with its own 100 x 60 rectangle on a grid.
	static GUITexture Button(string name, GameObject parent = null, bool active = true)
	{
		var gui = Obj(name, parent, active).AddComponent<GUITexture>();
		// Ten cells to a row, 125 apart across and 80 down, so rectangles never overlap: placed 12
		// gives column 2, row 1, that is (260, 90, 100, 60).
		gui.pixelInset = new Rect(10 + placed % 10 * 125, 10 + placed / 10 * 80, 100, 60);
		placed++;
		return gui;
	}

	static GUIText Label(string name, string text, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var label = Obj(name, parent, active, tag).AddComponent<GUIText>();
		label.text = text;
		label.gameObject.AddComponent<GUITextSize>();
		return label;
	}

	static Texture2D Art(string name) { return new Texture2D { name = name }; }

	static GameObject Zone(string name, float z, string tag = "Untagged")
	{
		var zone = Obj(name, null, true, tag);
		zone.AddComponent<BoxCollider>();
		// Meet ignores positions, so which zones are reached is decided by the enter commands, not
		// by z.
		zone.transform.position = new Vector3(0, 0, z);
		return zone;
	}

	static void Menu()
	{
		Obj("Ads").AddComponent<Mainadds>();
		Label("Title", "Select Stage");
		var loading = Obj("Loading");
		Label("Loading Text", "Loading...", loading);
		var stages = Obj("Stages").AddComponent<StagesEnables>();
		// Stage1 to Stage10 are the menu's first ten Buttons and fill the first row; Stage1 is
		// tapped at (60, 40).
		stages.StagesObjects = Enumerable.Range(1, 10).Select(i => Button("Stage" + i).transform).ToArray();
		stages.StageTexture = Enumerable.Range(1, 10).Select(i => Art("stage " + i)).ToArray();
		stages.LookTexture = Art("lock");
		stages.Loading = loading;
		Activate();
	}

	static void LoadingScreen()
	{
		Obj("Loader").AddComponent<GoToMenu>();
		Label("Loading Text", "Loading...").gameObject.AddComponent<GUITextureAnimation>();
		Activate();
	}

	static void Showroom()
	{
		var rhinos = Enumerable.Range(1, 3).Select(i => Obj("Rhino" + i)).ToArray();
		rhinos[0].AddComponent<RCCCarControllerV2>();
		var lockText = Label("LockText", "", null, true, "CarLockText").gameObject;
		foreach (var name in new[] { "Next Button", "Previous Button" })
		{
			var carousel = Button(name).gameObject.AddComponent<Button_Which_Show_Car_OneByOne>();
			carousel.Car1 = rhinos[0];
			carousel.Car2 = rhinos[1];
			carousel.Car3 = rhinos[2];
			carousel.LockText = lockText;
		}
		Obj("Showroom Camera").AddComponent<CameraRotation>();
		var description = Obj("Description").AddComponent<InAppPurchase_Description>();
		description.RhinoName = Label("RhinoName", "").gameObject;
		description.RhinoDescription = Label("RhinoDescription", "").gameObject;
		description.Price = Label("Price", "").gameObject;
		Button("Lock").gameObject.AddComponent<Lock_And_Unlock_Car>().Lock = Art("lock");
		Button("Select Button").gameObject.AddComponent<SelectCar>().LockText = lockText;
		Obj("Sound").AddComponent<ForStoppingSound>().Player = rhinos[0];
		Activate();
	}

	static void Level()
	{
		var level = Obj("Level");
		var gameOver = Obj("GameOver", null, false);
		var complete = Obj("Complete");
		var stars = Obj("Stars", complete).AddComponent<StarAccordintToScore>();
		stars.Star1 = Obj("Star1", stars.gameObject);
		stars.Star2 = Obj("Star2", stars.gameObject);
		stars.Star3 = Obj("Star3", stars.gameObject);
		foreach (var star in new[] { stars.Star1, stars.Star2, stars.Star3 }) star.transform.localScale = new Vector3(0, 0, 1);

		var player = Obj("Player", null, true, "Player");
		player.AddComponent<Rigidbody>();
		player.AddComponent<BoxCollider>();
		player.AddComponent<RCCCarControllerV2>();
		player.AddComponent<PointCounting>();
		var cars = player.AddComponent<Car_Unlock>();
		cars.Car1 = Obj("Car1", player);
		cars.Car2 = Obj("Car2", player);
		cars.Car3 = Obj("Car3", player);
		var driver = Obj("Driver", player);
		var hands = driver.AddComponent<IKScript>();
		hands.ik = driver.AddComponent<FullBodyBipedIK>();
		hands.RH = Obj("RH", driver).transform;
		hands.LH = Obj("LH", driver).transform;
		hands.RHS = Obj("RHS", driver).transform;
		hands.LHS = Obj("LHS", driver).transform;
		// Three zones tagged Point at z 20, 40 and 60, so PointCounting's Start counts a
		// TotalPoint of 3.
		for (int i = 1; i <= 3; i++) Zone("Point" + i, 20 * i, "Point");

		var timer = Label("TimerText", "", level);
		timer.gameObject.AddComponent<TimerClass>();
		Fade(timer.gameObject, level, gameOver, complete);
		var terrain = Zone("Terrain", -20, "Terrain");
		terrain.AddComponent<CollisionWithTerrain>();
		Fade(terrain, level, gameOver, complete);

		var views = Button("CameraButton", level).gameObject.AddComponent<CameraViewHandlingButton>();
		var lights = Button("LightButton", level).gameObject.AddComponent<Light_OnOff>();
		lights.GetComponent<GUITexture>().texture = Art("lights off");
		lights.ClickTexture = Art("lights on");
		foreach (var car in new[] { cars.Car1, cars.Car2, cars.Car3 })
		{
			// "Car2" gives number "2"; car 1's suffix is empty, so its cameras are RCC_Camera,
			// SteeringCamera and Engine_Camera, while car 2's are RCC_Camera2 and so on; only each
			// car's RCC_Camera starts active.
			string number = car.name.Substring(3), suffix = number == "1" ? "" : number;
			foreach (var view in new[] { "RCC_Camera", "SteeringCamera", "Engine_Camera" })
			{
				var camera = Obj(view + suffix, car, view == "RCC_Camera");
				camera.AddComponent<Camera>();
				// Looked up by the camera's name, so CameraViewHandlingButton needs a public field
				// of each of these names; otherwise GetField gives null and SetValue throws.
				typeof(CameraViewHandlingButton).GetField(view + suffix).SetValue(views, camera);
			}
			typeof(Light_OnOff).GetField("LightObject_Car" + number).SetValue(lights, Obj("Light" + number, car, false));
		}

		var nitro = Obj("Nitro", level);
		var boost = nitro.AddComponent<Nitro>();
		boost.vehicle = player;
		var bar = nitro.AddComponent<Nitro_Fill_UnFill>();
		bar.time = boost.waitTime = 4;
		bar.NitroFill = Obj("NitroBar", level).AddComponent<Image>();

		var stuntCamera = Obj("Stunt_Camera", null, false);
		stuntCamera.AddComponent<Camera>();
		var zoneIn = Zone("StuntZoneIn", 70).AddComponent<CameraActivation_Script>();
		// views.RCC_Camera holds car 1's camera, set in the first pass of the loop above, so both
		// zones get that camera and not one of cars 2 or 3.
		zoneIn.RCC_Camera = views.RCC_Camera;
		zoneIn.Stunt_Camera = stuntCamera;
		var zoneOut = Zone("StuntZoneOut", 90).AddComponent<CameraDeactivation_Script>();
		zoneOut.RCC_Camera = views.RCC_Camera;
		zoneOut.Stunt_Camera = stuntCamera;
		Zone("StuntTextZone", 80).AddComponent<StuntTextActivation>().Text = Label("StuntText", "Stunt!", level, false, "StuntText").gameObject;
		var gate = Zone("Gate", 100);
		gate.AddComponent<Animator>().enabled = false;
		gate.AddComponent<ActivateAnimation>();

		var finish = Zone("Finish", 120).AddComponent<EndPoint>();
		finish.Level = level;
		finish.GameOver = gameOver;
		finish.Complete = complete;
		finish.player = player;
		finish.gas = Button("gas", level).gameObject;
		finish.brake = Button("brake", level).gameObject;
		finish.hand = Button("hand", level).gameObject;
		finish.left = Button("left", level).gameObject;
		finish.right = Button("right", level).gameObject;

		var pauseDialog = Obj("PauseDialog", null, false);
		var pauseButton = Button("PauseButton", level).gameObject;
		foreach (var answer in new[] { "Yes", "No" })
		{
			// These buttons sit under the inactive PauseDialog, so their Awake waits until the
			// dialog is shown, for example by "show PauseDialog".
			var button = Button(answer, pauseDialog).gameObject.AddComponent<Yes_No_Buttons>();
			button.Yes = answer == "Yes";
			button.No = answer == "No";
			button.PauseButton = pauseButton;
			button.CameraButton = views.gameObject;
		}
		var ads = Obj("Results").AddComponent<nativeadvanced>();
		ads.pauseUi = pauseDialog;
		ads.CompleteUi = complete;
		ads.FailUi = gameOver;
		ads.adsPanel = Obj("AdsPanel", null, false);

		var map = Obj("Map", level);
		map.AddComponent<MapCamera>();
		Obj("MapView", map).AddComponent<Camera>();
		// The MainCamera tag makes it Camera.main; it stands at (0, 30, -30) turned toward the
		// origin.
		var mainCamera = Obj("Main Camera", null, true, "MainCamera");
		mainCamera.AddComponent<Camera>();
		mainCamera.transform.position = new Vector3(0, 30, -30);
		mainCamera.transform.LookAt(Vector3.zero);
		var ground = Obj("Ground");
		// A 400 x 1 x 400 box centred at y -0.5, so its top lies at y 0.
		ground.AddComponent<BoxCollider>().size = new Vector3(400, 1, 400);
		ground.transform.position = new Vector3(0, -0.5f, 0);
		Obj("Marker").AddComponent<PlaceTargetWithMouse>();
		Activate();
	}

	static void Fade(GameObject target, GameObject level, GameObject gameOver, GameObject complete)
	{
		var fade = target.AddComponent<FadeScript>();
		fade.fadeTexture = Art("fade");
		fade.Level = level;
		fade.GameOver = gameOver;
		fade.Complete = complete;
	}
}
