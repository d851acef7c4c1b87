using System;
using UnityEngine;

/**
*	Auto circle rotate on Y axis
*/

[Serializable]
public class CircleRotate1 : MonoBehaviour
{

    public virtual void Update ()
    {
        // Scaling by deltaTime gives 15 degrees per second about world-up, e.g. 60 fps adds 0.25
        // degrees per frame.
        transform.Rotate(Vector3.up *Time.deltaTime * 15);
    }
	public virtual void Main() {}
}
