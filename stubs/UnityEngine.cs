// A plain stand-in of the Unity engine, not Unity: only what the scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z) {
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 forward => new(0, 0, 1);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public static Vector3 Cross(Vector3 a, Vector3 b) => new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	public float magnitude => MathF.Sqrt(Dot(this, this));
	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public record struct Quaternion(Vector3 v, float w) {
	public static Quaternion identity => new(default, 1);
	public static Vector3 operator *(Quaternion q, Vector3 v) {
		var t = Vector3.Cross(q.v, v) * 2;
		return v + t * q.w + Vector3.Cross(q.v, t);
	}
	public static Quaternion operator *(Quaternion a, Quaternion b) => new(b.v * a.w + a.v * b.w + Vector3.Cross(a.v, b.v), a.w * b.w - Vector3.Dot(a.v, b.v));
}

public record struct Color(float r, float g, float b, float a = 1) {
	public static Color red => new(1, 0, 0);
	public static Color green => new(0, 1, 0);
	public static Color white => new(1, 1, 1);
}

public class Object {
	public string name;
	static GameObject Of(Object o) => o as GameObject ?? ((Component)o).gameObject;
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		var o = Of(original);
		var g = new GameObject(o.name) { tag = o.tag, layer = o.layer };
		// Components are shallow copies, so fields that point at other parts of the original keep
		// pointing there, whereas Unity re-points such references to the copy.
		foreach (var c in o.comps.Skip(1)) g.Add((Component)c.MemberwiseClone());
		(g.transform.position, g.transform.rotation) = (position, rotation);
		return original is GameObject ? g : g.GetComponent(original.GetType());
	}
	public static void Destroy(Object obj) => Of(obj).dead = true;
	public static void DontDestroyOnLoad(Object obj) => Of(obj).kept = true;
}

public class GameObject : Object {
	public string tag = "Untagged";
	public int layer;
	internal bool kept, dead;
	public Transform transform;
	internal List<Component> comps = new();
	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objs.Add(this);
	}
	public T AddComponent<T>() where T : Component, new() => Add(new T());
	internal T Add<T>(T c) where T : Component {
		c.gameObject = this;
		comps.Add(c);
		return c;
	}
	public Component GetComponent(Type type) => comps.FirstOrDefault(type.IsInstanceOfType);
	public T GetComponent<T>() where T : Component => GetComponent(typeof(T)) as T;
	public static GameObject Find(string name) => Engine.objs.FirstOrDefault(g => g.name == name);
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public Collider collider => gameObject.GetComponent<Collider>();
	public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.identity;
	public Vector3 forward => rotation * Vector3.forward;
	public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	public void RotateAround(Vector3 point, Vector3 axis, float degrees) {
		var half = degrees * MathF.PI / 360;
		var q = new Quaternion(axis * (MathF.Sin(half) / axis.magnitude), MathF.Cos(half));
		position = point + q * (position - point);
		rotation = q * rotation;
	}
}

public class WaitForSeconds(float seconds) { internal float seconds = seconds; }

public class MonoBehaviour : Component {
	internal bool started;
	internal void Send(string message, params object[] args) {
		if (GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args) is IEnumerator e) StartCoroutine(e);
	}
	public void StartCoroutine(IEnumerator routine) {
		if (routine.MoveNext()) Engine.routines.Add((this, routine, Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
	}
	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		StartCoroutine(Repeat());
		IEnumerator Repeat() {
			for (var wait = time; ; wait = repeatRate) {
				yield return new WaitForSeconds(wait);
				Send(methodName);
			}
		}
	}
}

public class Collider : Component { public float radius = .5f; }
/// <summary>
/// Velocity changes only through AddForce, with no gravity, drag or collision response; Unity's
/// Rigidbody falls under gravity by default.
/// </summary>
public class Rigidbody : Component {
	public Vector3 velocity;
	public void AddForce(Vector3 force) => velocity += force * .02f;
	public void AddRelativeForce(Vector3 force) => AddForce(transform.rotation * force);
}
public class GUITexture : Component { public Color color; }
public class GUIText : Component { public string text; }
public class Texture2D : Object { }
/// <summary>
/// Gives the first camera found, whereas Unity returns the first enabled camera tagged MainCamera.
/// </summary>
public class Camera : Component { public static Camera main => Engine.All<Camera>().FirstOrDefault(); }
public class RaycastHit { public Transform transform; }

