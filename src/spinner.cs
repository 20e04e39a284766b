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
		// Adds 180 degrees per second around Y, scaled by frame time, so spinning stops while
		// timeScale is 0.
		float _y19 = transform.eulerAngles.y + 180*Time.deltaTime;var _eulerAngles20 = transform.eulerAngles;_eulerAngles20.y = _y19;transform.eulerAngles = _eulerAngles20;
		float _z21 = transform.eulerAngles.z + 90*Time.deltaTime;var _eulerAngles22 = transform.eulerAngles;_eulerAngles22.z = _z21;transform.eulerAngles = _eulerAngles22;
	}
	
	public virtual void Main()
	{
	}
}
