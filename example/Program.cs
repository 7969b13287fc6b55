// The example host: loads scene 0 and reads typed commands from standard input, one a line, each
// followed by one frame: click NAME, drag NAME X Y, key Escape, wait SECONDS, load SCENE, show NAME.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.Start("0MainMenu");
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
			Host.Frame();
		}
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		GameObject target = words.Length > 1 ? Host.Find(words[1]) : null;
		if (words[0] == "wait" && words.Length > 1) Host.Run(Number(1));
		else if (words[0] == "load" && words.Length > 1) Application.LoadLevel(words[1]);
		else if (words[0] == "key" && words.Length > 1 && Enum.TryParse(words[1], out KeyCode key)) Host.Hold(key);
		else if (target == null) Console.WriteLine("error: no object " + (words.Length > 1 ? words[1] : "named") + " (" + line + ")");
		else if (words[0] == "click") Host.Tap(target);
		else if (words[0] == "show") Console.WriteLine(Host.Show(target));
		else if (words[0] == "drag" && words.Length > 3) Host.Drag(target, new Vector3(Number(2), Number(3), 0));
		else Console.WriteLine("error: unknown command " + line);
	}
}
