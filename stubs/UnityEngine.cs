// Stand-in for the Unity engine (namespace UnityEngine, Social included): only the members the
// game's scripts call, doing the engine work their logic rests on (frame loop, timers,
// coroutines, scene loading, transforms, resources, PlayerPrefs). It renders nothing and plays no
// sound. The host (host/) builds the scenes and feeds Input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static float Distance(Vector2 a, Vector2 b) { return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float this[int i]
		{
			// An index above 2 reads and writes z here; Unity throws IndexOutOfRangeException for
			// any index but 0, 1 and 2.
			get { return i == 0 ? x : i == 1 ? y : z; }
			set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
		}
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static Vector3 operator *(float f, Vector3 a) { return a * f; }
		public static Vector3 operator /(Vector3 a, float f) { return new Vector3(a.x / f, a.y / f, a.z / f); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		/// <summary>
		/// The angle is taken in radians here, as RotateAroundLocal passes it; Unity's AngleAxis
		/// takes degrees.
		/// </summary>
		public static Quaternion AngleAxis(float radians, Vector3 axis)
		{
			axis = axis / axis.magnitude;
			float s = (float)Math.Sin(radians / 2);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(radians / 2));
		}
		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color operator +(Color x, Color y) { return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
		public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
		public static Color operator *(float f, Color c) { return new Color(c.r * f, c.g * f, c.b * f, c.a * f); }
		public static Color operator *(Color c, float f) { return f * c; }
		/// <summary>
		/// Any index above 2 gives alpha, where Unity throws, and there is no setter.
		/// </summary>
		public float this[int i] { get { return i == 0 ? r : i == 1 ? g : i == 2 ? b : a; } }
		public static bool operator ==(Color x, Color y) { Color d = x - y; return d.r * d.r + d.g * d.g + d.b * d.b + d.a * d.a < 1e-10f; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color && this == (Color)o; }
		public override int GetHashCode() { return r.GetHashCode() ^ a.GetHashCode(); }
		public static Color Lerp(Color x, Color y, float t) { return x + Mathf.Clamp01(t) * (y - x); }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static float Clamp01(float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
	}

	public class Object
	{
		public string name;
		/// <summary>
		/// Only a GameObject can be copied here; Unity's Instantiate copies any Object.
		/// </summary>
		public static Object Instantiate(Object original) { return ((GameObject)original).Clone(null); }
		/// <summary>
		/// Removes the object at once, and a destroyed component takes its whole GameObject with
		/// it; Unity destroys after the current update and only the component itself.
		/// </summary>
		public static void Destroy(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null) go.Remove();
		}
		public static void DontDestroyOnLoad(Object o) { Engine.kept.Add((GameObject)o); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		/// <summary>
		/// Any string is accepted as a tag; Unity throws for a tag not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) Engine.objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }
		public Component AddComponent(string type) { return Add((Component)Activator.CreateInstance(Type.GetType("UnityEngine." + type) ?? Type.GetType(type))); }
		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour) Engine.fresh.Add((MonoBehaviour)c);
			return c;
		}

		/// <summary>
		/// Matches only the whole name, newest object first; Unity reads a name with slashes as a
		/// hierarchy path.
		/// </summary>
		public static GameObject Find(string name)
		{
			for (int i = Engine.objects.Count - 1; i >= 0; i--)
				if (Engine.objects[i].name == name) return Engine.objects[i];
			return null;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name, true);
			copy.tag = tag;
			copy.components.Clear();
			foreach (Component c in components)
			{
				Component cc = copy.Add(c.Copy());
				if (cc is Transform) copy.transform = (Transform)cc;
			}
			copy.transform.parentT = parent;
			copy.transform.children = new List<Transform>();
			if (parent != null) parent.children.Add(copy.transform);
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}

		internal void Remove()
		{
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Transform child in transform.children.ToList()) child.gameObject.Remove();
			if (transform.parentT != null) transform.parentT.children.Remove(transform);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		Quaternion localRotation = Quaternion.identity;

		Vector3 ToParent(Vector3 p) { return localRotation * Vector3.Scale(localScale, p) + localPosition; }
		Vector3 FromParent(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
		Vector3 ToWorld(Vector3 p) { p = ToParent(p); return parentT == null ? p : parentT.ToWorld(p); }
		Vector3 FromWorld(Vector3 p) { return FromParent(parentT == null ? p : parentT.FromWorld(p)); }
		Quaternion rotation { get { return parentT == null ? localRotation : parentT.rotation * localRotation; } }

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.ToWorld(localPosition); }
			set { localPosition = parentT == null ? value : parentT.FromWorld(value); }
		}
		public Vector3 lossyScale
		{
			get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
		}
		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
				localRotation = value == null ? r : Quaternion.Inverse(value.rotation) * r;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
				position = p;
			}
		}
		public void RotateAroundLocal(Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis(angle, axis); }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
		Vector2[] uvs = new Vector2[0];
		/// <summary>As in the engine, the mesh keeps its own copy: uv is copied when set and when read.</summary>
		public Vector2[] uv { get { return (Vector2[])uvs.Clone(); } set { uvs = (Vector2[])value.Clone(); } }
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; }
		/// <summary>
		/// Normals and bounds are not computed and nothing is optimised, unlike Unity.
		/// </summary>
		public void RecalculateNormals() { }
		public void RecalculateBounds() { }
		public void Optimize() { }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
		internal override Component Copy()
		{
			MeshFilter m = (MeshFilter)base.Copy();
			m.mesh = new Mesh { vertices = mesh.vertices, triangles = mesh.triangles, uv = mesh.uv };
			return m;
		}
	}

	public class Shader : Object
	{
		/// <summary>
		/// Always gives a shader, even for a name that exists nowhere; Unity returns null then.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Shader shader;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			r.material = new Material { mainTexture = material.mainTexture, color = material.color, shader = material.shader };
			return r;
		}
	}
	public class MeshRenderer : Renderer { }

	public enum TextureWrapMode { Repeat, Clamp }

	public class Texture : Object
	{
		public TextureWrapMode wrapMode;
		public float mipMapBias;
	}

	public class Texture2D : Texture
	{
		/// <summary>
		/// The size is ignored and no pixels are kept.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true until Stop, as nothing plays out; in Unity it is read-only and
		/// turns false when a clip that does not loop ends.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>Clips are engine assets; Play records the clip that plays and nothing moves.</summary>
	public class Animation : Behaviour
	{
		public string playing;
		public bool Play() { playing = "default"; return true; }
		/// <summary>
		/// Always returns true, even for a clip the object lacks, where Unity returns false.
		/// </summary>
		public bool Play(string clip) { playing = clip; return true; }
	}

	public enum LightType { Spot, Directional, Point }

	public class Light : Behaviour
	{
		public Color color;
		public LightType type;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Color backgroundColor;
		public static Camera main
		{
			// Takes the first object tagged MainCamera even when its camera is disabled or
			// missing; Unity gives only an enabled camera with that tag.
			get { return Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.camera).FirstOrDefault(); }
		}
		/// <summary>
		/// Maps as an orthographic camera that is not turned; Unity also handles perspective and
		/// rotated cameras.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2 * orthographicSize / Screen.height;
			return transform.position + new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Timer> timers = new List<Timer>();
		internal List<IEnumerator> coroutines = new List<IEnumerator>();
		internal Dictionary<IEnumerator, float> waits = new Dictionary<IEnumerator, float>();

		internal class Timer { public string method; public float at, rate; }

		public static void print(object message) { Debug.Log(message); }
		public void Invoke(string method, float time) { timers.Add(new Timer { method = method, at = Time.time + time, rate = -1 }); }
		public void InvokeRepeating(string method, float time, float rate) { timers.Add(new Timer { method = method, at = Time.time + time, rate = rate }); }
		public void CancelInvoke() { timers.Clear(); }
		public void CancelInvoke(string method) { timers.RemoveAll(t => t.method == method); }
		public void StartCoroutine(string method) { StartCoroutine((IEnumerator)Call(method)); }
		public void StartCoroutine(IEnumerator routine) { coroutines.Add(routine); Engine.Step(this, routine); }

		internal object Call(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			// As in the engine, an exception in a script's message is logged and the frame goes on.
			try { return m == null ? null : m.Invoke(this, null); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message); return null; }
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		/// <summary>
		/// A fixed step, and writable; in Unity deltaTime is read-only and follows the real length
		/// of each frame.
		/// </summary>
		public static float deltaTime = 1 / 30f;
		public static float time;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed, writable size; Unity reports the real screen and these fields are read-only
		/// there.
		/// </summary>
		public static int width = 768, height = 1024;
	}

	/// <summary>Fed by the host: the pointer in screen pixels, and the press and release of this frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool pressed, released;
		public static string key;
		/// <summary>
		/// The button number is ignored, so every button shares one press; Unity tracks each button
		/// apart.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return pressed; }
		public static bool GetMouseButtonUp(int button) { return released; }
		public static bool GetKeyDown(string name) { return key == name; }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static void LoadLevel(string name) { Engine.nextLevel = name; }
		/// <summary>
		/// Only prints the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	/// <summary>Reads the Resources folder; the kind of asset follows the file's extension.</summary>
	public static class Resources
	{
		public static string folder = "src/Resources";
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object asset;
			if (loaded.TryGetValue(folder + "|" + path, out asset)) return asset;
			string dir = Path.Combine(folder, Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null) return null;
			switch (Path.GetExtension(file))
			{
				case ".txt": asset = new TextAsset { text = File.ReadAllText(file) }; break;
				// A picture loads as a blank 1 x 1 texture, not the image in the file.
				case ".png": asset = new Texture2D(1, 1); break;
				case ".wav": asset = new AudioClip(); break;
				case ".prefab": asset = Prefab(File.ReadAllLines(file)); break;
			}
			asset.name = Path.GetFileName(path);
			return loaded[folder + "|" + path] = asset;
		}

		/// <summary>A prefab file lists its components, one a line; a MeshFilter gets a quad.</summary>
		static GameObject Prefab(string[] components)
		{
			GameObject go = new GameObject("prefab", false);
			foreach (string c in components.Where(c => c.Trim() != ""))
				go.AddComponent(c.Trim());
			Mesh quad = go.GetComponent<MeshFilter>().mesh;
			quad.vertices = new[] { new Vector3(-.5f, -.5f, 0), new Vector3(-.5f, .5f, 0), new Vector3(.5f, -.5f, 0), new Vector3(.5f, .5f, 0) };
			quad.triangles = new[] { 0, 1, 2, 2, 1, 3 };
			return go;
		}

		public static void UnloadUnusedAssets() { }
	}

	/// <summary>Kept in a file (one "kind key value" line each) so values last from one start to the next.</summary>
	public static class PlayerPrefs
	{
		static string path;
		static Dictionary<string, object> values;

		public static string file
		{
			get { return path; }
			set
			{
				path = value;
				values = new Dictionary<string, object>();
				if (!File.Exists(path)) return;
				foreach (string line in File.ReadAllLines(path))
				{
					string[] p = line.Split(new[] { ' ' }, 3);
					values[p[1]] = p[0] == "i" ? int.Parse(p[2]) : p[0] == "f" ? float.Parse(p[2], System.Globalization.CultureInfo.InvariantCulture) : (object)p[2];
				}
			}
		}

		static T Get<T>(string key, T unset) { object v; return values.TryGetValue(key, out v) && v is T ? (T)v : unset; }
		/// <summary>
		/// Each change is written to the file at once; Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		static void Set(string key, object value)
		{
			values[key] = value;
			File.WriteAllLines(path, values.Select(kv => (kv.Value is int ? "i " : kv.Value is float ? "f " : "s ") + kv.Key + " " +
				Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture)));
		}
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	/// <summary>The engine's frame loop; the host builds each scene through sceneBuilder.</summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> fresh = new List<MonoBehaviour>();
		internal static HashSet<GameObject> kept = new HashSet<GameObject>();
		public static string nextLevel;
		public static Action<string> sceneBuilder;

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());
		}

		/// <summary>One frame: Awake and Start for new scripts, Update, timers and coroutines, OnGUI
		/// twice (layout and repaint), then a level load asked for during the frame.</summary>
		public static void Frame()
		{
			List<MonoBehaviour> news = fresh.ToList();
			fresh.Clear();
			// Awake waits for the next frame here; Unity calls it during AddComponent itself.
			foreach (MonoBehaviour m in news) if (!m.gameObject.destroyed && !m.awoken) { m.awoken = true; m.Call("Awake"); }
			foreach (MonoBehaviour m in news) if (!m.gameObject.destroyed && !m.started) { m.started = true; m.Call("Start"); }
			foreach (MonoBehaviour m in Live()) if (!m.gameObject.destroyed && m.enabled) m.Call("Update");
			foreach (MonoBehaviour m in Live())
			{
				foreach (MonoBehaviour.Timer t in m.timers.ToList())
				{
					if (t.at > Time.time + 1e-4f || m.gameObject.destroyed || !m.timers.Contains(t)) continue;
					if (t.rate < 0) m.timers.Remove(t); else t.at += t.rate;
					m.Call(t.method);
				}
				foreach (IEnumerator c in m.coroutines.ToList())
				{
					float until;
					if (m.waits.TryGetValue(c, out until) && until > Time.time + 1e-4f) continue;
					if (!m.gameObject.destroyed) Step(m, c);
				}
			}
			for (int pass = 0; pass < 2; pass++)
				foreach (MonoBehaviour m in Live()) if (!m.gameObject.destroyed && m.enabled) m.Call("OnGUI");
			Time.time += Time.deltaTime;
			if (nextLevel != null) Load();
		}

		internal static void Step(MonoBehaviour m, IEnumerator c)
		{
			m.waits.Remove(c);
			if (!c.MoveNext()) { m.coroutines.Remove(c); return; }
			WaitForSeconds w = c.Current as WaitForSeconds;
			m.waits[c] = Time.time + (w == null ? Time.deltaTime / 2 : w.seconds);
		}

		static void Load()
		{
			string name = nextLevel;
			nextLevel = null;
			foreach (GameObject o in objects.ToList())
			{
				Transform root = o.transform;
				while (root.parent != null) root = root.parent;
				if (!kept.Contains(root.gameObject)) o.Remove();
			}
			sceneBuilder(name);
		}
	}

	public static class Social
	{
		public static LocalUser localUser = new LocalUser();
		public static Leaderboard CreateLeaderboard() { return new Leaderboard(); }
		public static void ShowLeaderboardUI() { Debug.Log("Social: leaderboard UI"); }
		public static void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
	}

	/// <summary>There is no sign-in service here, so authentication always fails.</summary>
	public class LocalUser
	{
		public string userName = "", id = "";
		public bool underage;
		public void Authenticate(Action<bool> callback) { callback(false); }
	}

	public class Leaderboard
	{
		public string id;
	}
}
