using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Carries out one typed line at a time: the screen, saved settings, level loads, frames, mouse and
/// touch input, what the inspector would set, and what to show. A line it cannot carry out says why
/// on standard error, and the run goes on.
/// </summary>
public class Commands
{
	/// <summary>
	/// Instance members only, private ones included, so show and set reach a script's private
	/// fields but no static member.
	/// </summary>
	private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	private readonly TextWriter output;

	public Commands(TextWriter output)
	{
		this.output = output;
		Engine.sceneBuilder = Scenes.Build;
	}

	public void Run(string line)
	{
		// A null separator splits on any white space, so a blank or remark-only line gives no
		// words and does nothing.
		string[] words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (words.Length > 0)
			{
				Do(words);
			}
		}
		catch (Exception e)
		{
			// A missing word, a number that won't parse or a failed lookup is reported with its
			// line, and the next line still runs.
			Console.Error.WriteLine(line.Trim() + ": " + e.Message);
		}
	}

	private void Do(string[] w)
	{
		switch (w[0])
		{
			case "screen":
				Screen.width = int.Parse(w[1]);
				Screen.height = int.Parse(w[2]);
				break;
			case "pref":
				PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
				break;
			case "load":
				if (!Scenes.Exists(w[1]))
				{
					throw new ArgumentException("there is no scene " + w[1]);
				}
				Application.LoadLevel(w[1]);
				// This frame still runs the old scene and builds the new one at its end, so the
				// new scripts get Start on the next frame.
				Engine.Frame();
				break;
			case "frames":
				for (int i = int.Parse(w[1]); i > 0; i--)
				{
					Engine.Frame();
				}
				break;
			case "mouse":
				Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0f);
				// Or-ed so that a button edge from an earlier line lasts until a frame clears it.
				Input.leftButtonDown |= w.Length > 3 && w[3] == "down";
				Input.leftButtonUp |= w.Length > 3 && w[3] == "up";
				break;
			case "touch":
				Touch touch = new Touch { fingerId = int.Parse(w[1]), position = new Vector2(Number(w[2]), Number(w[3])), phase = Enum.Parse<TouchPhase>(w[4]) };
				// Touches pile up across lines until a frame empties the list, so several fingers
				// can be given for one frame.
				Input.touches = Input.touches.Append(touch).ToArray();
				break;
			case "set":
				Set(Component(w[1], w[2]), w[3], w[4]);
				break;
			case "active":
				Object(w[1]).SetActive(bool.Parse(w[2]));
				break;
			case "add":
				GameObject target = Engine.scene.Find(o => o.name == w[1]) ?? new GameObject(w[1]);
				target.AddComponent(typeof(CarControleScript).Assembly.GetType(w[2]) ?? throw new ArgumentException("there is no script " + w[2]));
				break;
			case "show":
				Show(w);
				break;
			default:
				throw new ArgumentException("unknown command " + w[0]);
		}
	}

	private void Show(string[] w)
	{
		if (w[1] == "level")
		{
			output.WriteLine("level = " + Application.loadedLevelName + ", timeScale = " + Format(Time.timeScale));
		}
		else if (w[1] == "draws")
		{
			foreach (GUI.Draw draw in GUI.draws)
			{
				// The turn in degrees, from the matrix's first column: after RotateAroundPivot(30,
				// p), m00 is cos 30 and m10 is sin 30, which gives 30.
				double angle = Math.Atan2(draw.matrix.m10, draw.matrix.m00) * 180.0 / Math.PI;
				output.WriteLine("draw " + Format(draw.image) + " at " + Format(draw.position) + " turned " + Format((float)angle));
			}
		}
		else if (w[1] == "sounds")
		{
			output.WriteLine("sounds = " + string.Join(", ", AudioSource.played.Select(Format)));
		}
		else
		{
			object value = Component(w[1], w[2]);
			// A dotted path is read one step at a time: transform.position reads the component's
			// transform, then its position.
			foreach (string member in w[3].Split('.'))
			{
				value = Get(value, member);
			}
			output.WriteLine(w[1] + " " + w[2] + " " + w[3] + " = " + Format(value));
		}
	}

	// Active or not, as the host sees the scene.
	private static GameObject Object(string name)
	{
		return Engine.scene.Find(o => o.name == name) ?? throw new ArgumentException("there is no object " + name);
	}

	private static Component Component(string name, string type)
	{
		return Object(name).GetComponent(type) ?? throw new ArgumentException(name + " has no " + type);
	}

	private static object Get(object target, string member)
	{
		Type type = target.GetType();
		// A field wins over a property, and a property over a method with no parameters, whose
		// result is returned.
		FieldInfo field = type.GetField(member, Members);
		PropertyInfo property = type.GetProperty(member, Members);
		MethodInfo method = type.GetMethod(member, Members, null, Type.EmptyTypes, null);
		if (field != null)
		{
			return field.GetValue(target);
		}
		if (property != null)
		{
			return property.GetValue(target);
		}
		return method != null ? method.Invoke(target, null) : throw new ArgumentException(type.Name + " has no " + member);
	}

	private static void Set(object target, string member, string text)
	{
		FieldInfo field = target.GetType().GetField(member, Members);
		PropertyInfo property = target.GetType().GetProperty(member, Members);
		Type type = field?.FieldType ?? property?.PropertyType ?? throw new ArgumentException(target.GetType().Name + " has no " + member);
		object value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		if (field != null)
		{
			field.SetValue(target, value);
		}
		else
		{
			property.SetValue(target, value);
		}
	}

	private static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	private static string Format(object value)
	{
		switch (value)
		{
			case null:
				return "null";
			case float number:
				// At most four decimals, with trailing zeros dropped: 14.99f prints 14.99, 1f
				// prints 1, and 0.123456f prints 0.1235.
				return number.ToString("0.####", CultureInfo.InvariantCulture);
			case bool flag:
				return flag ? "true" : "false";
			case Vector3 v:
				return "(" + Format(v.x) + ", " + Format(v.y) + ", " + Format(v.z) + ")";
			case Vector2 v:
				return "(" + Format(v.x) + ", " + Format(v.y) + ")";
			case Rect r:
				return "(" + Format(r.x) + ", " + Format(r.y) + ", " + Format(r.width) + ", " + Format(r.height) + ")";
			case Object o:
				return o.name;
			case IFormattable number:
				return number.ToString(null, CultureInfo.InvariantCulture);
			default:
				return value.ToString();
		}
	}
}
