/*
 * Spins its GameObject every frame while AutoRotate is set, scaling each axis speed by frame time
 * so the speeds are degrees per second.
 */
using UnityEngine;

public class ModelRotator : MonoBehaviour {

	public float Speedx;
	public float Speedy;
	public float Speedz;
	public bool AutoRotate = true;
	
	private Transform trans;
	// Use this for initialization
	void Start () {
		trans = this.gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (AutoRotate)
		{
			float ax = Speedx * Time.deltaTime;
			float ay = Speedy * Time.deltaTime;
			float az = Speedz * Time.deltaTime;
			trans.Rotate(ax, ay, az);
		}
	}
	void StartRotation()
	{
		AutoRotate = true;
	}
	/// <summary>
	/// Replaces all three speeds and resumes spinning in one call.
	/// </summary>
	void StartRotationWithNewAngle(float x, float y, float z)
	{
		Speedx = x;
		Speedy = y;
		Speedz = z;
		AutoRotate = true;
	}
	void StopRotation()
	{
		AutoRotate = false;
	}
}
