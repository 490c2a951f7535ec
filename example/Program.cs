// The start: dotnet run --project example -- MODE COURSE (MODE: regular, practice, master, vs).
using System;

public static class Program
{
	public static int Main (string[] args)
	{
		string mode = args.Length > 0 ? args[0] : "regular";
		if (Array.IndexOf(new[] { "regular", "practice", "master", "vs" }, mode) < 0 || args.Length > 2) {
			Console.Error.WriteLine("usage: dotnet run --project example -- regular|practice|master|vs [COURSE]");
			return 2;
		}
		var host = new Host(mode, args.Length > 1 ? int.Parse(args[1]) : 3);
		host.Play();
		return UnityEngine.Engine.errors.Count == 0 ? 0 : 1;
	}
}
