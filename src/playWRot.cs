/*
 * Spins Wr1 and Wr2 about their local x axes. The angle grows by 50 degrees for each unit that
 * Core has moved since the previous frame.
 */
using System;
using UnityEngine;

[Serializable]
public class playWRot : MonoBehaviour
{
	public Transform Wr1;
	
	public Transform Wr2;
	
	public Transform Core;
	
	public float velo1;
	
	public float velo2;
	
	public Vector3 oldpos1;
	
	public virtual void Start()
	{
		velo1 = 0;
		velo2 = 0;
	}
	
	public virtual void Update()
	{
		velo2 = Vector3.Distance(oldpos1, Core.position);
		velo1 += velo2 * 50;
		// The angle wraps by resetting to 0. For example, 350 plus a 0.3-unit move (15 degrees)
		// gives 365, which becomes 0.
		if (!(velo1 < 360))
		{
			velo1 = 0;
		}
		Wr1.transform.localRotation = Quaternion.AngleAxis(velo1, Vector3.right);
		Wr2.transform.localRotation = Quaternion.AngleAxis(velo1, Vector3.right);
		oldpos1 = Core.position;
	}
	
	public virtual void Main()
	{
	}
	
}
