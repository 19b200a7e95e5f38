/*
 * Checks the main menus, the player's walking and stepping, the camera views and the follower
 * scripts. Each test runs scripted clicks, key holds and frame steps, then reads the drawn text
 * list, the loaded level name and the transforms that result.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuWalkCameraTests
{
	[Fact]
	public void MainMenuStartsLevelsTogglesKeyListsAndQuits ()
	{
		// Only the four main buttons are drawn while the key list is closed, even after
		// --Sonderfunktionen-- has been clicked.
		var s = new Scene ("add menu Hauptmenue\nclick --Sonderfunktionen--\nframes 1");
		Assert.Equal (new[] { "Spiel starten(Aufgebaut)", "Spiel starten(Abgebaut)", "Tastenbelegung", "Spiel verlassen" }, StandIn.Drawn);
		s.Run ("click Tastenbelegung\nframes 1\nclick --Sonderfunktionen--\nframes 1");
		var drawn = StandIn.Drawn.ToList ();
		// The key list begins with Signal: P right after its --Sonderfunktionen-- heading, and
		// Spiel verlassen is drawn 20 entries after it.
		int first = drawn.IndexOf ("Signal: P");
		Assert.Equal ("--Sonderfunktionen--", drawn [first - 1]);
		Assert.Equal (20, drawn.IndexOf ("Spiel verlassen") - first);
		// The music lines name the keys Audio_Steuerung_Kasse reads.
		Assert.Contains ("Musik stop: F3 + ShiftLinks", drawn);
		Assert.Contains ("Musik pause: F4 + ShiftLinks", drawn);
		Assert.Contains ("Volume +: F7 + ShiftLinks", drawn);
		Assert.Contains ("Volume -: F6 + ShiftLinks", drawn);
		// A second click on the heading closes the list again.
		s.Run ("click --Sonderfunktionen--\nframes 1");
		Assert.False (Scene.Shown ("Signal: P"));
		s.Run ("click Spiel starten(Abgebaut)\nframes 1");
		Assert.Equal ("DalviVia", StandIn.LevelLoaded);
		s.Run ("click Spiel starten(Aufgebaut)\nframes 1");
		Assert.Equal ("DalviVia_Aufgebaut", StandIn.LevelLoaded);
		s.Run ("click Spiel verlassen\nframes 1");
		// Quitting writes a quit line, and it is the last output of the host.
		Assert.EndsWith ("quit" + System.Environment.NewLine, s.Output.ToString ());
	}

	[Fact]
	public void ReducedMenuStartsItsLevelAndListsKeys ()
	{
		// The reduced menu lists the same volume keys but has no --Mack(LKW)-- section, and its
		// start button loads DalviVia_Abgespeckt.
		var s = new Scene ("add menu Hauptmenue_Abgespeckt\nclick Tastenbelegung\nframes 1\nclick --Sonderfunktionen--\nframes 1");
		Assert.Contains ("Volume -: F6 + ShiftLinks", StandIn.Drawn);
		Assert.DoesNotContain ("--Mack(LKW)--", StandIn.Drawn);
		s.Run ("click Spiel starten\nframes 1\nclick Spiel verlassen\nframes 1");
		Assert.Equal ("DalviVia_Abgespeckt", StandIn.LevelLoaded);
		Assert.True (StandIn.QuitAsked);
	}

	[Fact]
	public void PlayerWalksTurnsAndUsesArrowsAtTheDesk ()
	{
		// After 45 frames of d and then 50 frames of w, the player is expected at x 5 and z 0,
		// each to three decimals.
		var s = new Scene ("add player Player\nhold d\nframes 45\nrelease\nhold w\nframes 50");
		var p = s.Of<Transform> ("player").position;
		Assert.Equal (5, p.x, 3);
		Assert.Equal (0, p.z, 3);
		// With Pult_Active set, 50 more frames of w and 50 of the up arrow take x from 5 to 10.
		s.Run ("set Player.Pult_Active 1\nframes 50\nrelease\nhold up\nframes 50");
		Assert.Equal (10, s.Of<Transform> ("player").position.x, 3);
	}

	[Fact]
	public void StairStepPushesUpNearGroundAndDownWithout ()
	{
		// With the ground box at y -0.9 or -1.15 the stair step gives velocity.y 2; lowered to -5,
		// the box leaves velocity.y at 0.
		var s = new Scene ("add player Player\nadd ground\nset ground.Collider.size 10,1,10\nset ground.Transform.position 0,-0.9,0\nframes 1");
		Assert.Equal (2, s.F ("player.Rigidbody.velocity.y"), 3);
		s.Run ("set ground.Transform.position 0,-1.15,0\nframes 1");
		Assert.Equal (2, s.F ("player.Rigidbody.velocity.y"), 3);
		s.Run ("set ground.Transform.position 0,-5,0\nframes 1");
		Assert.Equal (0, s.F ("player.Rigidbody.velocity.y"), 3);
	}

	[Fact]
	public void CameraTakesTheViewsOfDeskAndTruck ()
	{
		// Left ctrl with 2 puts the camera on Kamera_Pos_Player. Once the desk is on, the camera
		// moves to BG_Camera_1 and the Spieler object is hidden.
		var s = new Scene ("add cam Kamera\nset cam.Kamera_Pos_Player.Transform.position 1,2,3\nset cam.BG_Camera_1.Transform.position 10,0,0\nhold left ctrl 2\nframes 1");
		Assert.Equal (new Vector3 (1, 2, 3), s.Of<Transform> ("cam").position);
		s.Run ("set Pult_Steuerung_Kasse.Pult_On 1\nframes 1");
		Assert.Equal (new Vector3 (10, 0, 0), s.Of<Transform> ("cam").position);
		Assert.False (StandIn.Find ("cam.Spieler").active);
		// After key 5, 50 frames of the up arrow move the camera from z 0 to z 4.
		s.Run ("hold 5\nframes 1\nrelease\nhold up\nframes 50");
		Assert.Equal (new Vector3 (10, 0, 4), s.Of<Transform> ("cam").position);
		// The target at (10,0,10) lies straight along +z from the camera at (10,0,4), so the left
		// ctrl 6 view faces it with a yaw of 0.
		s.Run ("release\nset cam.Target.Transform.position 10,0,10\nhold left ctrl 6\nframes 1");
		Assert.Equal (0, s.Of<Transform> ("cam").eulerAngles.y, 2);
		// With the desk off and driving on, the truck camera hangs on a parent chain. After 90
		// frames of the left arrow it has turned 90 degrees about y, which carries its (0,0,-5)
		// place to (-5,0,0).
		s.Run ("set Pult_Steuerung_Kasse.Pult_On 0\nset Einsteigen.Fahrfunktionen_An 1\nrelease\nset cam.Mack_Camera_1.Transform.position 0,0,-5\nparent cam.Mack_Camera_1 cam.Mack_Camera_1_3\nparent cam.Mack_Camera_1_3 cam.Mack_Camera_1_2\nhold left\nframes 90");
		Scene.Near (new Vector3 (-5, 0, 0), s.Of<Transform> ("cam").position);
		Assert.Equal (90, s.Of<Transform> ("cam").eulerAngles.y, 2);
	}

	[Fact]
	public void FollowersFaceCopyAndPlaceTheirTargets ()
	{
		// Each follower gets a target: LookAt_Script faces it, LookAt_Script_Mikro turns only
		// about y, Position_Aktuallisieren copies position and yaw, Rotation_Anpassen copies yaw,
		// and ReifenPosition places the wheel from its WheelCollider.
		var s = new Scene (@"add look LookAt_Script
set look.LookAtTarget.Transform.position 0,10,0
add mikro LookAt_Script_Mikro
set mikro.LookAtTarget.Transform.position 5,5,0
add pos Position_Aktuallisieren
set pos.Target.Transform.position 1,2,3
set pos.Target.Transform.eulerAngles 0,30,0
add rot Rotation_Anpassen
set rot.Target.Transform.eulerAngles 0,45,0
add wheel ReifenPosition
set wheel.WheelColliderReifen.Transform.position 0,1,0
frames 1");
		Assert.Equal (new Vector3 (0, 1, 0), s.Of<Transform> ("look").rotation * Vector3.forward);
		// Only yaw is expected for the Mikro follower: its target at (5,5,0) yields (0,90,0), with
		// no pitch.
		Assert.Equal (new Vector3 (0, 90, 0), s.Of<Transform> ("mikro").eulerAngles);
		Assert.Equal (new Vector3 (1, 2, 3), s.Of<Transform> ("pos").position);
		Assert.Equal (30, s.Of<Transform> ("pos").eulerAngles.y, 2);
		Assert.Equal (45, s.Of<Transform> ("rot").eulerAngles.y, 2);
		// Without ground the wheel sits 0.1 below its collider; once a ground box is added it is
		// expected at the collider's height of 1.
		Assert.Equal (new Vector3 (0, 0.9f, 0), s.Of<Transform> ("wheel").position);
		s.Run ("add ground\nset ground.Collider.size 4,1,4\nset ground.Transform.position 0,0,0\nframes 1");
		Assert.Equal (new Vector3 (0, 1, 0), s.Of<Transform> ("wheel").position);
	}
}
