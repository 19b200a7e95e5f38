/*
 * Runs the ride's control desk through scripted Scene steps and checks Pult_Steuerung_Kasse's
 * static state fields, its sounds, transforms and drawn text. The state is static, so tests read
 * it straight off the class after each Run. The Ride script gives the pump start clips 0.5 s and
 * the running clip 30 s. AtDesk, Pumps and ArmUp each build on the one before. The swing check
 * shows one frame is 1/50 s, so a start clip lasts 25 frames.
 */
using UnityEngine;
using Xunit;

public class DeskTests
{
	// The built-up ride: the booth in place, the lower boom out, a player at the desk.
	const string Ride = @"add booth Deichsel_Kasse
set booth.Deichsel_Kasse.Kasse_Positioniert_2 1
add wagon Hydraulik_Steuerung_Wagen
set wagon.Hydraulik_Steuerung_Wagen.Ausleger_U_Pos 4.4
add player Player
tag player Spieler
add desk Pult_Steuerung_Kasse
set desk.Pult_Steuerung_Kasse.Player_Fix player
set desk.Ausleger_Hydraulik_Start.AudioSource.clip.length 0.5
set desk.Drehkranz_Hydraulik_Start.AudioSource.clip.length 0.5
set desk.Ausleger_Hydraulik_An.AudioSource.clip.length 30
frames 1
enter desk player
frames 1";
	/// <summary>
	/// The x tap takes the desk into use, and Pumps starts the pumps, with 30 frames outlasting the
	/// 25-frame start clips so that both pumps are running.
	/// </summary>
	const string AtDesk = Ride + "\nhold x\nframes 1\nrelease";
	const string Pumps = AtDesk + "\nhold left shift q\nframes 1\nhold a\nframes 1\nrelease\nframes 30";
	/// <summary>
	/// 640 frames are enough for the raise, which the arm test sees finishing on its 628th frame.
	/// </summary>
	const string ArmUp = Pumps + "\nhold i\nframes 1\nrelease\nframes 640";

	static float Static (string name) => System.Convert.ToSingle (typeof(Pult_Steuerung_Kasse).GetField (name).GetValue (null));

	[Fact]
	public void PlayerEntersAndLeavesTheDesk ()
	{
		var s = new Scene (Ride);
		Assert.True (Scene.Shown ("Druecke -X- zum benutzen des Steuerpultes!"));
		s.Run ("hold x\nframes 1\nrelease\nframes 1");
		Assert.Equal (1, Pult_Steuerung_Kasse.Pult_On);
		Assert.Equal (1, Player.Pult_Active);
		// The drawn lines come in this order: arm and gondola at 0(10)%, arm lowered, bars closed,
		// music stopped at title 1, volume 50 and an echo delay of 0.5 s.
		Assert.Equal (new[] { "Steuerpult aktiv!", "Ausleger: 0(10)%(B)", "Gondel: 0(10)%(B)", "Ausleger: Abgesenkt", "Buegel: Geschlossen",
			"Automatikfahrt: Aus", "Musistatus: Stop", "Musiktitel:1", "Musikvolume:50", "Verzoegerung Echo:0.5Sekunden" }, StandIn.Drawn);
		s.Run ("hold left shift x\nframes 1\nrelease\nframes 1");
		Assert.Equal (0, Pult_Steuerung_Kasse.Pult_On);
		Assert.Empty (StandIn.Drawn);
	}

	[Fact]
	public void DeskRefusesThePlayerWhileTheBoothHydraulicsRun ()
	{
		// With the booth hydraulics already on, the desk refuses: nothing is drawn and Pult_On
		// stays 0.
		var s = new Scene ("set Hydraulik_Steuerung_Kasse.Hydraulik_On 1\n" + Ride + "\nhold x\nframes 2");
		Assert.Empty (StandIn.Drawn);
		Assert.Equal (0, Pult_Steuerung_Kasse.Pult_On);
	}

