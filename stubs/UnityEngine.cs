// Stand-in for the Unity engine's API: the members the scripts call and the few the host needs, doing plain work.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public static void Destroy (Object target)
		{
			// A component is removed at once here, whereas Unity delays the actual destruction
			// until after the current Update loop.
			if (target is Component component)
				component.gameObject.components.Remove (component);
			else if (target is GameObject gameObject)
				gameObject.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string name, tag;
		public bool destroyed;
		public Transform transform = new ();
		public List<Component> components = new ();

		public Component GetComponent (System.Type type) => components.Find (type.IsInstanceOfType);

		public T AddComponent<T> (T component) where T : Component
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => (Renderer) gameObject.GetComponent (typeof (Renderer));
		public Rigidbody rigidbody => (Rigidbody) gameObject.GetComponent (typeof (Rigidbody));
	}

	public class MonoBehaviour : Component
	{
		public static List<IEnumerator> coroutines = new ();

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				coroutines.Add (routine);
		}
	}

	public class Transform
	{
		public Vector3 position, eulerAngles;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Renderer : Component
	{
		public Material material = new ();
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Texture
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Collision
	{
		public GameObject gameObject;
		public Rigidbody rigidbody => (Rigidbody) gameObject.GetComponent (typeof (Rigidbody));
	}

	public record struct Vector3 (float x, float y, float z)
	{
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 operator + (Vector3 left, Vector3 right) => new Vector3 (left.x + right.x, left.y + right.y, left.z + right.z);
		public static Vector3 operator * (Vector3 vector, float factor) => new Vector3 (vector.x * factor, vector.y * factor, vector.z * factor);
		public override string ToString () => $"({x}, {y}, {z})";
	}

	public record struct Rect (float x, float y, float width, float height);

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime;
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new ();
		public static HashSet<string> buttonsDown = new ();

		public static float GetAxis (string axisName) => axes.GetValueOrDefault (axisName);

		public static bool GetButtonDown (string buttonName) => buttonsDown.Contains (buttonName);
	}

	public static class GUI
	{
		public static string clicked;
		public static List<string> drawn = new ();

		/// <summary>
		/// The rectangle is ignored, and a button counts as pressed when its text equals
		/// GUI.clicked, whereas Unity tests for a mouse click inside the rectangle.
		/// </summary>
		public static bool Button (Rect position, string text)
		{
			drawn.Add (text);
			return text == clicked;
		}

		public static void Label (Rect position, Texture image) => drawn.Add ("(image)");

		public static void Box (Rect position, string text) => drawn.Add (text);
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static int? levelToLoad;

		public static void LoadLevel (int index) => levelToLoad = index;
	}

	public static class Random
	{
		public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
	}
}
