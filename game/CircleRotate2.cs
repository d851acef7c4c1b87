using System;
using UnityEngine;

/**
*	Auto circle rotate on Y axis
*/

[Serializable]
public class CircleRotate2 : MonoBehaviour
{

    public virtual void Update ()
    {
        // Vector3.down reverses direction; 10 degrees per second regardless of frame rate, e.g.
        // 0.5 degrees at 20 fps.
        transform.Rotate(Vector3.down * Time.deltaTime * 10);
    }
	public virtual void Main() {}
}
