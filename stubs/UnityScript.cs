// Stand-in for the UnityScript runtime (UnityScript.Lang), which compiled UnityScript code
// calls; no package serves it.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	// UnityScript's growable array of objects.
	public class Array
	{
		readonly List<object> items = new List<object>();

		public Array (System.Array values) { foreach (object v in values) items.Add(v); }

		public static implicit operator Array (System.Array values) { return new Array(values); }

		public int length { get { return items.Count; } }

		public object this[int index] { get { return items[index]; } set { items[index] = value; } }

		public System.Array ToBuiltin (Type type)
		{
			var result = System.Array.CreateInstance(type, items.Count);
			for (int i = 0; i < items.Count; i++) result.SetValue(Convert.ChangeType(items[i], type), i);
			return result;
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt (string value) { return int.Parse(value); }
	}
}
