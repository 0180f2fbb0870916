// A game played through the example's host, as a new player on a fresh launch, with PlayerPrefs of its own.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs.json");
	public readonly Host Host;

	public Game()
	{
		// A fresh launch: the scripts' statics start from their defaults.
		foreach (var t in typeof(banda).Assembly.GetTypes())
			foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly)
					f.SetValue(null, f.GetValue(null) is Array a ? Array.CreateInstance(f.FieldType.GetElementType(), a.Length)
						: f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		Time.timeScale = 1;
		Physics.gravity = new Vector3(0, -9.81f, 0);
		UnityEngine.Random.InitState(7);
		Host = new Host(output, prefs);
	}

	public Game Start(string scene)
	{
		Host.Start(scene);
		return this;
	}

	public Game Do(params string[] commands)
	{
		foreach (var c in commands) Host.Run(c);
		return this;
	}

	// Plays on, a frame at a time, until the condition holds or the seconds run out.
	public bool Until(Func<bool> condition, float seconds)
	{
		for (int i = 0; i * Engine.FrameTime < seconds; i++)
		{
			if (condition()) return true;
			Host.Frames(1);
		}
		return condition();
	}

	// What has been printed since the last call.
	int read;
	public string Said()
	{
		string all = output.ToString(), news = all.Substring(read);
		read = all.Length;
		return news;
	}

	public string Screen => string.Join("\n", Engine.Screen);

	public string Look()
	{
		var seen = new StringWriter();
		Host.Look(seen);
		return seen.ToString();
	}

	public void Dispose() => File.Delete(prefs);
}
