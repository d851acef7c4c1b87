using UnityEngine;

public class SceneJump : MonoBehaviour {
	public float time;
	float Timer;
	public bool isStopJump;
	// Use this for initialization
	void Start () {
		Timer = time;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Pauses the countdown without resetting it.
		if (isStopJump) return;
		Timer -= Time.deltaTime;
		if (0 >= Timer)
		{
			Application.LoadLevel("Title");
		}
	}
}
