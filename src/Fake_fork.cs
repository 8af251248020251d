/*
 * Each frame copies the local y position of true_fork onto this object and keeps this object's own
 * local x and z.
 */
using System;
using UnityEngine;

[Serializable]
public class Fake_fork : MonoBehaviour
{
	public Transform true_fork;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		Vector3 vector = this.transform.localPosition;
		vector.y = true_fork.localPosition.y;
		this.transform.localPosition = vector;
	}
	
	public virtual void Main()
	{
	}
	
}
