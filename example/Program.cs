// Starts the game as Unity's player would: `dotnet run --project example [-- SCENE]`, then one command a line.
using System;
using System.IO;

public static class Program
{
	public static void Main(string[] args)
	{
		string prefs = Environment.GetEnvironmentVariable("GOLF_PREFS");
		if (string.IsNullOrEmpty(prefs))
		{
			string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "golf");
			Directory.CreateDirectory(dir);
			prefs = Path.Combine(dir, "PlayerPrefs.json");
		}
		var host = new Host(Console.Out, prefs);
		host.Start(args.Length > 0 ? args[0] : "menu");
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null) host.Run(line);
	}
}