	[Fact]
	public void PumpsStartRunAndStop ()
	{
		// State 2 is the pump starting while its start clip plays, and left shift w is ignored
		// during that time.
		var s = new Scene (AtDesk + "\nhold left shift q\nframes 1\nrelease");
		Assert.Equal (2, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		Assert.True (s.Of<AudioSource> ("desk.Ausleger_Hydraulik_Start").isPlaying);
		s.Run ("hold left shift w\nframes 1\nrelease");
		Assert.Equal (2, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		// After 25 frames, the 0.5 s clip's length, the pump is running (3) with the running
		// sound. Stopping it then sets pump 0 and arm brake 4 and swaps the running sound for the
		// stop sound.
		s.Run ("frames 25");
		Assert.Equal (3, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		Assert.True (s.Of<AudioSource> ("desk.Ausleger_Hydraulik_An").isPlaying);
		s.Run ("hold left shift w\nframes 1\nrelease");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		Assert.Equal (4, Pult_Steuerung_Kasse.Ausleger_Bremse);
		Assert.True (s.Of<AudioSource> ("desk.Ausleger_Hydraulik_Stop").isPlaying);
		Assert.False (s.Of<AudioSource> ("desk.Ausleger_Hydraulik_An").isPlaying);
		// Drehen and Bremse are forced into a turning state, so stopping the gondola pump with
		// left shift s is seen to end the turn and brake with 1.
		s.Run ("hold left shift a\nframes 30\nrelease\nset Pult_Steuerung_Kasse.Drehkranz_Drehen 1\nset Pult_Steuerung_Kasse.Drehkranz_Bremse 0\nframes 20\nhold left shift s\nframes 1\nrelease");
		Assert.Equal (0, Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An);
		Assert.Equal (0, Pult_Steuerung_Kasse.Drehkranz_Drehen);
		Assert.Equal (1, Pult_Steuerung_Kasse.Drehkranz_Bremse);
		Assert.True (s.Of<AudioSource> ("desk.Drehkranz_Hydraulik_Stop").isPlaying);
	}

	[Fact]
	public void ArmRisesAndLowersOnlyWithTheBarsClosed ()
	{
		// With the bars opened by o, i must leave Ausleger_Teleskop at 0.
		var s = new Scene (Pumps + "\nhold o\nframes 1\nrelease\nframes 10\nhold i\nframes 1\nrelease\nframes 1");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Teleskop);
		// Once l has closed the bars, i raises the arm: after 627 frames the state is still 2, and
		// on the next frame the raise is done and shows Angehoben.
		s.Run ("hold l\nframes 30\nrelease\nhold i\nframes 1\nrelease\nframes 627");
		Assert.Equal (2, Pult_Steuerung_Kasse.Ausleger_Teleskop);
		s.Run ("frames 1");
		Assert.True (Scene.Shown ("Ausleger: Angehoben"));
		Assert.Equal (1.056f, s.Of<Transform> ("desk.Ausleger_U").position.y, 3);
		Assert.Equal (-0.2f, s.Of<Transform> ("desk.Ausleger_Bolzen_1").position.z, 3);
		// k lowers the arm again over 640 frames, back to y 0.
		s.Run ("hold k\nframes 1\nrelease\nframes 640");
		Assert.True (Scene.Shown ("Ausleger: Abgesenkt"));
		Assert.Equal (0, s.Of<Transform> ("desk.Ausleger_U").position.y, 2);
	}

	[Fact]
	public void ArmSwingsAndBrakesToRest ()
	{
		// e before the arm is up leaves Ausleger_Schwingen at 0.
		var s = new Scene (Pumps + "\nhold e\nframes 1\nrelease");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Schwingen);
		// With the arm raised, 20 frames of q and 4 of w leave the target speed at 18.
		s.Run ("hold i\nframes 1\nrelease\nframes 640\nhold q\nframes 20\nrelease\nhold w\nframes 4\nrelease");
		Assert.Equal (18, Pult_Steuerung_Kasse.Ausleger_Speed_Soll);
		s.Run ("hold e\nframes 1\nrelease\nframes 200");
		Assert.NotEqual (0, Pult_Steuerung_Kasse.Ausleger_Schwingen);
		// One frame later the motor pitch must be |speed|/110 and the angle must have moved by
		// speed/50, a per-second speed over a 1/50 s frame. Achse shows the same angle wrapped
		// into 0 to 360, so -10 reads 350.
		float angle = s.F ("desk.Pult_Steuerung_Kasse.Ausleger_Winkel"), speed = Pult_Steuerung_Kasse.Ausleger_Speed_2;
		s.Run ("frames 1");
		Assert.Equal (Mathf.Abs (speed) / 110, s.Of<AudioSource> ("desk.Ausleger_Motor").pitch, 4);
		Assert.Equal (angle + speed / 50, s.F ("desk.Pult_Steuerung_Kasse.Ausleger_Winkel"), 4);
		Assert.Equal ((angle + speed / 50 + 360) % 360, s.Of<Transform> ("desk.Achse").eulerAngles.z, 2);
		// r brakes, and 4000 frames bring the arm to rest at angle 0 with brake 1 and a silent
		// motor.
		s.Run ("hold r\nframes 1\nrelease\nframes 4000");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Schwingen);
		Assert.Equal (1, Pult_Steuerung_Kasse.Ausleger_Bremse);
		Assert.Equal (0, s.F ("desk.Pult_Steuerung_Kasse.Ausleger_Winkel"), 1);
		Assert.Equal (0, s.Of<AudioSource> ("desk.Ausleger_Motor").pitch);
	}

