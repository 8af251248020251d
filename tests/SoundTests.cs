/*
 * Checks the car's sound scripts frame by frame. Each test adds sound components, wires them to a
 * shared car body, a wheel or a ground trigger, then sets velocities, held keys and trigger
 * events. It asserts on the resulting audio volume, pitch, playback time and playing state.
 */
using UnityEngine;
using Xunit;

public class SoundTests : Scene
{
	/// <summary>
	/// xUnit builds a new instance per test, so each test gets its own car body.
	/// </summary>
	private Rigidbody carbody = Add<Rigidbody>("carbody");

	[Fact]
	public void WindFollowsSpeedUpToItsCap()
	{
		bigwind wind = Sound<bigwind>();
		bigwind2 wind2 = Sound<bigwind2>();
		bigwind3 wind3 = Sound<bigwind3>();
		clothwind cloth = Sound<clothwind>();
		wind.carbody = wind2.carbody = wind3.carbody = cloth.carbody = carbody;
		carbody.velocity = new Vector3(0, 0, 10);
		Frames(60);
		Assert.Equal(0.002f, wind.audio.volume, 5);
		Assert.Equal(0.204f, wind.audio.pitch, 5);
		Assert.Equal(2, wind2.audio.volume, 4);
		Assert.Equal(1.1f, wind2.audio.pitch, 4);
		Assert.Equal(2, wind3.audio.volume, 4);
		Assert.Equal(30.5f, wind3.audio.pitch, 4);
		Assert.Equal(0.002f, cloth.audio.volume, 5);
		Assert.Equal(0.5014f, cloth.audio.pitch, 5);
		// One frame at the higher speed already yields the asserted values, with no ramp.
		carbody.velocity = new Vector3(0, 0, 100);
		Frames(1);
		Assert.Equal(1, wind.audio.volume);
		Assert.Equal(2.2f, wind.audio.pitch, 4);
		Assert.Equal(4, wind2.audio.volume);
		Assert.Equal(4, wind3.audio.volume);
		Assert.Equal(60.5f, wind3.audio.pitch, 4);
		Assert.Equal(1, cloth.audio.volume);
		Assert.Equal(1.2f, cloth.audio.pitch, 4);
	}

