// A stand-in for the Unity engine, written for this project: it is not the engine. Screen, time,
// input, saved settings, level loading, GUI and the frame loop, as far as the scripts in src/ and a
// host that plays their scenes need them. The host sets the screen and the input before a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; }

		public static int height { get; set; }
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1f;

		// A fixed frame step of 0.02 s, scaled.
		public static float deltaTime
		{
			get { return 0.02f * timeScale; }
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;

		public Vector2 position;

		public TouchPhase phase;
	}

	// The button edges and the touches hold for the one frame after the host sets them.
	public static class Input
	{
		public static bool leftButtonDown;

		public static bool leftButtonUp;

		public static Vector3 mousePosition { get; set; }

		public static Touch[] touches { get; set; } = new Touch[0];

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && leftButtonDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && leftButtonUp;
		}
	}

	// Kept in memory only.
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Application
	{
		internal static string pending;

		public static string loadedLevelName { get; internal set; } = "";

		// Takes effect after the current frame.
		public static void LoadLevel(string name)
		{
			pending = name;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Nothing is drawn: each draw of the last frame is kept with the matrix in force.
	public static class GUI
	{
		public struct Draw
		{
			public Rect position;

			public Texture image;

			public Matrix4x4 matrix;
		}

		public static readonly List<Draw> draws = new List<Draw>();

		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		public static void DrawTexture(Rect position, Texture image)
		{
			draws.Add(new Draw { position = position, image = image, matrix = matrix });
		}
	}

	public static class GUIUtility
	{
		// GUI space counts y downward, so a positive angle turns clockwise on screen.
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			double radians = angle * Math.PI / 180.0;
			float c = (float)Math.Cos(radians);
			float s = (float)Math.Sin(radians);
			Matrix4x4 turn = new Matrix4x4
			{
				m00 = c,
				m01 = -s,
				m03 = pivotPoint.x - c * pivotPoint.x + s * pivotPoint.y,
				m10 = s,
				m11 = c,
				m13 = pivotPoint.y - s * pivotPoint.x - c * pivotPoint.y
			};
			GUI.matrix = turn * GUI.matrix;
		}
	}

	// The frame loop, which the engine runs without a public name; the host calls Frame.
	public static class Engine
	{
		private class Routine
		{
			public IEnumerator steps;

			public double wait;
		}

		// The objects of the loaded scene.
		public static readonly List<GameObject> scene = new List<GameObject>();

		// Makes the objects of the scene of that name; the host sets it.
		public static Action<string> sceneBuilder;

		private static readonly List<Routine> routines = new List<Routine>();

		// Start once before the first Update, Update, the coroutines whose wait is over,
		// OnMouseUp on the frame the button goes up, OnGUI, then a pending level load.
		public static void Frame()
		{
			GUI.draws.Clear();
			Routine[] waiting = routines.ToArray();
			foreach (MonoBehaviour script in Live())
			{
				if (!script.started)
				{
					script.started = true;
					if (Call(script, "Start") is IEnumerator steps)
					{
						Resume(new Routine { steps = steps });
					}
				}
			}
			foreach (MonoBehaviour script in Live())
			{
				if (script.started)
				{
					Call(script, "Update");
				}
			}
			foreach (Routine routine in waiting)
			{
				routine.wait -= Time.deltaTime;
				if (routine.wait <= 1e-6)
				{
					Resume(routine);
				}
			}
			if (Input.leftButtonUp)
			{
				foreach (MonoBehaviour script in Live().Where(Pointed).ToArray())
				{
					Call(script, "OnMouseUp");
				}
			}
			foreach (MonoBehaviour script in Live())
			{
				Call(script, "OnGUI");
			}
			Input.leftButtonDown = false;
			Input.leftButtonUp = false;
			Input.touches = new Touch[0];
			if (Application.pending != null)
			{
				string level = Application.pending;
				Application.pending = null;
				scene.Clear();
				routines.Clear();
				Application.loadedLevelName = level;
				sceneBuilder?.Invoke(level);
			}
		}

		// Back to a new start: no scene, settings or input, and time at its normal pace.
		public static void Reset()
		{
			scene.Clear();
			routines.Clear();
			Application.pending = null;
			Application.loadedLevelName = "";
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1f;
			Input.leftButtonDown = false;
			Input.leftButtonUp = false;
			Input.touches = new Touch[0];
			GUI.draws.Clear();
			AudioSource.played.Clear();
		}

		// The enabled scripts on active objects, checked again as each is reached.
		private static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject gameObject in scene.ToArray())
			{
				foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToArray())
				{
					if (gameObject.activeSelf && script.enabled)
					{
						yield return script;
					}
				}
			}
		}

		private static bool Pointed(MonoBehaviour script)
		{
			GUITexture texture = script.GetComponent<GUITexture>();
			return texture != null && texture.HitTest(Input.mousePosition);
		}

		// Found by name, as the engine finds them. An error is written out and the frame goes on.
		private static object Call(MonoBehaviour script, string method)
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				return found?.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(script.GetType().Name + "." + method + ": " + e.InnerException);
				return null;
			}
		}

		private static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (routine.steps.MoveNext())
			{
				routine.wait = routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0.0;
				routines.Add(routine);
			}
		}
	}
}
