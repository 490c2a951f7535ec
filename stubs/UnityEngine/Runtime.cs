// Stand-in for the Unity engine (UnityEngine): the player loop on simulated time, coroutines,
// Time and Application. The host (example/, tests/) builds a level's objects, then runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction {}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
		internal double resumeAt;
		internal int resumeFrame;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		internal static double now;
		public static float time { get { return (float)now; } }
	}

	public enum SystemLanguage { English, French }

	public static class Application
	{
		static string persistent;
		public static int targetFrameRate = -1;
		public static int loadedLevel;
		// The level the game asked for in the last frames, -1 if none: the host builds it.
		public static int requestedLevel = -1;

		/// <summary>
		/// Unlike Unity, nothing loads here: the request is only recorded, and the host must build
		/// the level and call Engine.LoadLevel, which clears it.
		/// </summary>
		public static void LoadLevel (int level) { requestedLevel = level; }

		public static string persistentDataPath
		{
			get {
				if (persistent == null)
					persistent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "DefaultCompany", "quiz");
				Directory.CreateDirectory(persistent);
				return persistent;
			}
			set { persistent = value; }
		}

		public static SystemLanguage systemLanguage
		{
			get {
				// Only English or French comes back, chosen from the LANG variable; Unity reports
				// many more languages from the system.
				string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
				return lang.StartsWith("fr") ? SystemLanguage.French : SystemLanguage.English;
			}
		}
	}

	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool sceneRunning;
		static double fixedAcc;
		static int frameCount;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		// What the scripts threw or logged as errors, as Unity's console would show them.
		public static List<string> errors = new List<string>();

		public static float frameTime
		{
			get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30); }
		}

		// Drops the level's objects (assets and objects kept with DontDestroyOnLoad stay) before
		// the host builds the next one.
		public static void LoadLevel (int level)
		{
			// Dropped behaviours get no OnDisable or OnDestroy, which Unity sends as it unloads a
			// scene.
			foreach (var go in objects.ToArray()) if (!go.keep) { StopCoroutines(go); objects.Remove(go); }
			Application.loadedLevel = level;
			Application.requestedLevel = -1;
			sceneRunning = false;
		}

		// Drops every object, kept ones too, and starts the clock and the settings afresh.
		public static void Reset ()
		{
			foreach (var go in objects) go.keep = false;
			LoadLevel(0);
			errors.Clear();
			Time.now = fixedAcc = 0;
			Time.timeScale = 1;
			Time.fixedDeltaTime = 0.02f;
			Application.targetFrameRate = -1;
			PlayerPrefs.DeleteAll();
		}

		public static void Frame ()
		{
			sceneRunning = true;
			foreach (var go in objects.ToArray()) if (go.activeInHierarchy) Awaken(go);
			foreach (var mb in Behaviours())
				if (mb.awoken && !mb.started) {
					mb.started = true;
					if (Invoke(mb, "Start") is IEnumerator e) mb.StartCoroutine(e);
				}
			double dt = frameTime * Time.timeScale;
			fixedAcc += dt;
			Time.deltaTime = Time.fixedDeltaTime;
			while (Time.fixedDeltaTime > 0 && fixedAcc >= Time.fixedDeltaTime - 1e-6) {
				fixedAcc -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (var mb in Behaviours()) if (mb.started) Invoke(mb, "FixedUpdate");
			}
			Time.now += dt;
			Time.deltaTime = (float)dt;
			frameCount++;
			foreach (var mb in Behaviours()) if (mb.started) Invoke(mb, "Update");
			foreach (var c in coroutines.ToArray()) if (!c.done && Ready(c)) Step(c);
			coroutines.RemoveAll(c => c.done);
			foreach (var mb in Behaviours()) if (mb.started) Invoke(mb, "LateUpdate");
		}

		// Runs frames for that much game time, or until the game asks for a level.
		public static void Run (float seconds)
		{
			double end = Time.now + seconds;
			while (Time.now < end - 1e-6 && Application.requestedLevel < 0) Frame();
		}

		public static bool RunUntil (Func<bool> done, float maxSeconds)
		{
			double end = Time.now + maxSeconds;
			while (!done()) {
				if (Time.now >= end) return false;
				Frame();
			}
			return true;
		}

		internal static void Log (string message)
		{
			errors.Add(message);
			Console.Error.WriteLine(message);
		}

		static List<MonoBehaviour> Behaviours ()
		{
			var list = new List<MonoBehaviour>();
			foreach (var go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (var c in go.components.ToArray())
						if (c is MonoBehaviour mb && mb.enabled) list.Add(mb);
			return list;
		}

		internal static void Awaken (GameObject go)
		{
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.awoken && go.activeInHierarchy) {
					mb.awoken = true;
					Invoke(mb, "Awake");
				}
			foreach (var child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Awaken(child.gameObject);
		}

		internal static void StopCoroutines (GameObject go)
		{
			foreach (var c in coroutines)
				for (Transform t = c.owner.transform; t != null; t = t.parent)
					if (t.gameObject == go) c.done = true;
		}

		internal static MethodInfo Method (Type type, string name, int args)
		{
			var key = (type, name, args);
			if (!methods.TryGetValue(key, out MethodInfo m)) {
				for (Type t = type; t != null && m == null; t = t.BaseType)
					foreach (var candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == name && candidate.GetParameters().Length == args) { m = candidate; break; }
				methods[key] = m;
			}
			return m;
		}

		static object Invoke (MonoBehaviour mb, string name)
		{
			MethodInfo m = Method(mb.GetType(), name, 0);
			return m == null ? null : Call(mb, m, null);
		}

		internal static object Call (MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try {
				return m.Invoke(mb, args);
			} catch (TargetInvocationException e) {
				Log(mb.GetType().Name + "." + m.Name + ": " + e.InnerException);
				return null;
			}
		}

		static bool Ready (Coroutine c)
		{
			object y = c.routine.Current;
			if (y is WaitForSeconds) return Time.now >= c.resumeAt - 1e-6;
			if (y is Coroutine inner) return inner.done;
			return frameCount >= c.resumeFrame;
		}

		internal static void Step (Coroutine c)
		{
			try {
				if (!c.routine.MoveNext()) { c.done = true; return; }
			} catch (Exception e) {
				Log(c.owner.GetType().Name + " coroutine: " + e);
				c.done = true;
				return;
			}
			if (c.routine.Current is WaitForSeconds w) c.resumeAt = Time.now + w.seconds;
			else c.resumeFrame = frameCount + 1;
		}
	}
}
