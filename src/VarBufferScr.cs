/*
 * Holds shared settings and flags that other scripts read and write, and keeps them in sync with a
 * ScrPlay component found on ScrPlayvb1. Each Update takes load and crash state from it, counts
 * timer1 up while finishtrig is 0, and pushes the fork spring, fork damping and half_real values
 * to it. The Set methods write the finish time, spawn position and crash position into its state1.
 */
using System;
using UnityEngine;

[Serializable]
public class VarBufferScr : MonoBehaviour
{
	public float var1;
	
	public int spownpos1;
	
	public int oldspownpos1;
	
	public float playerfinishtime;
	
	public float oldplayerfinishtime;
	
	public int nofile;
	
	public bool crashed1;
	
	public bool loaded1;
	
	private ScrPlay vb1;
	
	public GameObject ScrPlayvb1;
	
	public Transform outpos1;
	
	public int out1;
	
	public int scorex1;
	
	public int difficulty1;
	
	public string difficulty2;
	
	public int secret1;
	
	public int dividerx1;
	
	public int multiplierx1;
	
	public int main_start_lockerx1;
	
	public int finishtrig;
	
	public float timer1;
	
	public bool DisplayHiscores;
	
	public bool DisplayPublish;
	
	public bool DisplayRegister;
	
	public bool LogedIn;
	
	public string playerName1;
	
	public float debug1;
	
	public float bunny;
	
	public bool twodmode;
	
	public bool setmoviemode;
	
	public bool moviemode;
	
	public int half_real;
	
	public bool half_real_switch;
	
	public bool bool_test1;
	
	public float fork_spring1;
	
	public float fork_damping1;
	
	public VarBufferScr()
	{
		spownpos1 = 1;
		oldspownpos1 = 1;
		difficulty2 = string.Empty;
		dividerx1 = 1;
		multiplierx1 = 1;
		playerName1 = string.Empty;
		fork_spring1 = 100f;
		fork_damping1 = 1f;
	}
	
	public virtual void Start()
	{
		// Update and the Set methods all dereference vb1, so ScrPlayvb1 must carry a ScrPlay
		// component.
		vb1 = (ScrPlay)ScrPlayvb1.GetComponent(typeof(ScrPlay));
	}
	
	public virtual void Update()
	{
		if (vb1.state2 != null)
		{
			// loaded11 works as a one-shot flag: the values are copied once and the flag is
			// cleared, so later frames skip the copy.
			if (vb1.loaded11)
			{
				loaded1 = vb1.loaded1;
				oldspownpos1 = vb1.state2.spownpos;
				oldplayerfinishtime = vb1.state2.finishtime;
				vb1.loaded11 = false;
			}
		}
		else
		{
			nofile = 1;
		}
		crashed1 = vb1.crashed1;
		if (finishtrig == 0)
		{
			timer1 += Time.deltaTime;
		}
		vb1.fork_spring1 = fork_spring1;
		vb1.fork_damping1 = fork_damping1;
		vb1.half_real1 = half_real;
	}
	
	public virtual void SetFinish1(float timer1)
	{
		// The float is truncated toward zero, so a timer of 12.9 is stored as 12.
		vb1.state1.finishtime = (int)timer1;
	}
	
	public virtual void SetStartpos1(float spownposnew)
	{
		vb1.state1.spownpos = (int)spownposnew;
	}
	
	public virtual void SetCrashpos1()
	{
		if (vb1.state1.crashpos > 90000)
		{
			vb1.state1.crashpos = vb1.numpoints;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
