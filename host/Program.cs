// The start: `dotnet run --project host [SCENE]` opens "Loading" (or SCENE) and reads commands from stdin.
using System;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		Game.Start(args.Length > 0 ? args[0] : "Loading", Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt");
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null) Console.Write(Game.Command(line));
		Engine.Close();
	}
}