	[Fact]
	public void GondolaTurnsBrakesAndCreeps ()
	{
		// Before the arm is up, d does not start the gondola; holding h creeps it at -5, and
		// letting go stops it.
		var s = new Scene (Pumps + "\nhold d\nframes 1\nrelease\nframes 5");
		Assert.Equal (0, s.F ("desk.Pult_Steuerung_Kasse.Drehkranz_Speed"));
		s.Run ("hold h\nframes 20");
		Assert.Equal (-5, s.F ("desk.Pult_Steuerung_Kasse.Drehkranz_Speed"));
		s.Run ("release\nframes 20");
		Assert.Equal (0, s.F ("desk.Pult_Steuerung_Kasse.Drehkranz_Speed"));
		// With the arm up and a raising the target speed, 100 frames of g bring the gondola to 20
		// with a pitch of 20/150.
		s.Run ("hold i\nframes 1\nrelease\nframes 640\nhold a\nframes 20\nrelease\nhold g\nframes 100\nrelease");
		Assert.Equal (20, Pult_Steuerung_Kasse.Drehkranz_Speed_Soll);
		Assert.Equal (20, s.F ("desk.Pult_Steuerung_Kasse.Drehkranz_Speed"));
		Assert.Equal (20f / 150, s.Of<AudioSource> ("desk.Drehkranz_Motor").pitch, 4);
		float y = s.Of<Transform> ("desk.Drehkranz").eulerAngles.y;
		// Ten frames at 20 a second turn it by 20 × 10 / 50 = 4 degrees.
		s.Run ("frames 10");
		Assert.Equal ((y + 4) % 360, s.Of<Transform> ("desk.Drehkranz").eulerAngles.y, 2);
		// d reverses it to -20, and f brakes it to 0 within 50 frames, leaving Drehkranz_Bremse at
		// 2.
		s.Run ("hold d\nframes 100\nrelease");
		Assert.Equal (-20, s.F ("desk.Pult_Steuerung_Kasse.Drehkranz_Speed"));
		s.Run ("hold f\nframes 1\nrelease\nframes 50");
		Assert.Equal (0, s.F ("desk.Pult_Steuerung_Kasse.Drehkranz_Speed"));
		Assert.Equal (2, Pult_Steuerung_Kasse.Drehkranz_Bremse);
	}

