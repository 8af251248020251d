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
		float y = true_fork.localPosition.y;
		Vector3 vector = this.transform.localPosition;
		float num = vector.y = y;
		Vector3 vector3 = this.transform.localPosition = vector;
	}
	
	public virtual void Main()
	{
	}
	
}
