// The host's part (what Unity does for the game's scripts): builds each scene's objects with their
// inspector values, runs frames, feeds touches, and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using zUnity;

public class Host
{
	/// <summary>Screen geometry a scene variant gives its scripts (world units; padTouchKoeff scales).</summary>
	public class Geometry
	{
		public float screenWidth = 960f, visibleScreenWidth = 960f, screenHeight = 640f, cameraHeight = 640f, padTouchKoeff = 1f;
	}

	public static readonly Dictionary<string, Geometry> Variants = new Dictionary<string, Geometry>
	{
		{ "GameScenePh", new Geometry() },
		{ "GameScenePh4s", new Geometry() },
		{ "GameScenePh5", new Geometry { visibleScreenWidth = 1136f } },
		{ "GameScenePad", new Geometry { screenWidth = 1024f, visibleScreenWidth = 1024f, screenHeight = 768f, padTouchKoeff = 1.2f } },
		{ "GameScenePadHD", new Geometry { screenWidth = 1024f, visibleScreenWidth = 1024f, screenHeight = 768f, padTouchKoeff = 1.2f } },
	};

	public Geometry geometry = new Geometry();

	public Host()
	{
		Engine.sceneBuilder = Build;
		Engine.LoadScene("Preloader");
	}

	/// <summary>The scene data Unity would load for each name.</summary>
	void Build(string scene)
	{
		if (scene == "Preloader")
			new GameObject("Preloader").AddComponent<Preloader>();
		if (Variants.ContainsKey(scene))
		{
			geometry = Variants[scene];
			Spawn(typeof(SManager), new Dictionary<string, object>());
			Spawn(typeof(GameLogicStart), SceneValues());
		}
		if (scene == "FarmScene")
		{
			Spawn(typeof(SManager), new Dictionary<string, object>());
			Spawn(typeof(FarmScene), SceneValues());
		}
	}

	/// <summary>The inspector values a screen's script gets: the geometry, the text prefab, the sound manager.</summary>
	Dictionary<string, object> SceneValues()
	{
		GameObject textPrefab = new GameObject("textPrefab");
		textPrefab.AddComponent<GUIText>();
		Engine.objects.Remove(textPrefab);
		return new Dictionary<string, object>
		{
			{ "screenWidth", geometry.screenWidth }, { "visibleScreenWidth", geometry.visibleScreenWidth },
			{ "screenHeight", geometry.screenHeight }, { "cameraHeight", geometry.cameraHeight },
			{ "padTouchKoeff", geometry.padTouchKoeff }, { "textPrefab", textPrefab }, { "sM", SManager.Instance },
		};
	}

