using System.Reflection;
using UnityEngine;

/// <summary>
/// Makes the objects of each scene in code, as the engine would load them from the scene files, and
/// wires the scripts' fields as the inspector does. Textures, shaders and clips are blank
/// placeholders that carry a name.
/// </summary>
public static class Scenes
{
	public static bool Exists(string name)
	{
		return name == "loading" || name == "bolumsec" || name.StartsWith("oyunici");
	}

	// bolumsec, the level menu, is not among the scripts: its scene is empty.
	public static void Build(string name)
	{
		if (name == "loading")
		{
			Panel("loading", true).AddComponent<butunislemlerloading2>().tryama = Texture("tryama");
		}
		else if (name.StartsWith("oyunici"))
		{
			Level();
		}
	}

	private static void Level()
	{
		butunislemler ana = new GameObject("butunislemler").AddComponent<butunislemler>();
		ana.car1 = true;
		ana.grafik = 3;

		GameObject direksiyon = new GameObject("Direksiyon");
		direksiyon.AddComponent<Direksiyon>().direksiyonTexture = Texture("direksiyon");
		direksiyon.AddComponent<DireksiyonAndroid>().direksiyonTexture = Texture("direksiyon");

		// Each object field of the pause button points at a button of that name; the pause panel
		// and its three buttons stay hidden until the game is paused.
		paused pause = Panel("paused", true).AddComponent<paused>();
		foreach (FieldInfo field in typeof(paused).GetFields())
		{
			if (field.FieldType == typeof(GameObject))
			{
				bool panel = field.Name == "siyahpausedac" || field.Name == "rest" || field.Name == "men" || field.Name == "resum";
				field.SetValue(pause, field.Name == "direksiyon" ? direksiyon : Panel(field.Name, !panel));
			}
		}
		pause.siyahpausedac.AddComponent<pausedsiyah>().tryama = Texture("tryama");
		pause.men.AddComponent<menu>();
		pause.vites.AddComponent<vites>();

		// What ends a level shows these; that script is not among these files.
		GameObject ileriButon = Panel("next", false);
		ileriButon.AddComponent<next>().buton = ileriButon.GetComponent<GUITexture>();
		Panel("crashed", false).AddComponent<crashed>().tryama = Texture("tryama");
		Panel("good", false).AddComponent<good>().tryama = Texture("tryama");

		GameObject car = new GameObject("car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<Renderer>();
		car.AddComponent<grafikcar>().anascript = ana.gameObject;
		CarControleScript surus = car.AddComponent<CarControleScript>();
		surus.butunis = ana.gameObject;
		surus.vitess = pause.vites;
		surus.wheelFL = Wheel("wheelFL");
		surus.wheelFR = Wheel("wheelFR");
		surus.wheelRL = Wheel("wheelRL");
		surus.wheelRR = Wheel("wheelRR");
		surus.wheelRL2 = Wheel("wheelRL2");
		surus.wheelRR2 = Wheel("wheelRR2");
		surus.wheelFLTrans = new GameObject("wheelFLTrans").transform;
		surus.wheelFRTrans = new GameObject("wheelFRTrans").transform;
		surus.wheelRLTrans = new GameObject("wheelRLTrans").transform;
		surus.wheelRRTrans = new GameObject("wheelRRTrans").transform;
		surus.wheelRLTrans2 = new GameObject("wheelRLTrans2").transform;
		surus.wheelRRTrans2 = new GameObject("wheelRRTrans2").transform;
		surus.wheelFLdonmeacisi = surus.wheelFLTrans.gameObject;

		grafikcevre cevre = Scenery("cevre").AddComponent<grafikcevre>();
		cevre.anascript = ana.gameObject;
		cevre.shaderlow = Shader("shaderlow");
		cevre.shaderhigh = Shader("shaderhigh");
		grafikengeller engeller = Scenery("engeller").AddComponent<grafikengeller>();
		engeller.anascript = ana.gameObject;
		engeller.shaderlow = Shader("shaderlow");
		engeller.shadernormal = Shader("shadernormal");
		engeller.shaderhigh = Shader("shaderhigh");
		grafiksinyal sinyal = Scenery("sinyal").AddComponent<grafiksinyal>();
		sinyal.anascript = ana.gameObject;
		sinyal.shaderlow = Shader("shaderlow");
		sinyal.shaderhigh = Shader("shaderhigh");

		GameObject ses = new GameObject("ses");
		ses.AddComponent<AudioSource>();
		ses.AddComponent<arabacalistirmasesi>().baslamasesi = new AudioClip { name = "baslamasesi" };
	}

	// A button or panel at the screen's centre.
	private static GameObject Panel(string name, bool active)
	{
		GameObject panel = new GameObject(name);
		panel.transform.position = new Vector3(0.5f, 0.5f, 0f);
		panel.AddComponent<GUITexture>().texture = Texture(name);
		panel.SetActive(active);
		return panel;
	}

	private static WheelCollider Wheel(string name)
	{
		return new GameObject(name).AddComponent<WheelCollider>();
	}

	private static GameObject Scenery(string name)
	{
		GameObject scenery = new GameObject(name);
		scenery.AddComponent<Renderer>();
		return scenery;
	}

	private static Texture2D Texture(string name)
	{
		return new Texture2D { name = name };
	}

	private static Shader Shader(string name)
	{
		return new Shader { name = name };
	}
}
