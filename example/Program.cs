// Plays the engine's part for one scene: builds it from the game's scripts, wires what the editor
// would wire, runs frames, feeds input, motion and trigger events, and prints what the scripts did.
// Usage: dotnet run --project example -- NAME PASSWORD SCORE
using System;
using System.Collections.Generic;
using UnityEngine;

// The stub GameObject constructor also gives the object a Transform and registers it with the
// scene, so everything made here takes part in Engine.Frame.
T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
// Each sound made by Sound is listed here so the once-a-second report can print its volume, pitch
// and playing state.
List<(string name, AudioSource source)> sounds = new List<(string, AudioSource)>();
// The script goes on the same object as its AudioSource, so the script's audio property finds that
// source.
T Sound<T>(string name, float clipLength) where T : Component, new()
{
	AudioSource source = Add<AudioSource>(name);
	source.clip = new AudioClip { name = name, length = clipLength };
	sounds.Add((name, source));
	return source.gameObject.AddComponent<T>();
}
AudioClip[] Clips(string name) => new[] { new AudioClip { name = name + " 1", length = 0.5f }, new AudioClip { name = name + " 2", length = 0.8f } };

// The game: the run-state buffer, its save, the online high scores.
VarBufferScr buffer = Add<VarBufferScr>("game");
buffer.gameObject.AddComponent<ScrPlay>();
// Points ScrPlayvb1 at the object that carries ScrPlay, the same wiring as NewBuffer in the tests.
buffer.ScrPlayvb1 = buffer.gameObject;
HS1Controller hiscores = buffer.gameObject.AddComponent<HS1Controller>();
buffer.gameObject.AddComponent<GUIText>();
hiscores.bfcar1 = buffer;
// A 300 s clip outlasts the 12 s the loop runs, so reaching the clip's end never stops the music
// here.
Sound<DnB>("music", 300);

// The bike: its board carries the body, the wheels, the fork, the rider.
Rigidbody carbody = Add<Rigidbody>("Cube_board");
BoxCollider board = carbody.gameObject.AddComponent<BoxCollider>();
Rigidbody wheel = Add<Rigidbody>("back wheel");
Transform front = new GameObject("front wheel").transform;
Transform fork = new GameObject("fork").transform;
Sound<bigwind>("bigwind", 10).carbody = carbody;
Sound<bigwind2>("bigwind2", 10).carbody = carbody;
Sound<bigwind3>("bigwind3", 10).carbody = carbody;
Sound<clothwind>("clothwind", 10).carbody = carbody;
whell_backsound back = Sound<whell_backsound>("back", 10);
back.carbody = carbody;
back.whellbody = wheel;
back.volume1 = 1;
collision_play ground = Add<collision_play>("ground collider");
whell1sound rolling = Sound<whell1sound>("rolling", 10);
rolling.cp_grcollider = ground;
rolling.carbody = carbody;
Sound<whell_start>("start", 5).carbody = carbody;
Sound<brake>("brake", 10).whellbody = wheel;
Add<Test_torque>("torque").body = carbody;
playWRot wheels = Add<playWRot>("wheels");
wheels.Wr1 = front;
wheels.Wr2 = wheel.transform;
wheels.Core = carbody.transform;
Add<Fake_fork>("fake fork").true_fork = fork;
RAGDOLL_b rider = Add<RAGDOLL_b>("rider");
rider.RAGDOLL = rider.gameObject;
rider.gameObject.AddComponent<Animation>();
rider.RAGDOLLbip = Add<BoxCollider>("rider bip").gameObject;
Add<look_core>("core").lookat1 = carbody.transform;

// The cameras.
lookAt follow = Add<lookAt>("camera");
follow.aaa = follow.gameObject.AddComponent<Camera>();
// The camera stands off to the side of the board, which starts at the origin, so it has to turn to
// face the board.
follow.transform.position = new Vector3(15, 5, 0);
follow.target = carbody.transform;
lookAt_maincam main = Add<lookAt_maincam>("main camera");
main.target = carbody.transform;

// The track: checkpoints, a warning sign, impact zones and a puff of dust.
path_score[] checkpoints = { Add<path_score>("checkpoint 1"), Add<path_score>("checkpoint 2"), Add<path_score>("checkpoint 3") };
foreach (path_score checkpoint in checkpoints)
{
	checkpoint.bfcar1 = buffer;
}
checkpoints[0].score_cost = 10;
checkpoints[0].score_secret = 1;
checkpoints[0].score_divider = 2;
checkpoints[0].main_start_locker = 1;
checkpoints[1].score_cost = 20;
checkpoints[1].score_multiplier1 = 1.5f;
checkpoints[2].score_cost = 30;
checkpoints[2].score_secret = 2;
WARNING warning = Add<WARNING>("warning");
fall drop = Sound<fall>("fall", 1);
drop.aclips = Clips("fall");
grasszone grass = Sound<grasszone>("grass", 1);
grass.aclips = Clips("grass");
minicollision hit = Sound<minicollision>("stones", 1);
hit.aclips = Clips("stones");
hit.volvar1 = 0.3f;
Collider track = Add<BoxCollider>("track");
track.gameObject.tag = "TR";
PT_selfdestroy puff = Add<PT_selfdestroy>("puff");
puff.gameObject.AddComponent<ParticleSystem>().duration = 1;

