using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh scene built by the start's own builder, with fresh PlayerPrefs, an ad
// ready, Start run on every script, and what the game prints caught.
public abstract class SceneTest
{
	protected StringWriter printed = new StringWriter();

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Advertisement.ready = true;
		Console.SetOut(this.printed);
		Scene.Build();
		Scene.Start();
	}

	protected static bool Shown(string name)
	{
		return Scene.Find(name).active;
	}

	protected static Renderer RendererOf(string name)
	{
		return (Renderer)Scene.Find(name).GetComponent(typeof(Renderer));
	}

	protected static Vector3 Angles(string name)
	{
		return Scene.Find(name).transform.localEulerAngles;
	}

	// What the game printed since the last call.
	protected string Printed()
	{
		string text = this.printed.ToString();
		this.printed.GetStringBuilder().Clear();
		return text;
	}
}
