// Stand-in for the Unity engine (UnityEngine): PlayerPrefs in memory, Resources read from the
// Resources folder beside the program, and WWW read from the folder named by WWW_ROOT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static int GetInt (string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static string GetString (string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static bool HasKey (string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll () { prefs.Clear(); }
		public static void Save () {}
	}

	public class TextAsset : Object
	{
		public string text;
		public TextAsset (string text) { this.text = text; }
	}

	public static class Resources
	{
		public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };

		// A TextAsset from <path>.txt, an asset from the JSON of its public fields; null when
		// there is no such file, as in Unity.
		public static Object Load (string path, Type type)
		{
			string file = Path.Combine(root, path);
			if (type == typeof(TextAsset) && File.Exists(file + ".txt"))
				return new TextAsset(File.ReadAllText(file + ".txt")) { name = Path.GetFileName(path) };
			if (typeof(ScriptableObject).IsAssignableFrom(type) && File.Exists(file + ".json")) {
				var asset = (Object)JsonSerializer.Deserialize(File.ReadAllText(file + ".json"), type, json);
				asset.name = Path.GetFileName(path);
				return asset;
			}
			return null;
		}

		public static T Load<T> (string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static void UnloadUnusedAssets () {}
	}

	// A request answered at once from <WWW_ROOT>/<host>/<path> (index.html for a bare host);
	// without WWW_ROOT or that file, error is set, as on a phone with no network.
	public class WWW
	{
		public string text = "";
		public string error;

		public WWW (string url)
		{
			string root = Environment.GetEnvironmentVariable("WWW_ROOT");
			var uri = new Uri(url);
			string local = uri.AbsolutePath.Trim('/');
			string file = string.IsNullOrEmpty(root) ? null : Path.Combine(root, uri.Host, local == "" ? "index.html" : local);
			if (file != null && File.Exists(file)) text = File.ReadAllText(file);
			else error = "Could not resolve host: " + uri.Host;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public Vector3 centerOfMass;
	}

	public class Collider : Component {}

	public class WheelCollider : Collider
	{
		public float steerAngle, rpm, brakeTorque, motorTorque;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.TryGetValue(name, out bool v) && v; }
	}

	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class Sprite : Object {}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
		Material own;
		// Like Unity, material gives this renderer its own copy of the shared material.
		public Material material
		{
			get { return own ?? (own = new Material { name = sharedMaterial.name, mainTexture = sharedMaterial.mainTexture }); }
			set { own = value; }
		}
	}

	public class Mesh : Object
	{
		Vector2[] uvs = new Vector2[0];
		// Like Unity, uv hands out and takes copies.
		public Vector2[] uv { get { return (Vector2[])uvs.Clone(); } set { uvs = (Vector2[])value.Clone(); } }
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh = new Mesh();
		Mesh own;
		// Like Unity, mesh gives this object its own copy of the shared mesh.
		public Mesh mesh
		{
			get { return own ?? (own = new Mesh { uv = sharedMesh.uv }); }
			set { own = value; }
		}
	}
}
