// A plain stand-in for the Unity engine, which is not rebuilt: only the members the scripts call,
// the scene's objects, message calls and one frame. No rendering, physics or playback of clips.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static void Destroy(Object o) => GameObject.scene.Remove(o as GameObject);
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new();
		public List<Component> parts = new();
		public bool activeSelf = true;
		public string tag;
		public Transform transform;
		public GameObject(string n){
			name = n;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public Collider2D collider2D => GetComponent<Collider2D>();
		public void SetActive(bool a) => activeSelf = a;
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			parts.Add(c);
			return c;
		}
		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
		public static GameObject Find(string n) => scene.FirstOrDefault(g => g.name == n);
		public void SendMessage(string method, object value = null){
			foreach(Component c in parts.ToArray()) c.Call(method, value);
		}
		// One frame: each behaviour on an active object gets Start before its first Update, then its due Invokes.
		public static void Frame(){
			Time.time += Time.deltaTime;
			foreach(MonoBehaviour b in scene.Where(g => g.activeSelf).SelectMany(g => g.parts.OfType<MonoBehaviour>()).ToList()){
				if(!b.started){
					b.started = true;
					b.Call("Start");
				}
				b.Call("Update");
				foreach(var i in b.pending.Where(i => i.time <= Time.time).ToList()){
					b.pending.Remove(i);
					b.Call(i.method);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public bool CompareTag(string t) => gameObject.tag == t;
		// Calls a method by name, public or private, as the engine sends messages and animation events.
		public void Call(string method, object value = null){
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if(m != null) m.Invoke(this, m.GetParameters().Length > 0 ? new[]{ value } : null);
		}
	}

	public class MonoBehaviour : Component {
		public bool started;
		public List<(float time, string method)> pending = new();
		public void Invoke(string method, float seconds) => pending.Add((Time.time + seconds, method));
	}

	public class Transform : Component { public Vector3 position; }
	public class Renderer : Component { public int sortingLayerID, sortingOrder; }
	public class Collider2D : Component { public bool enabled = true; }
	public class Animation : Component {
		public string playing;
		public void Play(string clip) => playing = clip;
	}
	public class AnimationClip : Object {}
	public class ExecuteInEditMode : Attribute {}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	public static class Time { public static float deltaTime = 0.02f, time; }
	public static class Random {
		public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
	}
	public static class Input { public static Vector3 mousePosition; }
	// The pointer is taken in world units, so the point stays as it is.
	public class Camera {
		public static Camera main = new();
		public Vector3 ScreenToWorldPoint(Vector3 p) => p;
	}
	public static class Application {
		public static int loadedLevel;
		public static bool loading, quit;
		public static void LoadLevelAsync(int level){ loadedLevel = level; loading = true; }
		public static void Quit() => quit = true;
	}
}
