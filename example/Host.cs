// The host's part of Unity's player: it loads the game's scenes, runs frames, turns typed commands into touches,
// keys and typing, and prints what the screen shows.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
	readonly TextWriter output;

	/// <summary>
	/// Sets the engine's shared statics, so it must run before Start: LoadScene builds scenes
	/// through the SceneLoader set here, and QuitRequested, being static, is cleared in case an
	/// earlier host set it.
	/// </summary>
	public Host(TextWriter output, string prefs)
	{
		this.output = output;
		Engine.Output = output;
		Engine.QuitRequested = false;
		Engine.SceneLoader = Scenes.Build;
		PlayerPrefs.Open(prefs);
	}

	public bool Quit => Engine.QuitRequested;

	public void Start(string scene)
	{
		Engine.LoadScene(scene);
		// One frame after loading gives the new scene's scripts their Start and first Update
		// before any command is read.
		Frames(1);
	}

	public void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Step();
	}

	/// <summary>
	/// Rounds to whole frames of FrameTime, at least one: 0.5 s gives 25 frames, while 0.001 s
	/// rounds to 0 and is raised to 1.
	/// </summary>
	public void Wait(float seconds) => Frames(Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)));

	static float F(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	// Presses at the first point, moves to the second over the seconds given while held, then releases.
	void Touch(float x1, float y1, float x2, float y2, float seconds)
	{
		Engine.Pointer(x1, y1);
		Engine.Press();
		Frames(1);
		// With 0 seconds, as click passes, n is 0 and the loop is skipped, so the press lasts one
		// frame; otherwise the point moves 1/n of the way each frame and reaches the second point
		// at i = n.
		int n = (int)Math.Round(seconds / Engine.FrameTime);
		for (int i = 1; i <= n; i++)
		{
			Engine.Pointer(x1 + (x2 - x1) * i / n, y1 + (y2 - y1) * i / n);
			Frames(1);
		}
		Engine.Release();
		Frames(2);
	}

	public void Run(string line)
	{
		var w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Missing words raise IndexOutOfRangeException, bad numbers FormatException and an unknown
		// key name ArgumentException from Enum.Parse; these are reported as unreadable, and any
		// other exception propagates.
		try
		{
			switch (w.FirstOrDefault())
			{
				case null: break;
				case "click": Touch(F(w[1]), F(w[2]), F(w[1]), F(w[2]), 0); break;
				case "hold": Touch(F(w[1]), F(w[2]), F(w[1]), F(w[2]), F(w[3])); break;
				case "drag": Touch(F(w[1]), F(w[2]), F(w[3]), F(w[4]), F(w[5])); break;
				case "key":
					var key = Enum.Parse<KeyCode>(w[1]);
					Engine.Key(key, true);
					Frames(1);
					Engine.Key(key, false);
					Frames(1);
					break;
				case "type":
					// Everything after the command word, inner spaces kept: "type  two words"
					// sends "two words".
					Engine.Type(line.Trim().Substring(4).TrimStart());
					Frames(1);
					break;
				case "press":
					// Finds the button by object name and invokes its listeners directly, with no
					// touch or pointer position involved.
					var button = GameObject.Find(w[1])?.GetComponent<Button>();
					if (button == null) output.WriteLine($"no button {w[1]} on the screen");
					else
					{
						button.onClick.Invoke();
						Frames(1);
					}
					break;
				case "wait": Wait(F(w[1])); break;
				case "look": Look(); break;
				default: output.WriteLine($"unknown command: {line}"); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			output.WriteLine($"cannot read: {line}");
		}
	}

	public void Look(TextWriter to = null)
	{
		var output = to ?? this.output;
		output.WriteLine("-- screen --");
		foreach (var d in Engine.Screen) output.WriteLine("  " + d);
		output.WriteLine("-- objects --");
		foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
		{
			var mat = g.GetComponent<Renderer>()?.material;
			// The first that is set wins: sprite name, then TextMesh text, then the material's
			// texture name, then the material name; an empty TextMesh text ends the chain, so
			// nothing is printed for it.
			string shows = g.GetComponent<SpriteRenderer>()?.sprite?.name ?? g.GetComponent<TextMesh>()?.text ?? mat?.mainTexture?.name ?? mat?.name;
			string playing = g.GetComponent<Animator>()?.state;
			var scroll = mat?.GetTextureOffset("_MainTex") ?? new Vector2(0, 0);
			output.WriteLine($"  {g.name} {g.transform.position} heading {g.transform.eulerAngles.y:F0}"
				+ (string.IsNullOrEmpty(shows) ? "" : " shows " + shows) + (playing == null ? "" : " playing " + playing)
				+ (scroll.x == 0 && scroll.y == 0 ? "" : $" scrolled {scroll.x:F2}, {scroll.y:F2}"));
		}
	}
}
