// The start: builds the scene, runs Start on every script, then reads commands, one a line, until
// the input ends, and prints what they cause.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;

Scene.Build();
Scene.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
	// Empty entries are dropped, so repeated spaces separate words like one space, and a blank
	// line gives no words and is skipped below.
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	try
	{
		if (words.Length > 0)
		{
			Run(words);
		}
	}
	catch (TargetInvocationException e)
	{
		// Scene.Send calls the script's method through reflection, so an exception thrown inside
		// the script arrives wrapped, and its own message is in InnerException.
		Console.WriteLine("error in the script: " + e.InnerException.Message);
	}
	catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is InvalidCastException)
	{
		// These come from bad input, such as a word Number cannot parse, a missing argument
		// ("wait" alone) or a word Convert cannot change. The loop then goes on to the next line.
		Console.WriteLine("bad arguments: " + line);
	}
}

static void Run(string[] words)
{
	// Looked up before the switch for touch and show; Scene.Find also finds hidden objects.
	GameObject target = words.Length > 1 ? Scene.Find(words[1]) : null;
	switch (words[0])
	{
		case "wait":
			Wait(Number(words[1]));
			return;
		case "tilt":
			Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
			return;
		case "ads":
			// Any word other than "on" turns the ad off.
			Advertisement.ready = words[1] == "on";
			Console.WriteLine("ad ready: " + Advertisement.ready);
			return;
		case "touch":
		case "show":
			if (target == null)
			{
				Console.WriteLine("unknown object: " + words[1]);
			}
			else if (words[0] == "show")
			{
				Show(target);
			}
			else if (!Scene.Touch(words[1]))
			{
				Console.WriteLine(words[1] + " has no trigger");
			}
			return;
	}
	// A word that is not a command is read as "object method arguments", so "menu openMenu" calls
	// openMenu on every script of menu that declares it.
	target = Scene.Find(words[0]);
	if (words.Length < 2)
	{
		Console.WriteLine("unknown command: " + words[0]);
	}
	else if (target == null)
	{
		Console.WriteLine("unknown object: " + words[0]);
	}
	else if (words[1] == "achat_reussi")
	{
		// The purchase is the store's to grant, and no store is here.
		Console.WriteLine("achat_reussi is the store's success callback: no store is here to call it");
	}
	else if (!Scene.Send(target, words[1], words.Skip(2).ToArray()))
	{
		// Send returns false when no script of the object declares the method as a public instance
		// method.
		Console.WriteLine("unknown method: " + words[1] + " on " + words[0]);
	}
}

static float Number(string word)
{
	// The invariant culture makes "0.5" parse with a point whatever the machine's locale.
	return float.Parse(word, CultureInfo.InvariantCulture);
}

// Runs the frames, printing what they print with a line repeated frame after frame said once.
static void Wait(float seconds)
{
	TextWriter console = Console.Out;
	StringWriter printed = new StringWriter();
	Console.SetOut(printed);
	try
	{
		Scene.Wait(seconds);
	}
	finally
	{
		// Restored in finally, so a script that throws inside a frame does not leave the console
		// captured.
		Console.SetOut(console);
	}
	string[] lines = printed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	// Merges only neighbouring equal lines: "a, a, a, b, a" prints "a (x3)", then "b", then "a".
	for (int i = 0, repeats; i < lines.Length; i += repeats)
	{
		for (repeats = 1; i + repeats < lines.Length && lines[i + repeats] == lines[i]; repeats++)
		{
		}
		Console.WriteLine(lines[i] + (repeats > 1 ? " (x" + repeats + ")" : ""));
	}
}

static void Show(GameObject o)
{
	Console.WriteLine(o.name + (o.active ? " (active)" : " (inactive)"));
	foreach (Component c in o.components)
	{
		// Only public instance fields are listed, minus those Component declares, such as
		// gameObject; a null value prints as "none".
		IEnumerable<string> fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(Component)).Select(f => f.Name + "=" + Convert.ToString(f.GetValue(c) ?? "none", CultureInfo.InvariantCulture));
		Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields));
	}
}
