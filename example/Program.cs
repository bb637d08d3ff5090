using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads level 0 as the host does, then plays the typed mouse commands, one a line, until
/// `quit` or the end of input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Level0.Register();
		Application.LoadLevel(0);
		Play(Console.In, Console.Out);
	}

	public static void Play(TextReader input, TextWriter output)
	{
		string line;
		while ((line = input.ReadLine()) != null && line.Trim() != "quit")
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float[] numbers = words.Skip(1).Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : float.NaN).ToArray();
			string command = words.Length > 0 && !numbers.Any(float.IsNaN) ? words[0] + " " + numbers.Length : "";
			if (command == "wait 1")
			{
				Wait(numbers[0]);
			}
			else if (command == "hover 3")
			{
				Hover(new Vector3(numbers[0], numbers[1], numbers[2]));
			}
			else if (command == "click 3")
			{
				Click(new Vector3(numbers[0], numbers[1], numbers[2]));
			}
			else if (command == "look 0")
			{
				Look(output);
			}
			else
			{
				output.WriteLine("unknown command: " + line);
			}
		}
	}

	/// <summary>
	/// Runs the game for that many seconds of game time.
	/// </summary>
	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
		{
			Engine.RunFrame();
		}
	}

	public static void Hover(Vector3 point)
	{
		Engine.MovePointer(point);
		Engine.RunFrame();
	}

	/// <summary>
	/// Moves the pointer there (one frame), presses button 0 (one frame) and releases it (one frame).
	/// </summary>
	public static void Click(Vector3 point)
	{
		Hover(point);
		Engine.SetButton(true);
		Engine.RunFrame();
		Engine.SetButton(false);
		Engine.RunFrame();
	}

	/// <summary>
	/// One line for each live object with an enabled Renderer: name, position, colour (r g b a) and
	/// the text of its TextMesh, where it has one.
	/// </summary>
	static void Look(TextWriter output)
	{
		foreach (Renderer shown in UnityEngine.Object.FindObjectsOfType(typeof(Renderer)).Cast<Renderer>().Where(renderer => renderer.enabled))
		{
			Vector3 at = shown.transform.position;
			Color colour = shown.material.color;
			TextMesh text = (TextMesh)shown.GetComponent(typeof(TextMesh));
			output.WriteLine(FormattableString.Invariant($"{shown.name} at {at.x:0.##} {at.y:0.##} {at.z:0.##} colour {colour.r:0.##} {colour.g:0.##} {colour.b:0.##} {colour.a:0.##}") + (text != null ? " text \"" + text.text + "\"" : ""));
		}
	}
}
