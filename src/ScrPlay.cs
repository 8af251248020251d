/*
 * Holds this run's spawn point, finish time and crash position in state1 and the last run's in
 * state2. Start reads state2 from ScrPlay.sav as three integer lines, and OnDestroy writes state1
 * back, so each run hands its values to the next. Update counts frames in numpoints and sets
 * crashed1 once crashpos is 90000 or less.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class ScrPlayState
{
	public int spownpos;
	
	public int finishtime;
	
	public int crashpos;
}

[Serializable]
public class ScrPlay : MonoBehaviour
{
	public ScrPlayState state1;
	
	public ScrPlayState state2;
	
	public bool loaded1;
	
	public bool loaded11;
	
	public bool crashed1;
	
	public int numpoints;
	
	public float fork_spring1;
	
	public float fork_damping1;
	
	public int half_real1;
	
	public ScrPlay()
	{
		state1 = new ScrPlayState();
		// 99999 is above the 90000 limit that Update checks, so a new run starts uncrashed.
		state1.crashpos = 99999;
	}
	
	public virtual void Start()
	{
		// The last run's state; state2 stays null when there is no save file.
		if (File.Exists("ScrPlay.sav"))
		{
			string[] values = File.ReadAllLines("ScrPlay.sav");
			state2 = new ScrPlayState();
			state2.spownpos = int.Parse(values[0]);
			state2.finishtime = int.Parse(values[1]);
			state2.crashpos = int.Parse(values[2]);
			loaded1 = true;
			loaded11 = true;
		}
	}
	
	public virtual void Update()
	{
		numpoints++;
		crashed1 = state1.crashpos <= 90000;
	}
	
	public virtual void OnDestroy()
	{
		File.WriteAllLines("ScrPlay.sav", new string[] { state1.spownpos.ToString(), state1.finishtime.ToString(), state1.crashpos.ToString() });
	}
	
}
