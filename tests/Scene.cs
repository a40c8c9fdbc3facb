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
	// The steering wheel's centre in a level on an 800x600 screen, in bottom-up screen space.
	protected static readonly Vector2 Centre = new Vector2(130.19284f, 242.89358f);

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

	// Grabs a wheel at its top, then drags it a frame a step, clockwise for sense 1 and the other way
	// for -1: a quarter turn, then on past a full turn.
	protected void Turn(Vector2 centre, string grab, string drag, int steps, int sense = 1)
	{
		float[] x = { 0f, 100f, 1f, -100f, -1f, 100f };
		float[] y = { 100f, 0f, -100f, 0f, 100f, 0f };
		for (int i = 0; i <= steps; i++)
		{
			Run(string.Format(i == 0 ? grab : drag, centre.x + sense * x[i], centre.y + y[i]), "frames 1");
		}
	}

	// Turns a wheel to its stop each way; let go, it springs back 8 degrees a frame to 0.
	protected void TurnToBothStops(Func<float> egim, Vector2 centre, string grab, string drag, string release)
	{
		foreach (int sense in new[] { 1, -1 })
		{
			Turn(centre, grab, drag, 5, sense);
			Assert.Equal(-360f * sense, egim());
			Run(string.Format(release, centre.x + sense * 100f, centre.y), "frames 1", "frames 1");
			Assert.Equal(-352f * sense, egim(), 3);
			Run("frames 44");
			Assert.Equal(0f, egim());
		}
	}

	protected void Click(float x, float y)
	{
		Run($"mouse {x} {y} down", "frames 1", $"mouse {x} {y} up", "frames 1");
	}
}
