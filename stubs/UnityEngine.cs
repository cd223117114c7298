// Stand-in for the Unity engine (namespace UnityEngine), with only what src/ and example/ call.
// It renders, simulates and plays nothing. GUI keeps what the current OnGUI pass drew, a button
// answers once to the click that the host passes on, a played clip is written to the console, and
// landing is left to the host. A rotation is kept as Euler angles alone; a Transform has no parent.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}
	public class GameObject : Object {
		private List<Component> components=new List<Component>();
		public GameObject (string name) {
			this.name=name;
			AddComponent<Transform>();
		}
		public T AddComponent<T> () where T : Component, new() {
			T component=new T();
			component.gameObject=this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		// Calls the method of that name, public or not, on each component that has one.
		public void SendMessage (string methodName, object value=null) {
			foreach (Component component in components) {
				MethodInfo method=component.GetType().GetMethod(methodName, BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance);
				if (method!=null) {
					method.Invoke(component, method.GetParameters().Length==0 ? null : new object[] { value });
				}
			}
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.GetComponent<Transform>(); } }
		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}
	public class MonoBehaviour : Component {
	}
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localPosition { get { return position; } }
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			Vector3 angles=rotation.eulerAngles;
			rotation.eulerAngles=new Vector3(angles.x+xAngle, angles.y+yAngle, angles.z+zAngle);
		}
	}
	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 velocity;
		public Quaternion rotation { get { return transform.rotation; } }
		// The whole force at once, on a body of mass 1.
		public void AddForce (Vector3 force) {
			velocity=new Vector3(velocity.x+force.x, velocity.y+force.y, velocity.z+force.z);
		}
	}
	public class Collision {
	}
	public struct Vector3 {
		public static readonly Vector3 zero=new Vector3(0, 0, 0);
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x=x;
			this.y=y;
			this.z=z;
		}
	}
	public struct Quaternion {
		public Vector3 eulerAngles;
	}
	// Where a control would be drawn; nothing is.
	public struct Rect {
		public Rect (float x, float y, float width, float height) {
		}
	}
	public class Texture2D : Object {
	}
	public class AudioClip : Object {
	}
	public class GUIStyle {
		public int fontSize;
	}
	public class GUISkin : Object {
		public GUIStyle button=new GUIStyle();
		public GUIStyle label=new GUIStyle();
	}
	public static class GUI {
		public static GUISkin skin;
		// What the current OnGUI pass drew; the host clears it before each pass.
		public static List<string> drawn=new List<string>();
		// The caption or texture name that the host clicked, until a button of that name answers.
		public static string clicked;
		public static bool Button (Rect position, string text) {
			drawn.Add("["+text+"]");
			if (text!=clicked) {
				return false;
			}
			clicked=null;
			return true;
		}
		public static bool Button (Rect position, Texture2D image) {
			return Button(position, image.name);
		}
		public static void Label (Rect position, string text) {
			drawn.Add(text);
		}
	}
	// The scripts' design size.
	public static class Screen {
		public static int width=480;
		public static int height=800;
	}
	public enum KeyCode {
		Escape=27
	}
	public static class Input {
		// The key that the host pressed in this frame.
		public static KeyCode? pressed;
		public static bool GetKeyDown (KeyCode key) {
			return pressed==key;
		}
	}
	public static class Application {
		public static bool isPlaying=true;
		public static void Quit () {
			isPlaying=false;
		}
	}
	public static class Random {
		private static System.Random random=new System.Random();
		// The maximum is excluded.
		public static int Range (int min, int max) {
			return random.Next(min, max);
		}
	}
	public static class Mathf {
		public static int RoundToInt (float f) {
			return (int)System.Math.Round(f);
		}
	}
	public static class AudioSource {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume=1) {
			System.Console.WriteLine("plays "+clip.name);
		}
	}
}
