/*
 * Times one run, finishes it, crashes it, then leaves the scene, which saves the run. A second
 * buffer built afterward is expected to load the first run's start point, finish time and crash
 * position.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class RunStateTests : Scene
{
	[Fact]
	public void ARunIsTimedSavedAndReadBackByTheNextRun()
	{
		File.Delete("ScrPlay.sav");
		VarBufferScr buffer = NewBuffer();
		Frames(10);
		Assert.Equal(1, buffer.nofile);
		Assert.False(buffer.loaded1);
		// Ten frames of 0.02 s give 0.2.
		Assert.Equal(0.2f, buffer.timer1, 3);
		buffer.finishtrig = 1;
		Frames(5);
		Assert.Equal(0.2f, buffer.timer1, 3);
		Assert.False(buffer.crashed1);
		buffer.SetStartpos1(3.8f);
		buffer.SetCrashpos1();
		Frames(2);
		buffer.SetCrashpos1();
		Assert.True(buffer.crashed1);
		buffer.SetFinish1(buffer.timer1 + 40);
		Engine.LeaveScene();

		buffer = NewBuffer();
		Frames(1);
		Assert.True(buffer.loaded1);
		Assert.Equal(3, buffer.oldspownpos1);
		Assert.Equal(40, buffer.oldplayerfinishtime);
		Assert.Equal(15, ((ScrPlay)buffer.GetComponent(typeof(ScrPlay))).state2.crashpos);
	}
}