string lastScreen = string.Empty;
// Prints the texts that OnGUI drew only when they differ from the last printed screen, on one line
// with newlines shown as /.
void Frame()
{
	Engine.Frame();
	string screen = string.Join(" | ", GUI.drawn);
	if (screen != lastScreen)
	{
		Console.WriteLine("  screen: " + (screen.Length > 0 ? screen.Replace("\n", " / ") : "(nothing)"));
		lastScreen = screen;
	}
}
// The first frame lets any pending typed text be taken by its TextField before the button is
// pressed. The click stays queued until a Button with that text is drawn, and the last frame draws
// the screen that results.
void Click(string button)
{
	Frame();
	GUI.Click(button);
	Frame();
	Frame();
}

// At 0.02 s a frame, the 600 frames cover 12 s of game time.
Time.deltaTime = 0.02f;
for (int frame = 1; frame <= 600; frame++)
{
	// The speed rises by 0.08 a frame and reaches its cap of 40 at frame 500.
	float speed = Math.Min(40, frame * 0.08f);
	carbody.velocity = new Vector3(0, 0, speed);
	// The stub Rigidbody does not move by its velocity, so the position is advanced here: z grows
	// by speed times 0.02 each frame.
	carbody.transform.position = new Vector3(0, 0, carbody.transform.position.z + speed * Time.deltaTime);
	wheel.angularVelocity = new Vector3(speed / 0.35f, 0, 0);
	fork.localPosition = new Vector3(0, 0.1f * MathF.Sin(frame * 0.1f), 0);
	switch (frame)
	{
		case 1: ground.OnTriggerEnter(board); Input.Hold("up"); break;
		case 2: buffer.SetStartpos1(2); break;
		// This queues the click rather than pressing it: the click waits for an OnGUI Button that
		// shows that text.
		case 50: GUI.Click("music off"); break;
		case 100: checkpoints[0].OnTriggerEnter(board); Input.Hold("mouse 1"); break;
		case 150: Input.Release("up"); break;
		case 200: Input.Release("mouse 1"); break;
		case 225: hit.OnTriggerEnter(track); break;
		// A release with no earlier hold still makes GetKeyUp true for the next frame only, which
		// gives a single tap of k.
		case 250: checkpoints[1].OnTriggerEnter(board); hit.OnTriggerExit(track); Input.Release("k"); break;
		// The board is off the ground for 25 frames, until frame 325, where it lands at the same
		// moment as the fall trigger.
		case 300: ground.OnTriggerExit(board); break;
		case 325: ground.OnTriggerEnter(board); drop.OnTriggerEnter(board); break;
		case 350: warning.OnTriggerEnter(board); break;
		case 400: checkpoints[2].OnTriggerEnter(board); break;
		// The first checkpoint is entered a second time; the tests expect a checkpoint to pay only
		// once.
		case 450: checkpoints[0].OnTriggerEnter(board); break;
		case 500: wheel.angularDrag = 20; Input.Hold("space"); break;
	}
	if (frame > 150 && frame <= 200)
	{
		grass.OnTriggerStay(board);
	}
	Frame();
	if (frame % 50 == 0)
	{
		Quaternion turn = follow.transform.rotation;
		// 2·atan2(y, w) gives the angle about y only while the camera turns about y alone; for
		// example (0, 0.7071, 0, 0.7071) gives 90. puff reads false once its object is destroyed.
		Console.WriteLine($"{frame / 50,2}s speed {speed:F1} timer {buffer.timer1:F2} wheel {wheels.velo1:F0} spin {carbody.angularVelocity.x} camera yaw {2 * Math.Atan2(turn.y, turn.w) * 180 / Math.PI:F0} fov {follow.aaa.fieldOfView:F1} puff {(puff ? "on" : "gone")}");
		Console.WriteLine($"    checkpoints: difficulty {buffer.difficulty1} secret {buffer.secret1} divider {buffer.dividerx1} multiplier {buffer.multiplierx1} locker {buffer.main_start_lockerx1}");
		Console.WriteLine("    sounds: " + string.Join(", ", sounds.ConvertAll(s => $"{s.name} {s.source.volume:F2}/{s.source.pitch:F2}{(s.source.isPlaying ? "*" : string.Empty)}")));
	}
}

// The finish, as the rest of the game does it, then the player on the hiscores screen.
buffer.SetFinish1(buffer.timer1);
buffer.finishtrig = 1;
// The score comes from the third argument, which int.Parse needs as a whole number.
buffer.scorex1 = int.Parse(args[2]);
Frame();
Console.WriteLine($"finish: timer stopped at {buffer.timer1:F2}");
Click("ONLINE HISCORES");
GUI.Type("Enter Name", args[0]);
GUI.Type("Enter Password", args[1]);
Click("Add Player");
if (GUI.drawn.Contains("Player already created"))
{
	Click("Login");
}
Click("PUBLISH MY SCORE");
Console.WriteLine("score list:\n" + GUI.drawn[0]);
Console.WriteLine(buffer.nofile == 1 ? "last run: no save file yet" : $"last run: spawn point {buffer.oldspownpos1}, finish time {buffer.oldplayerfinishtime}");
// Destroying every object calls ScrPlay.OnDestroy, which writes ScrPlay.sav for the next run to
// read.
Engine.LeaveScene();
