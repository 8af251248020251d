/*
 * Only stores a lookat1 transform, and its Start, Update and Main bodies are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class look_core : MonoBehaviour
{
	public Transform lookat1;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
}
