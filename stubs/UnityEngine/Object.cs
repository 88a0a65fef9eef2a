// Stands in for the Unity engine: objects, their components and behaviours, and the frame that
// runs them. Only what the game's scripts call, plus the little the host needs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public virtual string name { get; set; }

		static readonly List<(Object obj, double time)> destroyed = new List<(Object, double)>();
		static double clock;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.components.Clear();
			foreach (Component component in source.components) {
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour) {
					behaviour.awoken = behaviour.started = false;
				}
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is Component ? copy.components[source.components.IndexOf((Component)original)] : copy;
		}

		/// <summary>Takes effect at the end of the frame that is t seconds on.</summary>
		public static void Destroy (Object obj, float t = 0.0f) {
			destroyed.Add((obj, clock + t));
		}

		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		/// <summary>
		/// The host's call: one frame of Time.deltaTime. Awake and Start on the active behaviours,
		/// then the GUI's events, Update, what was destroyed or loaded, and the frame's input is over.
		/// </summary>
		public static void Frame (Action<string> buildScene, Action events = null) {
			MonoBehaviour[] behaviours = GameObject.scene.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			// Awake runs here, at the start of the next frame, for behaviours made since the last
			// one; Unity runs it at once, inside Instantiate or AddComponent.
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.awoken)) {
				behaviour.awoken = true;
				Call(behaviour, "Awake");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			events?.Invoke();
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.gameObject.activeInHierarchy) {
					Call(behaviour, "Update");
				}
			}
			clock += Time.deltaTime;
			// Only whole objects leave the scene, so a destroyed component stays, as do the
			// children of a destroyed object; Unity removes both.
			GameObject.scene.RemoveAll(o => destroyed.Any(d => d.obj == o && d.time <= clock));
			destroyed.RemoveAll(d => d.time <= clock);
			Application.EndFrame(buildScene);
			Input.touches = new Touch[0];
			Input.mouseButtonDown = false;
		}

		static void Call (MonoBehaviour behaviour, string method) {
			behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}

	public class GameObject : Object {

		/// <summary>The loaded scene's objects, in the order they were made.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;

		/// <summary>A prefab is an asset: it stands outside the scene until it is instantiated.</summary>
		public GameObject (string name, bool prefab = false) {
			this.name = name;
			AddComponent<Transform>();
			if (!prefab) {
				scene.Add(this);
			}
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T> () where T : Component => components.OfType<T>().ToArray();

		/// <summary>
		/// The name is matched whole, unlike Unity, which also reads a slash in it as a path
		/// through parents.
		/// </summary>
		public static GameObject Find (string name) => scene.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) => scene.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Collider collider => gameObject.collider;

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
	}

	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1.0f, 1.0f, 1.0f);
		public Transform parent;

		public void Rotate (Vector3 axis, float angle, Space relativeTo = Space.Self) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
		}
	}
}
