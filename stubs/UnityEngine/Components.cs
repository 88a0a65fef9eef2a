// Stands in for the Unity engine: the components that the game's scripts use. Nothing is drawn
// and nothing is heard: a sound that plays prints one line, the speaker's stand-in.
using System;

namespace UnityEngine {

	public class Material : Object {
	}

	public class Renderer : Component {
		public Material material;
		public bool enabled = true;
	}

	public class TextMesh : Component {
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {

		public AudioClip clip;
		public bool mute;
		public bool playOnAwake;

		public void Play () {
			if (!mute) {
				Console.WriteLine("sound " + clip?.name);
			}
		}
	}

	/// <summary>A sphere of half its object's x scale.</summary>
	public class Collider : Component {

		public bool enabled = true;

		public bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = default;
			Vector3 toCentre = transform.position - ray.origin;
			float along = Vector3.Dot(toCentre, ray.direction);
			float radius = transform.localScale.x / 2.0f;
			float offSquared = Vector3.Dot(toCentre, toCentre) - along * along;
			if (!enabled || offSquared > radius * radius) {
				return false;
			}
			float distance = along - MathF.Sqrt(radius * radius - offSquared);
			if (distance < 0.0f || distance > maxDistance) {
				return false;
			}
			hitInfo = new RaycastHit { collider = this, distance = distance };
			return true;
		}
	}
}
