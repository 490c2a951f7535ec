using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one process-wide player: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest ()
	{
		Engine.Reset();
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		Environment.SetEnvironmentVariable("WWW_ROOT", null);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", null);
		Application.persistentDataPath = Directory.CreateTempSubdirectory("quiz-test-").FullName;
	}

	// The content server stand-in, stubs/server in the checkout.
	protected static void Online ()
	{
		string dir = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(dir, "stubs", "server"))) dir = Path.GetDirectoryName(dir);
		Environment.SetEnvironmentVariable("WWW_ROOT", Path.Combine(dir, "stubs", "server"));
	}

	protected static string Stored (string name)
	{
		return File.ReadAllText(Path.Combine(Application.persistentDataPath, name));
	}

	// A question file as the game's quiz decrypts it.
	protected static string Questions (string file)
	{
		var quiz = On<Gears_Quest_Script>();
		quiz.gameObject.SetActive(false);
		return quiz.decrypt(file);
	}

	// Answers the question shown, then waits for the next one.
	protected static void Click (Host host, bool rightly, bool next = true)
	{
		Host.Shown(host.gears, out Button[] buttons, out Text[] texts, out _, out string right);
		buttons[Array.FindIndex(texts, t => (t.text == right) == rightly)].onClick.Invoke();
		if (next) Assert.True(Engine.RunUntil(() => Host.Shown(host.gears, out _, out _, out _, out _), 5));
	}

	protected static string Bundled (string resource)
	{
		return File.ReadAllText(Path.Combine(Resources.root, "textesEnc", resource + ".txt"));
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
