/*
 * Exercises the truck scripts through key input: getting in and out, engine start and stop, gears,
 * throttle and cruise torque, brakes, steering and horn, and the light keys. Cab puts the player
 * in the cab by entering the trigger and pressing E; Running extends it with Q to start the
 * engine, shift+space to release the parking brake and R for first gear. Key, Mat and Wheel
 * shorten one press, a lamp's material name and a wheel lookup. Flags such as Motor_An and
 * Rueckfahrlicht_An are static and are read through their types.
 */
using UnityEngine;
using Xunit;

public class TruckTests
{
	// The player in the cab; every wired clip is 1 s long.
	const string Cab = "add player Player\ntag player Spieler\nadd truck Einsteigen Fahrfunktionen Lichter\nenter truck player\nframes 1\nhold e\nframes 1\nrelease";
	const string Running = Cab + "\nhold q\nframes 1\nrelease\nhold left shift space\nframes 1\nrelease\nhold r\nframes 1\nrelease\nframes 1";

	/// <summary>
	/// A frame held, the release, then one more frame, since gear changes are expected on release.
	/// </summary>
	static string Key (string keys) => "hold " + keys + "\nframes 1\nrelease\nframes 1";

	static string Mat (Scene s, string lamp) => s.Of<Renderer> ("truck." + lamp).material.name;

	static WheelCollider Wheel (Scene s, string name) => s.Of<WheelCollider> ("truck.WheelCollider_" + name);

	[Fact]
	public void PlayerGetsInAndOut ()
	{
		// Pressing E before the player enters the trigger leaves driving off.
		var s = new Scene ("add player Player\ntag player Spieler\nadd truck Einsteigen\nset truck.NewPlayerPos.Transform.position 4,0,2\nhold e\nframes 1\nrelease");
		Assert.Equal (0, Einsteigen.Fahrfunktionen_An);
		s.Run ("enter truck player\nframes 1");
		Assert.True (Scene.Shown ("Druecke -E- zum einsteigen!"));
		s.Run ("hold e\nframes 1\nrelease\nframes 1");
		Assert.Equal (1, Einsteigen.Fahrfunktionen_An);
		Assert.Equal (0, Player.Player_Active);
		Assert.False (StandIn.Find ("player").active);
		Assert.Empty (StandIn.Drawn);
		// Shift+E gets out and puts the player at NewPlayerPos, 4,0,2.
		s.Run ("hold left shift e\nframes 1\nrelease");
		Assert.Equal (0, Einsteigen.Fahrfunktionen_An);
		Assert.Equal (1, Player.Player_Active);
		Assert.True (StandIn.Find ("player").active);
		Assert.Equal (new Vector3 (4, 0, 2), s.Of<Transform> ("player").position);
	}

	[Fact]
	public void EngineStartsRunsAndStops ()
	{
		// Throttle before the engine starts gives no torque.
		var s = new Scene (Cab + "\nhold w\nframes 5\nrelease");
		Assert.Equal (0, Wheel (s, "HHL").motorTorque);
		s.Run ("hold q\nframes 1\nrelease");
		// Motor_An 2 while the start clip plays, 3 while stopping, and 0 once the 1 s stop clip
		// has run out.
		Assert.Equal (2, Fahrfunktionen.Motor_An);
		Assert.Equal ("Motor_Start", s.Of<AudioSource> ("truck.Audio_Motor").clip.name);
		Assert.True (s.Of<AudioSource> ("truck.Audio_Motor").isPlaying);
		Assert.True (s.Of<AudioSource> ("truck.Audio_Motor_Leer").isPlaying && s.Of<AudioSource> ("truck.Audio_Motor_Last").isPlaying);
		s.Run ("frames 20\nhold left shift q\nframes 1\nrelease");
		Assert.Equal (3, Fahrfunktionen.Motor_An);
		Assert.Equal ("Motor_Ende", s.Of<AudioSource> ("truck.Audio_Motor").clip.name);
		Assert.False (s.Of<AudioSource> ("truck.Audio_Motor_Leer").isPlaying);
		s.Run ("frames 50");
		Assert.Equal (0, Fahrfunktionen.Motor_An);
	}

	[Fact]
	public void GearsChangeOnceOnReleaseWithinRange ()
	{
		// Holding R for 30 frames leaves gear 0; the change comes only on release.
		var s = new Scene (Cab + "\nhold r\nframes 30");
		Assert.Equal (0, s.F ("truck.Fahrfunktionen.Gang"));
		s.Run ("release\nframes 1");
		Assert.Equal (1, s.F ("truck.Fahrfunktionen.Gang"));
		Assert.Equal (5.4545f, s.F ("truck.Fahrfunktionen.Maximal_KmH"), 3);
		Assert.True (s.Of<AudioSource> ("truck.Audio_Gang").isPlaying);
		// Five F presses from gear 1 stop at -2 and twenty R presses stop at 14, so both ends are
		// clamped.
		for (int i = 0; i < 5; i++)
			s.Run (Key ("f"));
		Assert.Equal (-2, s.F ("truck.Fahrfunktionen.Gang"));
		Assert.Equal (1, Lichter.Rueckfahrlicht_An);
		Assert.Equal ("Weiss_An", Mat (s, "Rueckfahrlicht"));
		for (int i = 0; i < 20; i++)
			s.Run (Key ("r"));
		Assert.Equal (14, s.F ("truck.Fahrfunktionen.Gang"));
		Assert.Equal (0, Lichter.Rueckfahrlicht_An);
	}