public static class Physics {
	internal static HashSet<(Collider, Collider)> ignored = new();
	// The nearest sphere entered; layer 2 is "Ignore Raycast".
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
		hitInfo = null;
		var best = float.MaxValue;
		foreach (var c in Engine.All<Collider>()) {
			var to = c.transform.position - origin;
			float along = Vector3.Dot(to, direction), t = along - MathF.Sqrt(c.radius * c.radius - Vector3.Dot(to, to) + along * along);
			if (c.gameObject.layer == 2 || !(t > 0 && t < best)) continue;
			best = t;
			hitInfo = new RaycastHit { transform = c.transform };
		}
		return hitInfo != null;
	}
	public static void IgnoreCollision(Collider a, Collider b) => ignored.UnionWith(new[] { (a, b), (b, a) });
}

public static class Screen { public static bool lockCursor, showCursor; }
public static class Input {
	public static bool anyKey => Engine.pressed.Count > 0;
	public static bool GetButton(string buttonName) => Engine.pressed.Contains(buttonName);
	/// <summary>
	/// Same as GetButton here; Unity gives true only in the frame the button goes down.
	/// </summary>
	public static bool GetButtonDown(string buttonName) => GetButton(buttonName);
}
public static class Application {
	public static int loadedLevel;
	public static void LoadLevel(int index) => Engine.load = index;
	public static void Quit() => Engine.quit = true;
}
public static class Time {
	public static float time => (float)Engine.time;
	public static float deltaTime;
}
public static class Random {
	static System.Random random = new();
	public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	public static int Range(int min, int max) => random.Next(min, max);
}
public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }

// The frame loop; the host sets the levels and the buttons pressed for the next frame.
public static class Engine {
	public static List<GameObject> objs = new();
	public static HashSet<string> pressed = new();
	public static Action[] levels;
	public static bool quit;
	internal static double time;
	internal static int load = -1;
	internal static List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new();
	internal static List<T> All<T>() => objs.SelectMany(g => g.comps.OfType<T>()).ToList();
	static void Send(Component c, string message, params object[] args) {
		foreach (var m in c.gameObject.comps.OfType<MonoBehaviour>()) m.Send(message, args);
	}

	public static void Frame(float deltaTime) {
		time += Time.deltaTime = deltaTime;
		foreach (var r in All<Rigidbody>()) r.transform.position += r.velocity * deltaTime;
		foreach (var m in All<MonoBehaviour>()) {
			if (!m.started) {
				m.started = true;
				m.Send("Awake");
				m.Send("Start");
			}
			m.Send("Update");
		}
		routines.RemoveAll(r => !objs.Contains(r.owner.gameObject));
		foreach (var r in routines.Where(r => r.due < time + 1e-4).ToList()) {
			routines.Remove(r);
			r.owner.StartCoroutine(r.routine);
		}
		var colliders = All<Collider>();
		foreach (var a in colliders) foreach (var b in colliders) {
			// Every overlapping pair gets OnTriggerStay, with neither a trigger flag nor a
			// Rigidbody needed as in Unity, and both sides receive it.
			if (a != b && !Physics.ignored.Contains((a, b)) && Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius) Send(a, "OnTriggerStay", b);
		}
		var eye = Camera.main?.transform;
		// The ray leaves the camera straight ahead rather than through the mouse position as in
		// Unity.
		if (pressed.Contains("Mouse") && eye != null && Physics.Raycast(eye.position, eye.forward, out var hit)) Send(hit.transform, "OnMouseDown");
		foreach (var m in All<MonoBehaviour>()) m.Send("OnGUI");
		objs.RemoveAll(g => g.dead);
		pressed.Clear();
		if (load < 0) return;
		objs.RemoveAll(g => !g.kept);
		levels[Application.loadedLevel = load]();
		load = -1;
	}
}
