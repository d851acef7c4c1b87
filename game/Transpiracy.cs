/*
 * Fades in the renderer's material. After a StartTime delay, alpha rises by Speed per second for
 * UseTime seconds, capped at 1. Example: Speed 0.5 over 2 s raises alpha from 0 to about 1.
 */
using UnityEngine;

public class Transpiracy : MonoBehaviour {
	public float StartTime;
	public float UseTime;
	public float Speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(StartTime>0)
		{
			StartTime -= Time.deltaTime;
			return;
		}
		if(UseTime>0)
		{
			UseTime -= Time.deltaTime;
			Color tempC = new Color(gameObject.renderer.material.color.r,
					gameObject.renderer.material.color.g,
					gameObject.renderer.material.color.b,
					gameObject.renderer.material.color.a);
			tempC.a += Speed*Time.deltaTime;
			if(tempC.a>1)
			{
				tempC.a=1;
			}
			gameObject.renderer.material.color = tempC;
		}
	}
}
