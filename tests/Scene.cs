using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static, as the engine's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new start of the stand-in and plays the example's scenes with the
/// example's own commands.
/// </summary>
public abstract class Scene
{
	private readonly Commands commands = new Commands(TextWriter.Null);

	protected Scene()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
	}

	protected void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			commands.Run(line);
		}
	}

	// A level on an 800x600 screen, driving the given car model, after its first frame.
	protected void Level(int model = 1)
	{
		Run("screen 800 600", "load oyunici45", "set butunislemler butunislemler car1 false", $"set butunislemler butunislemler car{model} true", "frames 1");
	}

	protected static T Get<T>(string name) where T : Component
	{
		return Engine.scene.Find(o => o.name == name).GetComponent<T>();
	}

	// Grabs a wheel at its top, then drags it clockwise a frame a step: a quarter turn right, then on
	// past a full turn.
	protected void Turn(Vector2 centre, string grab, string drag, int steps)
	{
		float[] x = { 0f, 100f, 1f, -100f, 0f, 100f };
		float[] y = { 100f, 0f, -100f, 0f, 100f, 0f };
		for (int i = 0; i <= steps; i++)
		{
			Run(string.Format(i == 0 ? grab : drag, centre.x + x[i], centre.y + y[i]), "frames 1");
		}
	}

	protected void Click(float x, float y)
	{
		Run($"mouse {x} {y} down", "frames 1", $"mouse {x} {y} up", "frames 1");
	}
}
