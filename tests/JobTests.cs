/*
 * Tests the gameplay scripts one by one, each in a scene of its own. Each test builds only the
 * objects its script reads, drives it with trigger calls, inputs and positions, steps Engine
 * frames, and asserts on what the script changes. rock is the collider that the checkpoint and
 * warning tests expect to be ignored.
 */
using UnityEngine;
using Xunit;
using Numerics = System.Numerics;

public class JobTests : Scene
{
	private Collider board = Add<BoxCollider>("Cube_board");

	private Collider rock = Add<BoxCollider>("rock");

	[Fact]
	public void CheckpointsPayOnceAndWaitForTheirConditions()
	{
		VarBufferScr buffer = NewBuffer();
		path_score early = Add<path_score>("early");
		path_score locker = Add<path_score>("locker");
		early.bfcar1 = locker.bfcar1 = buffer;
		early.score_cost = 5;
		early.score_secret = 2;
		early.score_divider = 3;
		early.score_multiplier1 = 1.7f;
		locker.main_start_locker = 1;
		buffer.multiplierx1 = 2;
		// With timer1 at 5, the first board entry is expected to add the cost and the secret while
		// the divider and multiplier stay put. After timer1 drops to 1 and the locker is entered,
		// the divider is expected to go from 1 to 4 and the multiplier from 2 to 3, with repeated
		// entries adding nothing more.
		buffer.timer1 = 5;
		early.OnTriggerEnter(rock);
		Assert.Equal(0, buffer.difficulty1);
		early.OnTriggerEnter(board);
		Assert.Equal(5, buffer.difficulty1);
		Assert.Equal(2, buffer.secret1);
		Assert.Equal(1, buffer.dividerx1);
		Assert.Equal(2, buffer.multiplierx1);
		buffer.timer1 = 1;
		locker.OnTriggerEnter(board);
		early.OnTriggerEnter(board);
		early.OnTriggerEnter(board);
		locker.OnTriggerEnter(board);
		Assert.Equal(5, buffer.difficulty1);
		Assert.Equal(2, buffer.secret1);
		Assert.Equal(1, buffer.main_start_lockerx1);
		Assert.Equal(4, buffer.dividerx1);
		Assert.Equal(3, buffer.multiplierx1);
	}

	[Fact]
	public void WarningShowsOnlyAfterTheBoardEnters()
	{
		WARNING warning = Add<WARNING>("warning");
		warning.OnTriggerEnter(rock);
		Frames(1);
		Assert.Empty(GUI.drawn);
		warning.OnTriggerEnter(board);
		Frames(1);
		Assert.Contains("DON'T DO it, Man!", GUI.drawn);
	}

	private static float Facing(Transform eye, Transform target)
	{
		Quaternion look = Quaternion.LookRotation(target.position - eye.position);
		return Numerics.Quaternion.Dot(new Numerics.Quaternion(eye.rotation.x, eye.rotation.y, eye.rotation.z, eye.rotation.w), new Numerics.Quaternion(look.x, look.y, look.z, look.w));
	}

	[Fact]
	public void CamerasTurnTowardTheBikeAndZoomWithTheMouse()
	{
		Transform bike = board.transform;
		// Both cameras start at the origin facing +z, so facing a bike on +x takes a 90° turn, and
		// Facing begins near 0.707, the w of that turn.
		bike.position = new Vector3(50, 0, 0);
		lookAt follow = Add<lookAt>("camera");
		Camera camera = Add<Camera>(follow);
		lookAt_maincam main = Add<lookAt_maincam>("main camera");
		follow.target = main.target = bike;
		follow.aaa = camera;
		float before = Facing(follow.transform, bike);
		Frames(1);
		Assert.InRange(Facing(follow.transform, bike), before + 0.01f, 0.999f);
		Assert.InRange(Facing(main.transform, bike), before + 0.01f, 0.999f);
		Frames(100);
		Assert.Equal(1, Facing(follow.transform, bike), 3);
		Assert.Equal(1, Facing(main.transform, bike), 3);
		Input.Hold("mouse 1");
		Frames(2);
		Assert.True(camera.fieldOfView > 60);
		Frames(300);
		Assert.InRange(camera.fieldOfView, 125, 140);
		Input.Release("mouse 1");
		Input.Hold("mouse 0");
		Frames(300);
		Assert.InRange(camera.fieldOfView, 15, 30);
		// A zoom speed that the step does not divide, once released, settles instead of flipping sign.
		Input.Release("mouse 0");
		Input.Hold("mouse 1");
		Frames(1);
		Input.Release("mouse 1");
		Time.deltaTime = 0.03f;
		Frames(10);
		float fieldOfView = camera.fieldOfView;
		Frames(2);
		// Time.deltaTime is a static that Scene does not reset, so it is put back before the
		// assert, for the tests that follow.
		Time.deltaTime = 0.02f;
		Assert.Equal(fieldOfView, camera.fieldOfView);
	}

	[Fact]
	public void WheelsTurnWithTheCoreAndTheForkFollows()
	{
		playWRot wheels = Add<playWRot>("bike");
		wheels.Core = board.transform;
		wheels.Wr1 = new GameObject("front wheel").transform;
		wheels.Wr2 = new GameObject("back wheel").transform;
		Fake_fork fork = Add<Fake_fork>("fake fork");
		fork.true_fork = rock.transform;
		fork.transform.position = new Vector3(1, 2, 3);
		rock.transform.position = new Vector3(0, 0.3f, 0);
		// A move of 0.1 in one 0.02 s frame is expected to give velo1 of 5, equal to 0.1 / 0.02.
		// The fork is expected to take the true fork's y while keeping its own x and z.
		board.transform.position = new Vector3(0, 0, 0.1f);
		Frames(1);
		Assert.Equal(5, wheels.velo1, 3);
		Assert.Equal(Quaternion.AngleAxis(wheels.velo1, Vector3.right), wheels.Wr1.localRotation);
		Assert.Equal(wheels.Wr1.localRotation, wheels.Wr2.localRotation);
		Assert.Equal(new Vector3(1, 0.3f, 3), fork.transform.localPosition);
		board.transform.position = new Vector3(0, 0, 8);
		Frames(1);
		Assert.Equal(0, wheels.velo1);
		Assert.Equal(Quaternion.AngleAxis(0, Vector3.right), wheels.Wr2.localRotation);
	}

	[Fact]
	public void ParticlesDestroyTheirObjectOnceDone()
	{
		PT_selfdestroy puff = Add<PT_selfdestroy>("puff");
		// Each frame runs Update before the particle time advances. Update therefore sees 0.08 in
		// frame 5, still under 0.09, and 0.10 in frame 6, so the object is expected to be gone
		// only after the 6th frame.
		Add<ParticleSystem>(puff).duration = 0.09f;
		Frames(5);
		Assert.True(puff.gameObject);
		Frames(1);
		Assert.False(puff.gameObject);
	}

	[Fact]
	public void TorqueKeysTurnTheBodyBothWays()
	{
		Test_torque torque = Add<Test_torque>("body");
		torque.body = Add<Rigidbody>(torque);
		// Released without being held, k counts for GetKeyUp in the next frame only, so two frames
		// give a single -2000; one release of l then brings x back to 0.
		Input.Release("k");
		Frames(2);
		Assert.Equal(-2000, torque.body.angularVelocity.x);
		Input.Release("l");
		Frames(1);
		Assert.Equal(0, torque.body.angularVelocity.x);
	}
}
