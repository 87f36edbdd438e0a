// Stand-in for the Unity engine: the members that the scripts call, and the frame loop by which a host runs them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject
{
	public static List<GameObject> all = new List<GameObject>();
	public string name;
	public bool active = true;
	public Transform transform;
	List<Component> components = new List<Component>();
	bool started;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		all.Add(this);
	}

	public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public static GameObject Find(string name) => all.Find(o => o.name == name && o.activeInHierarchy);

	public void SendMessage(string methodName, object value = null)
	{
		foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>()) {
			// Only public methods are found, so a private Awake, Start or Update never runs here,
			// unlike Unity, which calls them whatever their access.
			behaviour.GetType().GetMethod(methodName)?.Invoke(behaviour, value == null ? null : new[] { value });
		}
	}

	// Not Unity's: a frame. Awake and Start once before the first Update; active objects only
	public static void Frame(bool update)
	{
		foreach (GameObject o in all.ToList().Where(o => o.activeInHierarchy)) {
			if (!o.started) {
				o.started = true;
				o.SendMessage("Awake");
				o.SendMessage("Start");
			}
			if (update) {
				o.SendMessage("Update");
			}
		}
	}
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public AudioSource audio => gameObject.GetComponent<AudioSource>();
	public bool active { set { gameObject.active = value; } }
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
	public Transform parent;
	public Vector3 eulerAngles;

	public void Rotate(float xAngle, float yAngle, float zAngle)
	{
		// Angles add without wrapping, unlike Unity, whose eulerAngles come back within 0 to 360.
		eulerAngles.x += xAngle;
		eulerAngles.y += yAngle;
		eulerAngles.z += zAngle;
	}
}

public class GUITexture : Component
{
	public Texture texture;
	public Rect pixelInset;

	public bool HitTest(Vector3 p)
	{
		Rect r = pixelInset;
		return p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
	}
}

public class GUIText : Component { public string text; }

public class Texture { public string name; }

public class Texture2D : Texture { }

public class AudioClip
{
	public int plays; // not Unity's
}

public class AudioSource : Component
{
	public bool isPlaying;

	public void Play() => isPlaying = true;
	public void Stop() => isPlaying = false;
	public void PlayOneShot(AudioClip clip) => clip.plays++;
}

public struct Rect { public float x, y, width, height; }

public struct Vector3 { public float x, y, z; }

public enum TouchPhase { Began, Ended }

public enum KeyCode { None, Escape }

public struct Touch
{
	public TouchPhase phase;
	public Vector3 position;
}

public static class Input
{
	public static Touch[] touches;
	public static KeyCode keyDown; // not Unity's
	public static int touchCount => touches.Length;
	/// <summary>
	/// True on every frame while keyDown holds, unlike Unity, where it is true only in the frame
	/// the key went down.
	/// </summary>
	public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public static class PlayerPrefs
{
	static Dictionary<string, int> ints = new Dictionary<string, int>();

	public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
	public static void SetInt(string key, int value) => ints[key] = value;
	public static void DeleteAll() => ints.Clear();
}

public static class Time
{
	public static float timeScale = 1;
	public static float deltaTime => timeScale / 60; // a fixed frame of 1/60 s
}

public static class Application
{
	public static int loadedLevel;
	public static Action<int> buildLevel; // not Unity's: the host builds the level
	public static Action quitting;

	public static void LoadLevel(int index)
	{
		loadedLevel = index;
		GameObject.all.Clear();
		buildLevel(index);
		GameObject.Frame(false);
	}

	public static void Quit() => quitting();
}