	[Fact]
	public void ThrottleBuildsTorqueAndCruiseKeepsPushing ()
	{
		// Four frames of W give Speed 2 and torque 2 on all six wheels; at that rate 44 frames
		// would give 22, so 15 is expected to be a cap.
		var s = new Scene (Running + "\nhold w\nframes 4");
		Assert.Equal (2, s.F ("truck.Fahrfunktionen.Speed"));
		foreach (var w in new[] { "VL", "VR", "HVL", "HVR", "HHL", "HHR" })
			Assert.Equal (2, Wheel (s, w).motorTorque);
		s.Run ("frames 40");
		Assert.Equal (15, Wheel (s, "HVR").motorTorque);
		// 26.6 rpm on a 0.5 radius wheel show 5 km/h, 21.2 rpm 4 km/h and 31.9 rpm 6 km/h.
		s.Run ("set truck.WheelCollider_HHL.WheelCollider.rpm 26.6\nframes 2\nrelease\nset truck.WheelCollider_HHL.WheelCollider.rpm 21.2\nframes 2");
		// The cruise target is the 5 km/h shown when W was released; at 4 km/h it still pushes and
		// at 6 km/h torque drops to 0.
		Assert.Equal (5, s.F ("truck.Fahrfunktionen.Soll_KmH"));
		Assert.Equal (4, s.F ("truck.Fahrfunktionen.Aktuell_KmH"));
		Assert.True (Wheel (s, "HHR").motorTorque > 0);
		s.Run ("set truck.WheelCollider_HHL.WheelCollider.rpm 31.9\nframes 2");
		Assert.Equal (0, Wheel (s, "HHR").motorTorque);
	}

	[Fact]
	public void ReverseCruiseNeedsTheEngine ()
	{
		// Two F presses from gear 1 reach -1, and a -5 km/h cruise target drives the wheels at
		// torque -1 until the engine is off.
		var s = new Scene (Running + "\n" + Key ("f") + "\n" + Key ("f") + "\nset truck.Fahrfunktionen.Soll_KmH -5\nframes 2");
		Assert.Equal (-1, Wheel (s, "VL").motorTorque);
		s.Run ("set Fahrfunktionen.Motor_An 0\nset truck.Fahrfunktionen.Speed 0\nframes 2");
		Assert.Equal (0, Wheel (s, "VL").motorTorque);
	}

	[Fact]
	public void BrakesBuildUpShowTheLampAndHold ()
	{
		// Brake torque builds while S is held, 5 after 10 frames and 14 after 40, and clears on
		// release.
		var s = new Scene (Running + "\nhold s\nframes 10");
		Assert.Equal (5, Wheel (s, "VL").brakeTorque);
		Assert.True (s.Of<Collider> ("truck.Bremslicht_Wagen").isTrigger);
		Assert.Equal ("Bremse_Zu", s.Of<AudioSource> ("truck.Audio_Bremse").clip.name);
		Assert.Equal ("Rot_An", Mat (s, "Bremslicht"));
		s.Run ("frames 30");
		Assert.Equal (14, Wheel (s, "HHR").brakeTorque);
		s.Run ("release\nframes 2");
		Assert.Equal (0, Wheel (s, "HHR").brakeTorque);
		Assert.False (s.Of<Collider> ("truck.Bremslicht_Wagen").isTrigger);
		Assert.Equal ("Bremse_Auf", s.Of<AudioSource> ("truck.Audio_Bremse").clip.name);
		// Space sets the parking brake of 20; shift+space clears it.
		s.Run (Key ("space"));
		Assert.Equal (20, Wheel (s, "VR").brakeTorque);
		s.Run (Key ("left shift space"));
		Assert.Equal (0, Wheel (s, "VR").brakeTorque);
	}

