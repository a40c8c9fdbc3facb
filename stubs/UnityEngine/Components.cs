// A stand-in for the Unity engine, written for this project: it is not the engine. Its components
// draw, sound and simulate nothing; they keep what the scripts set, and assets carry a name only.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Shader : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Shader shader { get; set; }
	}

	public class Renderer : Component
	{
		private Material own;

		// Reading it gives this renderer a material of its own.
		public Material material
		{
			get { return own ?? (own = new Material()); }
			set { own = value; }
		}

		public bool castShadows { get; set; } = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass { get; set; }
	}

	public class WheelCollider : Component
	{
		public float motorTorque { get; set; }

		public float brakeTorque { get; set; }

		public float steerAngle { get; set; }

		// No physics: how fast the wheel turns is what the host sets.
		public float rpm { get; set; }
	}

	public class AudioSource : Behaviour
	{
		// Nothing is heard: each clip played is kept, in order.
		public static readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset { get; set; }

		public Texture texture { get; set; }

		// On screen it stands at its position, as fractions of the screen, plus the inset.
		public bool HitTest(Vector3 screenPosition)
		{
			Rect onScreen = new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			return onScreen.Contains(screenPosition);
		}
	}
}
