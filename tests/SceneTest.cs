using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide player: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest ()
	{
		Engine.Reset();
		Application.persistentDataPath = Directory.CreateTempSubdirectory("quiz-test-").FullName;
	}

	protected static T On<T> (string name = null) where T : Component, new()
	{
		return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
	}

	// What the run printed, as the device stand-in prints its views.
	protected static string Printed (Action run)
	{
		TextWriter before = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { run(); } finally { Console.SetOut(before); }
		return output.ToString();
	}

	protected static saveLoad NewSave (out master source, out infoPlayer infoP)
	{
		var save = On<saveLoad>();
		save.source = source = Resources.Load<master>("master");
		save.infoP = infoP = Resources.Load<infoPlayer>("infoPlayer");
		return save;
	}
}
