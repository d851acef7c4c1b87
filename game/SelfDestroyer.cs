using UnityEngine;

public class SelfDestroyer : MonoBehaviour {
	public float Timer;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A Timer of zero or less never counts, so only a positive start destroys the object.
		if (0 >= Timer) return;
		Timer -= Time.deltaTime;
		if(0 >= Timer)
		Destroy(this.gameObject);
	}
}