	/// <summary>Creates an object with that script and inspector values, as a prefab would.</summary>
	public MonoBehaviour Spawn(Type type, IDictionary<string, object> values)
	{
		Type target = type;
		GameObject go = new GameObject(type.Name);
		go.AddComponent<Renderer>();
		if (type.GetMethod("OnPostRender", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)
			go = Engine.camera;
		return (MonoBehaviour)Engine.AddComponent(go, type, c =>
		{
			foreach (FieldInfo f in Fields(type))
			{
				if (values.ContainsKey(f.Name))
					f.SetValue(c, values[f.Name] is string text ? Parse(text, f.FieldType) : values[f.Name]);
				else if (f.IsPublic && f.GetValue(c) == null)
					f.SetValue(c, Placeholder(f.FieldType, f.Name));
			}
		});
	}

	static IEnumerable<FieldInfo> Fields(Type type)
	{
		return type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
	}

	/// <summary>A blank placeholder for an object value the scene would hold.</summary>
	static object Placeholder(Type type, string name)
	{
		if (type == typeof(Material)) return new Material();
		if (type == typeof(GameObject))
		{
			GameObject go = new GameObject(name);
			go.AddComponent<Renderer>();
			return go;
		}
		if (type == typeof(AudioClip[]))
			return Enumerable.Range(0, 46).Select(i => new AudioClip { name = "sound" + i }).ToArray();
		return null;
	}

	static object Parse(string text, Type type)
	{
		if (type == typeof(string)) return text;
		if (type.IsEnum) return Enum.Parse(type, text);
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	/// <summary>Runs frames; a tap's touch ends the frame after it began.</summary>
	public void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			if (Application.targetFrameRate > 0) Time.deltaTime = 1f / Application.targetFrameRate;
			Engine.Frame();
			Input.mouseDown = false;
			Input.touches.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int t = 0; t < Input.touches.Count; t++)
				Input.touches[t] = new Touch { position = Input.touches[t].position, phase = TouchPhase.Ended };
		}
	}

	/// <summary>Runs frames until that much game time has passed.</summary>
	public void Wait(float seconds)
	{
		for (float passed = 0f; passed < seconds - 0.001f; passed += Time.deltaTime)
			Frames(1);
	}

	/// <summary>A touch in pixels (origin bottom-left), also seen as the mouse, as on a phone.</summary>
	public void Tap(float x, float y)
	{
		Input.touches.Add(new Touch { position = new Vector2(x, y), phase = TouchPhase.Began });
		Input.mousePosition = new Vector3(x, y, 0f);
		Input.mouseDown = true;
		Frames(2);
	}

	/// <summary>A touch that begins at one point and moves to another over a few frames.</summary>
	public void Drag(float x1, float y1, float x2, float y2)
	{
		const int steps = 5;
		Input.touches.Add(new Touch { position = new Vector2(x1, y1), phase = TouchPhase.Began });
		Input.mousePosition = new Vector3(x1, y1, 0f);
		Input.mouseDown = true;
		Engine.Frame();
		Input.mouseDown = false;
		for (int i = 1; i <= steps; i++)
		{
			Vector2 at = new Vector2(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
			Input.touches[0] = new Touch { position = at, deltaPosition = new Vector2((x2 - x1) / steps, (y2 - y1) / steps), phase = TouchPhase.Moved };
			Input.mousePosition = at;
			Engine.Frame();
		}
		Input.touches[0] = new Touch { position = new Vector2(x2, y2), phase = TouchPhase.Ended };
		Engine.Frame();
		Input.touches.Clear();
	}

	/// <summary>The pixel a world point shows at (the inverse of the scripts' TouchToWidth/TouchToHeight).</summary>
	public Vector2 ToPixel(Vector2 world)
	{
		Geometry g = geometry;
		float converted = g.visibleScreenWidth >= g.screenWidth ? g.visibleScreenWidth : g.screenWidth * g.screenWidth / g.visibleScreenWidth;
		return new Vector2(world.x * Screen.width * g.padTouchKoeff / converted + Screen.width / 2f, world.y * Screen.height * g.padTouchKoeff / g.screenHeight + Screen.height / 2f);
	}

	/// <summary>Whether a box (centre, and a size given as the pixel of its size less the pixel of zero) shows.</summary>
	static bool OnScreen(Vector2 centre, Vector2 size, Vector2 zero)
	{
		return Math.Abs(centre.x - Screen.width / 2f) < (Screen.width + size.x - zero.x) / 2f && Math.Abs(centre.y - Screen.height / 2f) < (Screen.height + size.y - zero.y) / 2f;
	}

	/// <summary>The named sprite's pixel centre, to tap it.</summary>
	public Vector2 PixelOf(string frame)
	{
		OTSprite sprite = Engine.objects.Select(o => o.GetComponent<OTSprite>()).Last(s => s != null && s.frameName == frame);
		return ToPixel(sprite.position);
	}

	/// <summary>What is on the screen now.</summary>
	public string Show()
	{
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene: " + Engine.sceneName);
		foreach (GameObject go in Engine.objects.ToList())
		{
			OTSprite sprite = go.GetComponent<OTSprite>();
			Renderer r = go.GetComponent<Renderer>();
			Vector2 px = sprite == null ? new Vector2() : ToPixel(sprite.position);
			if (sprite != null && (r == null || r.enabled) && sprite.alpha > 0f && OnScreen(px, ToPixel(sprite.size), ToPixel(new Vector2())))
			{
				s.AppendLine(string.Format(CultureInfo.InvariantCulture, "sprite {0} at {1} size {2} alpha {3:0.##} depth {4} tap {5:0} {6:0}", sprite.frameName, sprite.position, sprite.size, sprite.alpha, sprite.depth, px.x, px.y));
			}
			if (go.name == "effect" || go.GetComponent<PlaneScript>() != null)
				s.AppendLine(string.Format(CultureInfo.InvariantCulture, "object {0}: shown {1} at {2} scale {3} tint alpha {4:0.##}", go.name, r.enabled, go.transform.position, go.transform.localScale, r.material.GetColor("_TintColor").a));
			GUIText text = go.GetComponent<GUIText>();
			if (text != null && text.enabled && text.text != "" && Math.Abs(text.transform.position.x - 0.5f) <= 0.5f && Math.Abs(text.transform.position.y - 0.5f) <= 0.5f)
				s.AppendLine(string.Format(CultureInfo.InvariantCulture, "text \"{0}\" at {1} size {2}", text.text.Replace("\n", "\\n"), text.transform.position, text.fontSize));
			foreach (AudioSource a in go.GetComponents<AudioSource>())
				s.AppendLine(string.Format(CultureInfo.InvariantCulture, "sound source {0}: clip {1} volume {2:0.##} pitch {3:0.##} loop {4} playing {5}", go.name, a.clip == null ? "-" : a.clip.name, a.volume, a.pitch, a.loop, a.isPlaying));
		}
		if (GL.triangles.Count > 0)
			s.AppendLine(string.Format("GL: {0} triangles, colour {1}", GL.triangles.Count, GL.triangles[0].color));
		foreach (string call in MyNDK.calls) s.AppendLine("native: " + call);
		foreach (string line in Engine.log) s.AppendLine("log: " + line);
		return s.ToString();
	}

	/// <summary>Runs one command line; returns what it prints.</summary>
	public string Run(string line)
	{
		line = Regex.Replace(line, @"(^|\s)#.*", "");
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return "";
		Func<int, float> num = i => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0])
		{
			case "screen": Screen.width = (int)num(1); Screen.height = (int)num(2); return "";
			case "send":
				GameObject target = Engine.objects.FirstOrDefault(o => o.name == w[1]);
				if (target == null) return "no object " + w[1] + "\n";
				foreach (MonoBehaviour m in target.GetComponents<MonoBehaviour>())
					if (w.Length > 3) Engine.Send(m, w[2], string.Join(" ", w.Skip(3))); else Engine.Send(m, w[2]);
				return "";
			case "frames": Frames((int)num(1)); return "";
			case "wait": Wait(num(1)); return "";
			case "tap": Tap(num(1), num(2)); return "";
			case "drag": Drag(num(1), num(2), num(3), num(4)); return "";
			case "pause": Engine.Pause(true); return "";
			case "resume": Engine.Pause(false); return "";
			case "online":
				Application.internetReachability = w[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
				return "";
			case "spawn":
				Type type = typeof(Preloader).Assembly.GetType(w[1]);
				if (type == null) return "no script " + w[1] + "\n";
				Spawn(type, w.Skip(2).Select(p => p.Split('=')).ToDictionary(p => p[0], p => (object)p[1]));
				return "";
			case "show": return Show();
			case "prefs":
				if (w.Length > 2) { PlayerPrefs.SetString(w[1], w[2]); return ""; }
				return string.Concat(PlayerPrefs.Keys().Select(k => k + " = " + PlayerPrefs.GetString(k) + "\n"));
			default: return "unknown command " + w[0] + "\n";
		}
	}
}
