/*
 * Shows a warning box left of the screen centre once a collider named Cube_board enters this
 * trigger. display1 is never cleared in this class, so the box stays on screen.
 */
using System;
using UnityEngine;

[Serializable]
public class WARNING : MonoBehaviour
{
	public bool display1;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "Cube_board")
		{
			display1 = true;
		}
	}
	
	public virtual void OnGUI()
	{
		if (display1)
		{
			GUI.Box(new Rect(Screen.width * 0.5f - 200, Screen.height * 0.5f, 200, 40), "DON'T DO it, Man!");
		}
	}
	
	public virtual void Main()
	{
	}
	
}
