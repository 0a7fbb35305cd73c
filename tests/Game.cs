using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the scripts as the example does: its scenes, its commands, the engine's frames.
static class Game
{
	// A clean engine with the example's scenes, then the scene loaded after setup and its first frame run.
	public static void Open(string scene, Action setup = null)
	{
		EngineHost.Reset();
		Program.Register();
		if (setup != null) setup();
		EngineHost.Load(scene);
		EngineHost.Frame();
	}

	public static GameObject Find(string name) { return Program.Find(name); }
	public static T Get<T>(string name) where T : class { return Find(name).GetComponent<T>(); }
	public static bool Shown(string name) { return Find(name).activeInHierarchy; }

	// An object outside the scene's own, with a collider and that tag, to meet the scene's triggers.
	public static GameObject Visitor(string tag)
	{
		var visitor = new GameObject("Visitor") { tag = tag };
		visitor.AddComponent<BoxCollider>();
		return visitor;
	}

	public static string Output(Action action)
	{
		var before = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(before); }
		return output.ToString();
	}
}