	[Fact]
	public void BarsOpenAndCloseDownAndSeatsTiltUp ()
	{
		// 100 frames after o, Buegel_01 has tilted to -49.5 while Buegel_06 has not moved, so the
		// bars open one after another.
		var s = new Scene (Pumps + "\nhold o\nframes 1\nrelease\nframes 99");
		Scene.Near (Quaternion.Euler (-49.5f, 0, 0) * Vector3.forward, s.Of<Transform> ("desk.Buegel_01").rotation * Vector3.forward);
		Scene.Near (Vector3.forward, s.Of<Transform> ("desk.Buegel_06").rotation * Vector3.forward);
		// 300 more frames finish the opening, at Buegel_Pos 190 with bars 06 and 18 at -99.5.
		s.Run ("frames 300");
		Assert.Equal (190, Pult_Steuerung_Kasse.Buegel_Pos);
		Assert.True (Scene.Shown ("Buegel: Geoeffnet"));
		Scene.Near (Quaternion.Euler (-99.5f, 0, 0) * Vector3.forward, s.Of<Transform> ("desk.Buegel_06").rotation * Vector3.forward);
		Scene.Near (Quaternion.Euler (-99.5f, 0, 0) * Vector3.forward, s.Of<Transform> ("desk.Buegel_18").rotation * Vector3.forward);
		s.Run ("hold l\nframes 1\nrelease\nframes 400");
		Assert.True (Scene.Shown ("Buegel: Geschlossen"));
		Scene.Near (Vector3.forward, s.Of<Transform> ("desk.Buegel_01").rotation * Vector3.forward);
		// With the arm up and the bars already closed, l tilts the seats to 36 instead; right
		// after k, Ausleger_Teleskop still reads 3, and o then sets the seats back to 0.
		s.Run ("hold i\nframes 1\nrelease\nframes 640\nhold l\nframes 1\nrelease\nframes 200");
		Assert.Equal (36, Pult_Steuerung_Kasse.Sitze_Neigung);
		Assert.Equal (36, s.Of<Transform> ("desk.Sitz_18").eulerAngles.z, 2);
		Assert.Equal (0, Pult_Steuerung_Kasse.Buegel_Pos);
		s.Run ("hold k\nframes 1\nrelease");
		Assert.Equal (3, Pult_Steuerung_Kasse.Ausleger_Teleskop);
		s.Run ("hold o\nframes 1\nrelease\nframes 200");
		Assert.Equal (0, Pult_Steuerung_Kasse.Sitze_Neigung);
	}

	[Fact]
	public void FogEmitsInTheFloodlightColourWhileHeld ()
	{
		// With the floodlight on at colour 1, n makes both fog emitters emit with Nebel_B_Mat. In
		// auto mode each side takes its own floodlight's colour, and colour 0 gives Nebel_W_Mat.
		var s = new Scene (AtDesk + "\nset Licht_Steuerung_Kasse.Scheinwerfer_An 1\nset Licht_Steuerung_Kasse.Scheinwerfer_Farbe 1\nhold n\nframes 1");
		Assert.True (StandIn.Find ("desk.Nebel_L").GetComponent<ParticleEmitter> ().emit);
		Assert.True (StandIn.Find ("desk.Nebel_R").GetComponent<ParticleEmitter> ().emit);
		Assert.Equal ("Nebel_B_Mat", s.Of<ParticleRenderer> ("desk.Nebel_L_Farbe").material.name);
		s.Run ("set Licht_Steuerung_Kasse.Scheinwerfer_Auto_An 1\nset Licht_Steuerung_Kasse.Scheinwerfer_L_Farbe 0\nset Licht_Steuerung_Kasse.Scheinwerfer_R_Farbe 1\nframes 1");
		Assert.Equal ("Nebel_W_Mat", s.Of<ParticleRenderer> ("desk.Nebel_L_Farbe").material.name);
		Assert.Equal ("Nebel_B_Mat", s.Of<ParticleRenderer> ("desk.Nebel_R_Farbe").material.name);
		s.Run ("release\nframes 1");
		Assert.False (StandIn.Find ("desk.Nebel_L").GetComponent<ParticleEmitter> ().emit);
	}