	[Fact]
	public void MusicFadesInAndItsButtonTurnsItOff()
	{
		PlayerPrefs.SetInt("EnabledMusic", 1);
		// With music enabled and a saved position, playback resumes at 12.5 s and the volume
		// climbs from 0.0025 to about 0.85 over 400 frames.
		PlayerPrefs.SetFloat("audioDnB1", 12.5f);
		AudioSource music = Sound<DnB>().audio;
		Frames(1);
		Assert.Equal(12.5f, music.time);
		Assert.Equal(0.0025f, music.volume, 6);
		Frames(400);
		Assert.InRange(music.volume, 0.85f, 0.8525f);
		// Turning music off saves 0, silences the source at once and relabels the button.
		GUI.Click("music on");
		Frames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("EnabledMusic"));
		Assert.Equal(0, music.volume);
		Assert.Contains("music off", GUI.drawn);
	}

	[Fact]
	public void MusicWithNoSavedKeysStartsOff()
	{
		AudioSource music = Sound<DnB>().audio;
		Frames(1);
		Assert.Equal(0, music.volume);
		Assert.Equal(new[] { "music off" }, GUI.drawn);
	}

	[Fact]
	public void WheelSoundsFollowGroundSpinAccelerationAndBraking()
	{
		Rigidbody wheel = Add<Rigidbody>("wheel");
		collision_play ground = Add<collision_play>("ground collider");
		whell1sound rolling = Sound<whell1sound>();
		whell_backsound back = Sound<whell_backsound>();
		whell_start start = Sound<whell_start>();
		brake squeal = Sound<brake>();
		rolling.cp_grcollider = ground;
		rolling.carbody = back.carbody = start.carbody = carbody;
		back.whellbody = squeal.whellbody = wheel;
		back.volume1 = 1;
		squeal.audio.volume = 0;
		carbody.velocity = new Vector3(0, 0, 500);
		wheel.angularVelocity = new Vector3(20, 0, 0);
		wheel.angularDrag = 20;
		// A null collider is passed, so the ground script reacts to entry and exit alone; leaving
		// the ground drops rolling volume from 0.4 to 0.3.
		ground.OnTriggerEnter(null);
		Frames(10);
		Assert.Equal(0.4f, rolling.audio.volume, 5);
		Assert.Equal(1.4f, back.audio.pitch, 5);
		Assert.Equal(0.1f, squeal.audio.volume, 5);
		Assert.False(start.audio.isPlaying);
		ground.OnTriggerExit(null);
		wheel.angularVelocity = new Vector3(200, 0, 0);
		wheel.angularDrag = 0;
		Frames(2);
		Assert.Equal(0.3f, rolling.audio.volume, 5);
		Assert.Equal(4.15f, back.audio.pitch, 5);
		Assert.Equal(0.08f, squeal.audio.volume, 5);

		carbody.velocity = new Vector3(0, 0, 29);
		Input.Hold("up");
		Frames(1);
		Assert.True(start.audio.isPlaying);
		// The script pulls the start clip back: 3.1 s becomes 2.02 s within one frame.
		start.audio.time = 3.1f;
		Frames(1);
		Assert.Equal(2.02f, start.audio.time, 4);
		Input.Hold("space");
		Frames(1);
		Assert.False(start.audio.isPlaying);
		Input.Release("space");
		// Up held at 29 starts the clip; at 30 it stays silent, as it does while space is held.
		carbody.velocity = new Vector3(0, 0, 30);
		Frames(1);
		Assert.False(start.audio.isPlaying);
	}

	[Fact]
	public void ImpactSoundsPlayOneClipAtATime()
	{
		AudioClip[] clips = { new AudioClip { length = 0.5f }, new AudioClip { length = 0.5f } };
		fall drop = Sound<fall>();
		grasszone grass = Sound<grasszone>();
		minicollision hit = Sound<minicollision>();
		drop.aclips = grass.aclips = hit.aclips = clips;
		Collider board = Add<BoxCollider>("Cube_board");
		Add<Rigidbody>(board).velocity = new Vector3(0, 0, 25);
		Collider track = Add<BoxCollider>("track");
		track.gameObject.tag = "TR";

		// A second entry while the clip plays leaves it running with the same pitch.
		drop.OnTriggerEnter(board);
		float pitch = drop.audio.pitch;
		drop.OnTriggerEnter(board);
		Assert.True(drop.audio.isPlaying);
		Assert.Equal(pitch, drop.audio.pitch);

		// Grass reacts only to the board, and the collision sound only to the object tagged "TR".
		grass.OnTriggerStay(track);
		Assert.False(grass.audio.isPlaying);
		grass.OnTriggerStay(board);
		Assert.Equal(0.5f, grass.audio.volume, 5);
		Assert.True(grass.audio.isPlaying);

		hit.OnTriggerEnter(board);
		Assert.False(hit.audio.isPlaying);
		hit.OnTriggerEnter(track);
		Assert.True(hit.audio.isPlaying);

		// After 30 frames the 0.5 s drop clip has ended and replays; grass and hit stay silent on
		// this retrigger.
		Frames(30);
		Assert.False(drop.audio.isPlaying);
		drop.OnTriggerEnter(board);
		Assert.True(drop.audio.isPlaying);
		grass.OnTriggerStay(board);
		Assert.False(grass.audio.isPlaying);
		hit.OnTriggerEnter(track);
		Assert.False(hit.audio.isPlaying);

		Frames(30);
		grass.OnTriggerStay(board);
		Assert.True(grass.audio.isPlaying);
		// Here the collision sound plays again after an exit and re-entry; at the previous
		// re-entry, with no exit, it did not.
		hit.OnTriggerExit(track);
		hit.OnTriggerEnter(track);
		Assert.True(hit.audio.isPlaying);
	}
}
