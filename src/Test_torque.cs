/*
 * Releasing K applies a torque of -2000 about the body's local x axis, and releasing L applies
 * +2000, once per release.
 */
using System;
using UnityEngine;

[Serializable]
public class Test_torque : MonoBehaviour
{
	public Rigidbody body;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyUp("k"))
		{
			body.AddRelativeTorque(-2000, 0, 0);
		}
		if (Input.GetKeyUp("l"))
		{
			body.AddRelativeTorque(2000, 0, 0);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
