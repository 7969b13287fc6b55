/*
 * Gives each test a fresh game run. The constructor sends Console output into a buffer, points
 * persistent data at a new temporary folder and registers the scenes; Dispose restores the console
 * and deletes the folder. Start loads a scene and runs one frame, and Do runs each typed command
 * followed by one frame. Console.Out and persistentDataPath are process-wide, which is why
 * parallel test runs are turned off for the assembly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example's scenes in a fresh persistent data folder and drives them with the typed
// commands of the example, capturing what the game prints.
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();
	protected readonly string data = Directory.CreateTempSubdirectory("kidsspa").FullName;

	protected GameTest()
	{
		Console.SetOut(output);
		Application.persistentDataPath = data;
		Scenes.Register();
	}

	protected void Start(string scene)
	{
		Host.Start(scene);
		Host.Frame();
	}

	protected void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Command(command);
			Host.Frame();
		}
	}

	/// <summary>
	/// Takes the last printed line that starts with "scene ". For example, "scene 0MainMenu\nscene
	/// 5MakeUp\r\n" gives "5MakeUp", because Trim drops the \r and Substring(6) drops the prefix.
	/// If no such line exists, Last throws.
	/// </summary>
	protected string Scene => output.ToString().Split('\n').Last(l => l.StartsWith("scene ")).Trim().Substring(6);
	protected static GameObject Find(string name) => Host.Find(name);
	protected static Vector3 Pos(string name) => Find(name).transform.position;
	protected static float Alpha(string name) => Find(name).GetComponent<SpriteRenderer>().color.a;
	protected static bool Enabled(string name) => Find(name).GetComponent<tk2dButton>().enabled;
	protected static bool Playing(string name) => Find(name).GetComponent<AudioSource>().isPlaying;

	/// <summary>
	/// With the default tolerance, Near(1f, x) passes for any x from 0.98 to 1.02.
	/// </summary>
	protected static void Near(float expected, float actual, float within = 0.02f) =>
		Assert.InRange(actual, expected - within, expected + within);

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(data, true);
	}
}
