// Stand-in for the Unity engine (4.x API): the objects of a screen, their components and the frame
// loop that the engine runs. Only the members that the game's scripts call, plus Engine, which does
// the engine's part for the example and the tests. Not the engine: nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public string name;

	public static void Destroy(Object obj) {
		Engine.objects.Remove(obj as GameObject);
	}

	public static void DontDestroyOnLoad(Object target) {
		((GameObject)target).keep = true;
	}

	// Copies the object with copies of its components, which start on the next frame.
	public static Object Instantiate(Object original) {
		GameObject source = (GameObject)original;
		GameObject copy = new GameObject(source.name + "(Clone)");
		copy.transform.localPosition = source.transform.localPosition;
		copy.SetActive(source.activeSelf);
		foreach (Component c in source.components) {
			Component k = (Component)c.MemberwiseClone();
			k.gameObject = copy;
			k.started = false;
			copy.components.Add(k);
		}
		return copy;
	}
}

public class Component : Object {
	public GameObject gameObject;
	internal bool started;
	public Transform transform { get { return gameObject.transform; } }
}

public class MonoBehaviour : Component {
}

public class GameObject : Object {
	public Transform transform = new Transform();
	internal List<Component> components = new List<Component>();
	internal bool keep;
	public bool activeSelf { get; private set; }

	public GameObject(string name) {
		this.name = name;
		activeSelf = true;
		Engine.objects.Add(this);
	}

	public Renderer renderer { get { return GetComponent<Renderer>(); } }

	public static GameObject Find(string name) {
		return Engine.objects.Find(o => o.activeSelf && o.name == name);
	}

	public void SetActive(bool value) {
		activeSelf = value;
	}

	public T AddComponent<T>() where T : Component, new() {
		T c = new T();
		c.gameObject = this;
		components.Add(c);
		return c;
	}

	public T GetComponent<T>() where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}

	public T GetComponentInChildren<T>() where T : Component {
		T found = GetComponent<T>();
		foreach (GameObject o in Engine.objects.ToArray()) {
			if (found == null && o.transform.parent == transform) found = o.GetComponentInChildren<T>();
		}
		return found;
	}

	// Calls the named method, private ones too, on each component, with the value if it takes one.
	public void SendMessage(string methodName, object value = null) {
		bool received = false;
		foreach (Component c in components.ToArray()) {
			received |= Engine.Call(c, methodName, value);
		}
		if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
	}
}

public class Transform {
	public Vector3 localPosition;
	public Vector3 eulerAngles;
	public Transform parent;

	public void Rotate(Vector3 angles) {
		eulerAngles = new Vector3(eulerAngles.x + angles.x, eulerAngles.y + angles.y, eulerAngles.z + angles.z);
	}

	public void Rotate(float x, float y, float z) {
		Rotate(new Vector3(x, y, z));
	}
}

public class Renderer : Component {
	public Material material = new Material();
}

public class Material {
	public Texture mainTexture;
	public Color color;
}

public class Texture : Object {
}

// The engine's part: the objects of the loaded screen and one frame of their Start and Update.
public static class Engine {
	public static List<GameObject> objects = new List<GameObject>();

	// Calls Start once on each component not yet started, then Update on each, as the engine does.
	public static void RunFrame(float deltaTime) {
		Time.deltaTime = deltaTime;
		List<Component> live = new List<Component>();
		foreach (GameObject o in objects) {
			if (o.activeSelf) live.AddRange(o.components);
		}
		foreach (Component c in live) {
			if (!c.started && objects.Contains(c.gameObject)) {
				c.started = true;
				Call(c, "Start", null);
			}
		}
		foreach (Component c in live) {
			if (objects.Contains(c.gameObject)) Call(c, "Update", null);
		}
	}

	// Removes the screen's objects but those kept by DontDestroyOnLoad, as loading a level does.
	public static void LoadScreen() {
		objects.RemoveAll(o => !o.keep);
	}

	internal static bool Call(Component c, string method, object value) {
		MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
		return m != null;
	}
}
}