	[Fact]
	public void EmergencyStopOrBoothHydraulicsEndTheRide ()
	{
		// With the arm up and the gondola turning, right shift stops both pumps with their stop
		// sounds and sets arm brake 4 and gondola brake 1. 4000 frames then bring both to rest.
		var s = new Scene (ArmUp + "\nhold g\nframes 1\nhold t\nframes 300\nrelease\nhold right shift\nframes 1\nrelease");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		Assert.Equal (0, Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An);
		Assert.True (s.Of<AudioSource> ("desk.Ausleger_Hydraulik_Stop").isPlaying);
		Assert.True (s.Of<AudioSource> ("desk.Drehkranz_Hydraulik_Stop").isPlaying);
		Assert.Equal (4, Pult_Steuerung_Kasse.Ausleger_Bremse);
		Assert.Equal (1, Pult_Steuerung_Kasse.Drehkranz_Bremse);
		s.Run ("frames 4000");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Schwingen);
		Assert.Equal (0, s.F ("desk.Pult_Steuerung_Kasse.Drehkranz_Speed"));
		// The booth hydraulics switch the desk off and stop the pumps and the gondola as well.
		s = new Scene (ArmUp + "\nhold g\nframes 100\nrelease\nset Hydraulik_Steuerung_Kasse.Hydraulik_On 1\nframes 1");
		Assert.Equal (0, Pult_Steuerung_Kasse.Pult_On);
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		Assert.False (s.Of<AudioSource> ("desk.Ausleger_Hydraulik_An").isPlaying);
		Assert.True (s.Of<AudioSource> ("desk.Drehkranz_Hydraulik_Stop").isPlaying);
		s.Run ("frames 100");
		Assert.Equal (0, s.F ("desk.Pult_Steuerung_Kasse.Drehkranz_Speed"));
	}

	[Fact]
	public void AutomaticRideRunsItsProgrammeAndEndsDown ()
	{
		// b starts the automatic ride, which has the arm up (3) within 1500 frames.
		var s = new Scene (AtDesk + "\nhold b\nframes 1\nrelease\nframes 1500");
		Assert.Equal (1, Pult_Steuerung_Kasse.Automatik_Fahrt);
		Assert.Equal (3, Pult_Steuerung_Kasse.Ausleger_Teleskop);
		// Manual q and left shift w during the ride change nothing: the pump keeps running and the
		// programme's target speed stays 90.
		s.Run ("hold q\nframes 10\nhold left shift w\nframes 1\nrelease\nframes 2000");
		Assert.Equal (3, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		Assert.Equal (90, Pult_Steuerung_Kasse.Ausleger_Speed_Soll);
		Assert.NotEqual (0, Pult_Steuerung_Kasse.Ausleger_Schwingen);
		// After 9500 more frames the programme has ended with the arm lowered and still, and
		// Buegel_Auf set to 1.
		s.Run ("frames 9500");
		Assert.Equal (0, Pult_Steuerung_Kasse.Automatik_Fahrt);
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Teleskop);
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Schwingen);
		Assert.Equal (1, Pult_Steuerung_Kasse.Buegel_Auf);
	}

	[Fact]
	public void AutomaticRideStopsOnVAndNeedsTheArmDown ()
	{
		// v ends the ride and the arm goes back down; b is then refused while Ausleger_Teleskop
		// reads 3.
		var s = new Scene (AtDesk + "\nhold b\nframes 1\nrelease\nframes 100\nhold v\nframes 1\nrelease\nframes 800");
		Assert.Equal (0, Pult_Steuerung_Kasse.Automatik_Fahrt);
		Assert.Equal (0, Pult_Steuerung_Kasse.Drehkranz_Vorruecken);
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Teleskop);
		s.Run ("set Pult_Steuerung_Kasse.Ausleger_Teleskop 3\nhold b\nframes 1\nrelease");
		Assert.Equal (0, Pult_Steuerung_Kasse.Automatik_Fahrt);
	}

	[Fact]
	public void PushButtonsDoWhatTheirKeysDo ()
	{
		// A button pressed before anyone is at the desk changes nothing.
		var s = new Scene ("add bq Button_Hydraulik_Ausleger_An\nmouse bq OnMouseDown\nmouse bq OnMouseUp");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		// The buttons are inserted into the AtDesk script where its add booth step was, and that
		// step is put back at the end, so the same ride is built with the buttons present.
		s.Run (AtDesk.Replace ("add booth", "add bq Button_Hydraulik_Ausleger_An\nadd ba Button_Hydraulik_Gondel_An\nadd bi Button_Ausleger_Auf\nadd be Button_Ausleger_Links\n"
			+ "add bt Button_Ausleger_Rechts\nadd br Button_Ausleger_Bremsen\nadd bk Button_Ausleger_Ab\nadd bd Button_Gondel_Links\nadd bg Button_Gondel_Rechts\n"
			+ "add bf Button_Gondel_Bremsen\nadd bo Button_Buegel_Auf\nadd bl Button_Buegel_Zu\nadd bb Button_Automatik_An\nadd bv Button_Automatik_Aus\n"
			+ "add bn Button_Nebel\nadd bs Button_Notaus\nadd bw Button_Hydraulik_Ausleger_Aus\nadd bx Button_Hydraulik_Gondel_Aus\nadd booth"));
		// Press clicks a button down and up, then runs the given steps. An empty string runs no
		// frames, so the checks after the bf press see only what the clicks themselves set.
		void Press (string button, string then = "frames 1") => s.Run ("mouse " + button + " OnMouseDown\nmouse " + button + " OnMouseUp\n" + then);
		// The fog button works while held: its Knopf sinks 0.003 and the emitters run, and both go
		// back on mouse up.
		s.Run ("mouse bn OnMouseDown\nframes 1");
		Assert.Equal (-0.003f, s.Of<Transform> ("bn.Knopf").localPosition.y, 5);
		Assert.True (StandIn.Find ("desk.Nebel_L").GetComponent<ParticleEmitter> ().emit);
		s.Run ("mouse bn OnMouseUp\nframes 1");
		Assert.Equal (0, s.Of<Transform> ("bn.Knopf").localPosition.y, 5);
		Assert.False (StandIn.Find ("desk.Nebel_L").GetComponent<ParticleEmitter> ().emit);
		Press ("bq");
		Press ("ba", "frames 30");
		Assert.Equal (3, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		Assert.Equal (3, Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An);
		Press ("bo", "frames 400");
		Assert.Equal (190, Pult_Steuerung_Kasse.Buegel_Pos);
		Press ("bl", "frames 400");
		Assert.Equal (0, Pult_Steuerung_Kasse.Buegel_Pos);
		Press ("bi", "frames 640");
		Assert.Equal (3, Pult_Steuerung_Kasse.Ausleger_Teleskop);
		Press ("bl", "frames 200");
		Assert.Equal (36, Pult_Steuerung_Kasse.Sitze_Neigung);
		Press ("bo", "frames 200");
		Assert.Equal (0, Pult_Steuerung_Kasse.Sitze_Neigung);
		Press ("be");
		Assert.Equal (2, Pult_Steuerung_Kasse.Ausleger_Schwingen);
		Press ("br");
		Assert.Equal (4, Pult_Steuerung_Kasse.Ausleger_Bremse);
		// 3000 frames let the braked arm settle before bt; after it, Ausleger_Schwingen reads 1,
		// against 2 for be.
		s.Run ("frames 3000");
		Press ("bt");
		Assert.Equal (1, Pult_Steuerung_Kasse.Ausleger_Schwingen);
		Press ("bg");
		Assert.Equal (1, Pult_Steuerung_Kasse.Drehkranz_Drehen);
		Press ("bd");
		Assert.Equal (2, Pult_Steuerung_Kasse.Drehkranz_Drehen);
		Press ("bf", "");
		Assert.Equal (0, Pult_Steuerung_Kasse.Drehkranz_Drehen);
		Assert.Equal (1, Pult_Steuerung_Kasse.Drehkranz_Bremse);
		// The emergency button stops the arm pump. After 4000 frames the pumps are restarted, bk
		// lowers the arm, and then the ride and pump-off buttons are tried.
		Press ("bs");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		s.Run ("frames 4000");
		Press ("bq");
		Press ("ba", "frames 30");
		Press ("bk", "frames 640");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Teleskop);
		Press ("bb");
		Assert.Equal (1, Pult_Steuerung_Kasse.Automatik_Fahrt);
		Press ("bv");
		Assert.Equal (0, Pult_Steuerung_Kasse.Automatik_Fahrt);
		Press ("bw");
		Press ("bx");
		Assert.Equal (0, Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An);
		Assert.Equal (0, Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An);
	}

	[Fact]
	public void DialsSetTheTargetSpeedsWithinLimits ()
	{
		// With the pointer over the gondola dial, 20 frames of mouse0 set its target speed to 20.
		var s = new Scene (AtDesk + "\nadd podi Podi_Ausleger\nadd podiG Podi_Gondel\nmouse podiG OnMouseOver\nhold mouse0\nframes 20");
		Assert.Equal (20, Pult_Steuerung_Kasse.Drehkranz_Speed_Soll);
		// The pointer stays over a dial, which reads the buttons every frame until it leaves.
		s.Run ("release\nmouse podiG OnMouseExit\nmouse podi OnMouseOver\nhold mouse0\nframes 20\nrelease\nframes 100");
		Assert.Equal (20, Pult_Steuerung_Kasse.Ausleger_Speed_Soll);
		Assert.Equal (20, Pult_Steuerung_Kasse.Drehkranz_Speed_Soll);
		Assert.Equal (312, s.Of<Transform> ("podi.Podi").eulerAngles.y, 2);
		// Forty frames of mouse1 end at 10 rather than lower, and mouse0 held after OnMouseExit
		// leaves it there.
		s.Run ("hold mouse1\nframes 40\nrelease\nmouse podi OnMouseExit\nhold mouse0\nframes 10");
		Assert.Equal (10, Pult_Steuerung_Kasse.Ausleger_Speed_Soll);
	}

	[Fact]
	public void StatusLampsShowPumpsArmBarsAndRide ()
	{
		// The lamps are added before the AtDesk steps, and each lamp shows its state through its
		// renderer's material name: Rot, Gruen or Aus.
		var s = new Scene ("add lampA Lampe_Ausleger_Hydraulik\nadd lampP Lampe_Ausleger_Pos\nadd lampB Lampe_Buegel\nadd lampR Lampe_Automatik\n" + AtDesk + "\nframes 1");
		string Lamp (string name) => s.Of<Renderer> (name).material.name;
		Assert.Equal ("Rot", Lamp ("lampA"));
		Assert.Equal ("Gruen", Lamp ("lampB"));
		s.Run ("hold left shift q\nframes 1\nhold a\nframes 1\nrelease\nframes 30");
		Assert.Equal ("Gruen", Lamp ("lampA"));
		// While the arm rises, its lamp reads Aus after 10 frames and Rot after 35, then Gruen
		// once the arm is up.
		s.Run ("hold i\nframes 1\nrelease\nframes 10");
		Assert.Equal ("Aus", Lamp ("lampP"));
		s.Run ("frames 25");
		Assert.Equal ("Rot", Lamp ("lampP"));
		s.Run ("frames 650");
		Assert.Equal ("Gruen", Lamp ("lampP"));
		// Lowering the arm and then opening the bars turns the bar lamp Aus.
		s.Run ("hold k\nframes 1\nrelease\nframes 640\nhold o\nframes 1\nrelease\nframes 10");
		Assert.Equal ("Aus", Lamp ("lampB"));
		s.Run ("frames 400\nhold b\nframes 1\nrelease\nframes 1");
		Assert.Equal ("Gruen", Lamp ("lampR"));
		// Switching the desk off turns the lamps Aus.
		s.Run ("set Pult_Steuerung_Kasse.Pult_On 0\nframes 1");
		Assert.Equal ("Aus", Lamp ("lampA"));
		Assert.Equal ("Aus", Lamp ("lampR"));
	}
}
