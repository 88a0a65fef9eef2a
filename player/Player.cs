// The start: does the Unity host's part and no more. It builds each scene's objects in code, with
// blank placeholder art and sound named after their fields, runs frames and reads typed commands
// from standard input, one a line, until its end:
//   wait SECONDS, tap NAME, click NAME, send NAME METHOD, show
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Player {

	public static void Main () {
		Begin();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Command(line);
		}
	}

	/// <summary>Loads the splash.</summary>
	public static void Begin () {
		Application.LoadLevel("WelnoTec");
		Object.Frame(Build);
	}

	public static void Command (string line) {
		string verb = line.Split(' ')[0];
		string name = line.Substring(verb.Length).Trim();
		string method = "";
		if (verb == "send" && name.Contains(' ')) {
			method = name.Substring(name.LastIndexOf(' ') + 1);
			name = name.Substring(0, name.LastIndexOf(' '));
		}
		GameObject target = GameObject.Find(name);

		if (verb == "wait" && float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) {
				Object.Frame(Build);
			}
		} else if (verb == "show" && name == "") {
			Show();
		} else if (!(verb == "tap" || verb == "click" || verb == "send" && method != "")) {
			Console.WriteLine("cannot read: " + line);
		} else if (target == null) {
			Console.WriteLine("no object " + name);
		} else if (verb == "send") {
			// What a GUI button does: in a frame, it calls a public method of one of the object's scripts.
			MonoBehaviour script = target.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(method, Type.EmptyTypes) != null);
			if (script == null) {
				Console.WriteLine("no method " + method + " on " + name);
			} else {
				Object.Frame(Build, () => script.GetType().GetMethod(method, Type.EmptyTypes).Invoke(script, null));
			}
		} else {
			// A finger tap is a touch that begins at the object's screen point, and the mouse press
			// that a phone makes of it; a click is the mouse press alone.
			Vector2 point = new Vector2(target.transform.position.x, target.transform.position.y);
			if (verb == "tap") {
				Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = point } };
			}
			Input.mousePosition = point;
			Input.mouseButtonDown = true;
			Object.Frame(Build);
		}
	}

	/// <summary>The renderer's stand-in: the scene, then each active object and what it shows.</summary>
	static void Show () {
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject obj in GameObject.scene.Where(o => o.activeInHierarchy)) {
			TextMesh text = obj.GetComponent<TextMesh>();
			Renderer renderer = obj.renderer;
			Console.WriteLine(obj.name + " " + obj.transform.position
				+ (text != null ? " text \"" + text.text.Replace("\n", " ") + "\"" : "")
				+ (renderer != null ? " material " + renderer.material.name : "")
				+ (renderer != null && !renderer.enabled ? " hidden" : ""));
		}
	}

	static void Build (string scene) {
		if (scene == "WelnoTec") {
			GameObject soundObject = new GameObject("Game Sound");
			GameSound sound = soundObject.AddComponent<GameSound>();
			foreach (FieldInfo field in typeof(GameSound).GetFields()) {
				AudioClip clip = new AudioClip { name = field.Name };
				if (field.FieldType == typeof(AudioSource)) {
					AudioSource source = soundObject.AddComponent<AudioSource>();
					source.clip = clip;
					field.SetValue(sound, source);
				} else {
					field.SetValue(sound, clip);
				}
			}
			WelnoTec splash = new GameObject("WelnoTec").AddComponent<WelnoTec>();
			splash.timeShow = 2.0f;
			splash.scrGameSound = sound;
		} else if (scene == "Start") {
			StartGame start = new GameObject("StartGame").AddComponent<StartGame>();
			start.tf_HighScore = Text("HighScore", 0.0f, 4.0f, null, "");
			start.objParticleBall = new GameObject("ParticleBall", true);
			Make("ButtonPlay", 0.0f, -1.0f, 2.0f, null, true);
			Make("ButtonPumpkin", 0.0f, -3.0f, 1.5f, null, true);
			Toggle("Music", -1.5f, -4.5f, true, null);
			Toggle("Sound", 1.5f, -4.5f, true, null);
			Make("StartBall", 0.0f, 1.5f, 1.0f, null, false).AddComponent<StartBall>();
			Make("SphereRotation", 1.5f, 3.0f, 1.0f, null, false).AddComponent<SphereRotation>();
		} else {
			// "Game", and "Halloween" as the same game scene.
			GameObject gamePlayObject = new GameObject("GamePlay");
			GamePlay play = gamePlayObject.AddComponent<GamePlay>();
			Generator generator = play.scrGenerator = gamePlayObject.AddComponent<Generator>();

			play.objGUIGame = new GameObject("Game Panel");
			play.objGUIPause = new GameObject("Pause Panel");
			play.objGUIGameOver = new GameObject("Game Over Panel");
			play.objGUIPause.SetActive(false);
			play.objGUIGameOver.SetActive(false);
			play.tfPlayerScore = Text("PlayerScore", -1.5f, 4.5f, play.objGUIGame, "SCORE 0");
			play.tfNamberStage = Text("NamberStage", 0.5f, 4.5f, play.objGUIGame, "STAGE 1");
			play.tfBallsPlayer = Text("BallsPlayer", 2.0f, 4.5f, play.objGUIGame, "10");
			play.objStageLine = Make("StageLine", -2.5f, 4.0f, 1.0f, play.objGUIGame, false);
			play.tfGOHighScore = Text("GOHighScore", 0.0f, 1.0f, play.objGUIGameOver, "");
			play.tfGOPlayerScore = Text("GOPlayerScore", 0.0f, -1.0f, play.objGUIGameOver, "");
			Toggle("Vibration", 0.0f, -4.5f, false, play.objGUIPause);

			play.showText = FloatingText("ShowText", 0.5f);
			play.showStageText = FloatingText("ShowStageText", 1.0f);
			play.objParticleBall = new GameObject("ParticleBall", true);
			play.objParticleBomb = new GameObject("ParticleBomb", true);
			play.objParticlePlusBalls = new GameObject("ParticlePlusBalls", true);
			play.objParticleFreeze = new GameObject("ParticleFreeze", true);
			play.objParticleDuck = new GameObject("ParticleDuck", true);
			play.mtlBall = new Material { name = "Ball" };
			play.mtlFreeze = new Material { name = "Freeze" };

			generator.objBall = Item("Pumpkin", "Ball");
			generator.objBall.renderer.material = play.mtlBall;
			generator.objBomb = Item("PumpkinBomb", "Bonus");
			generator.objBalls = Item("PumpkinPlus", "Bonus");
			generator.objFreeze = Item("PumpkinFreeze", "Bonus");
			generator.objTeapot = Item("Teapot", "Bonus");
			generator.objDuck = Item("Duck", "Bonus");
		}
	}

	/// <summary>An object that is seen, in a material of its own name; a solid one can be hit.</summary>
	static GameObject Make (string name, float x, float y, float scale, GameObject panel, bool solid, bool prefab = false) {
		GameObject obj = new GameObject(name, prefab);
		obj.transform.position = new Vector3(x, y, 0.0f);
		obj.transform.localScale = new Vector3(scale, scale, scale);
		obj.transform.parent = panel?.transform;
		obj.AddComponent<Renderer>().material = new Material { name = name };
		if (solid) {
			obj.AddComponent<Collider>();
		}
		return obj;
	}

	static TextMesh Text (string name, float x, float y, GameObject panel, string text) {
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0.0f);
		obj.transform.parent = panel?.transform;
		TextMesh mesh = obj.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static TextMesh FloatingText (string name, float timeShow) {
		GameObject prefab = new GameObject(name, true);
		prefab.AddComponent<ShowText>().timeShow = timeShow;
		return prefab.AddComponent<TextMesh>();
	}

	static void Toggle (string name, float x, float y, bool swEnabled, GameObject panel) {
		Switch toggle = Make(name, x, y, 1.0f, panel, true).AddComponent<Switch>();
		toggle.nameButton = name;
		toggle.swEnabled = swEnabled;
		toggle.mtlEnabledOn = new Material { name = "EnabledOn" };
		toggle.mtlEnabledOff = new Material { name = "EnabledOff" };
		toggle.renderer.material = swEnabled ? toggle.mtlEnabledOn : toggle.mtlEnabledOff;
	}

	/// <summary>A spawned item's prefab, with its own timer.</summary>
	static GameObject Item (string name, string tag) {
		GameObject item = Make(name, 0.0f, 0.0f, 1.0f, null, true, true);
		item.tag = tag;
		item.AddComponent<Ball>().timeShow = 3.0f;
		return item;
	}
}
