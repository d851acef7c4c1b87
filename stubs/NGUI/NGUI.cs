// Small replacement for the NGUI members that the game's scripts call: sprites, the button sound's
// volume, and NGUITools' SetActive and AddChild. Nothing is drawn or played.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
	public float alpha = 1f;
}

public class UISlicedSprite : UISprite {
}

public class UIButtonSound : MonoBehaviour {
	public float volume = 1f;
}

public static class NGUITools {
	public static void SetActive(GameObject go, bool state) {
		go.SetActive(state);
	}

	// Instantiates the prefab under the parent.
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		return go;
	}
}
