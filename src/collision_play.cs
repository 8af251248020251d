/*
 * Sets gr to 1 when any collider enters the trigger and to 0 when any collider leaves it.
 */
using System;
using UnityEngine;

[Serializable]
public class collision_play : MonoBehaviour
{
	// 1 while the ground is touched.
	public int gr;
	
	public virtual void OnTriggerEnter(Collider other)
	{
		gr = 1;
	}
	
	public virtual void OnTriggerExit(Collider other)
	{
		gr = 0;
	}
	
}
