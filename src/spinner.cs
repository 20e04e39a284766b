/*
 * Spins the object at 180 degrees per second about y and 90 about z, scaled by frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class spinner : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		Vector3 eulerAngles = transform.eulerAngles;
		eulerAngles.y += 180*Time.deltaTime;
		transform.eulerAngles = eulerAngles;
		// Read back after assigning, so the z step uses the angles Unity actually stored.
		eulerAngles = transform.eulerAngles;
		eulerAngles.z += 90*Time.deltaTime;
		transform.eulerAngles = eulerAngles;
	}
	
	public virtual void Main()
	{
	}
}