	[Fact]
	public void SteeringHornAndTyres ()
	{
		// Sixty frames of D cap the steering at 45 degrees, and the VL knuckle's 225 is 180 plus
		// 45.
		var s = new Scene (Cab + "\nhold d\nframes 60\nrelease\nhold h\nframes 1");
		Assert.Equal (45, s.F ("truck.Fahrfunktionen.Winkel_Lenkung"));
		Assert.Equal (225, s.Of<Transform> ("truck.Lenkung_VL").eulerAngles.y, 2);
		Assert.True (s.Of<AudioSource> ("truck.Audio_Horn").isPlaying);
		s.Run ("release\nhold a\nframes 10\nrelease\nhold x\nframes 40\nrelease\nframes 1");
		Assert.False (s.Of<AudioSource> ("truck.Audio_Horn").isPlaying);
		Assert.Equal (0, s.F ("truck.Fahrfunktionen.Winkel_Lenkung"));
		Assert.Equal (180, s.Of<Transform> ("truck.Lenkung_VR").eulerAngles.y, 2);
		// 5 rpm is 30 degrees a second, and 0.6 degrees after one frame fits a 0.02 s frame.
		s.Run ("set truck.WheelCollider_VL.WheelCollider.rpm 5\nframes 1");
		Assert.Equal (0.6f, s.Of<Transform> ("truck.Reifen_VL").eulerAngles.x, 3);
	}

	[Fact]
	public void TruckLightsFollowTheirKeys ()
	{
		// Key 1 blinks the left indicator: off at 10 frames, on at 35, off again at 65.
		var s = new Scene ("add cam\nset cam.Transform.position 0,0,10\n" + Cab + "\nset truck.Lichter.Kamera cam\nhold 1\nframes 10");
		Assert.Equal ("Gelb_Aus", Mat (s, "BlinkerL"));
		s.Run ("frames 25");
		Assert.Equal ("Gelb_An", Mat (s, "BlinkerL"));
		Assert.True (s.Of<Collider> ("truck.Blinker_L_Wagen").isTrigger);
		s.Run ("frames 30");
		Assert.Equal ("Gelb_Aus", Mat (s, "BlinkerL"));
		// Shift+1 clears the left indicator and key 2 lights the right, yet both indicator
		// colliders are triggers afterwards.
		s.Run ("release\nhold left shift 1\nframes 1\nrelease\nhold 2\nframes 35");
		Assert.Equal ("Gelb_An", Mat (s, "BlinkerR"));
		Assert.True (s.Of<Collider> ("truck.Blinker_L_Wagen").isTrigger && s.Of<Collider> ("truck.Blinker_R_Wagen").isTrigger);
		// Key 4 lights the low beams at range 30; key 5 is expected to raise them to 60 at
		// intensity 2.
		s.Run ("release\nhold 4\nframes 1");
		Assert.True (s.Of<Light> ("truck.Licht_L").gameObject.active);
		Assert.Equal (30, s.Of<Light> ("truck.Licht_R").range);
		Assert.Equal ("Rot_An", Mat (s, "Ruecklicht"));
		Assert.True (s.Of<Collider> ("truck.Licht_Wagen").isTrigger);
		s.Run ("hold 5\nframes 1");
		Assert.Equal (60, s.Of<Light> ("truck.Licht_R").range);
		Assert.Equal (2, s.Of<Light> ("truck.Licht_L").intensity);
		// Two frames of key 6 turn the beacon to 24 degrees and show its flare at 0.5.
		s.Run ("hold 6\nframes 2");
		Assert.Equal (24, s.Of<Transform> ("truck.Gelblicht_1").eulerAngles.y, 2);
		Assert.True (s.Of<LensFlare> ("truck.Gelblicht_1_Flare").gameObject.active);
		Assert.Equal (0.5f, s.Of<LensFlare> ("truck.Gelblicht_1_Flare").brightness, 4);
		// Keys 7 and 8 light the front flashers and work lights; the flasher is off again 5 frames
		// later.
		s.Run ("hold 7 8\nframes 1");
		Assert.Equal ("Gelb_An", Mat (s, "Frontblitzer_1"));
		Assert.True (s.Of<Light> ("truck.Arbetislicht_R").gameObject.active);
		s.Run ("frames 5");
		Assert.Equal ("Gelb_Aus", Mat (s, "Frontblitzer_1"));
		// Shift+2 is expected to turn every light off, including the flashers, beams and beacon
		// flares.
		s.Run ("hold left shift 2\nframes 2\nrelease");
		Assert.Equal (new[] { "Gelb_Aus", "Scheinwerfer_Aus", "Scheinwerfer_Aus", "Rot_Aus", "Gelb_Aus" }, new[] { Mat (s, "BlinkerR"), Mat (s, "Fernlicht"), Mat (s, "Arbetislicht"), Mat (s, "Schrift"), Mat (s, "Frontblitzer_5") });
		Assert.False (s.Of<Light> ("truck.Licht_L").gameObject.active || s.Of<LensFlare> ("truck.Gelblicht_2_Flare").gameObject.active);
		// With driving off, keys 4 and 6 are expected to change nothing.
		s.Run ("set Einsteigen.Fahrfunktionen_An 0\nhold 4 6\nframes 1");
		Assert.Equal ("Rot_Aus", Mat (s, "Ruecklicht"));
		Assert.False (s.Of<LensFlare> ("truck.Gelblicht_2_Flare").gameObject.active);
	}
}
