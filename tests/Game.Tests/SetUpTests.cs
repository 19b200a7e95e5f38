/*
 * Puts the player at the wagon and booth hydraulic panels and at the fence sections, then checks
 * the positions, flags, sounds, colliders and prompts that follow timed key holds. Panel builds
 * the shared start: a tagged player, the script under panel with Player_Fix set, a start clip of
 * length 0.5, and the player inside the panel. Hydraulics are switched on with e before any
 * movement key is held, and long frame counts let each part reach the end of its travel.
 */
using UnityEngine;
using Xunit;

public class SetUpTests
{
	static string Panel (string script) => $"add player Player\ntag player Spieler\nadd panel {script}\nset panel.{script}.Player_Fix player\nset panel.Hydraulik_Start.AudioSource.clip.length 0.5\nenter panel player\nframes 1";

	/// <summary>
	/// Local position of a panel child; leg and piston transforms carry the negated Pos value in y,
	/// as the asserts below show.
	/// </summary>
	static Vector3 Local (Scene s, string part) => s.Of<Transform> ("panel." + part).localPosition;

	/// <summary>
	/// Both panel scripts share the same on and off behaviour, so the test runs once for each.
	/// </summary>
	[Theory]
	[InlineData ("Hydraulik_Steuerung_Wagen")]
	[InlineData ("Hydraulik_Steuerung_Kasse")]
	public void HydraulicsTurnOnAndOff (string script)
	{
		var s = new Scene (Panel (script));
		Assert.True (Scene.Shown ("Druecke -E- zum benutzen der Hydraulikanlage!"));
		// A single press of e switches on: the start sound plays but the running sound not yet,
		// and the status line and both axis readings at 0 are the first three drawn lines.
		s.Run ("hold e\nframes 1\nrelease\nframes 1");
		Assert.Equal (1, s.Get (script + ".Hydraulik_On"));
		Assert.True (s.Of<AudioSource> ("panel.Hydraulik_Start").isPlaying);
		Assert.False (s.Of<AudioSource> ("panel.Hydraulik_An").isPlaying);
		Assert.Equal (new[] { "Hydraulikanlage aktiv!", "X-Achse:0", "Z-Achse:0" }, System.Linq.Enumerable.Take (StandIn.Drawn, 3));
		// 25 frames later the running sound is playing.
		s.Run ("frames 25");
		Assert.True (s.Of<AudioSource> ("panel.Hydraulik_An").isPlaying);
		// Left shift with e switches off: the stop sound plays, the running sound stops and
		// nothing is drawn.
		s.Run ("hold left shift e\nframes 1\nrelease\nframes 1");
		Assert.Equal (0, s.Get (script + ".Hydraulik_On"));
		Assert.True (s.Of<AudioSource> ("panel.Hydraulik_Stop").isPlaying);
		Assert.False (s.Of<AudioSource> ("panel.Hydraulik_An").isPlaying);
		Assert.Empty (StandIn.Drawn);
	}

	[Fact]
	public void PanelRefusesThePlayerWhileTheDeskIsInUse ()
	{
		// While the desk is in use, the panel shows no prompt and ignores e.
		var s = new Scene ("set Pult_Steuerung_Kasse.Pult_On 1\n" + Panel ("Hydraulik_Steuerung_Wagen") + "\nhold e\nframes 2");
		Assert.Empty (StandIn.Drawn);
		Assert.Equal (0, Hydraulik_Steuerung_Wagen.Hydraulik_On);
	}

	[Fact]
	public void WagonSupportsRailsPodiumAndRearBase ()
	{
		// Keys y and r, held for five frames, leave leg VL at 0.
		var s = new Scene (Panel ("Hydraulik_Steuerung_Wagen") + "\nhold e\nframes 1\nrelease\nhold y r\nframes 5\nrelease");
		Assert.Equal (0, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_VL_Pos"));
		// Holding f g h j i o m b moves legs, pistons, rods and podium together. After 300 frames
		// the block under VL is shown, the VR collider is not a trigger and the rear piston's
		// brake torque is 100.
		s.Run ("hold f g h j i o m b\nframes 300");
		Assert.True (StandIn.Find ("panel.Stuetze_VL_Holz").active);
		Assert.False (s.Of<WheelCollider> ("panel.Stuetze_VR_Collider").isTrigger);
		Assert.Equal (100, s.Of<WheelCollider> ("panel.Stuetzkolben_H_Collider").brakeTorque);
		// After 1500 more frames each part has stopped at its end: pistons at 0.52, leg VR at
		// 0.57, rods at 180, podium at 90 and its steps at 105.
		s.Run ("frames 1500");
		Assert.Equal (0.52f, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetzkolben_V_Pos"), 2);
		Assert.Equal (-0.52f, Local (s, "Stuetzkolben_H").y, 2);
		Assert.Equal (0.57f, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_VR_Pos"), 2);
		Assert.Equal (180, s.F ("panel.Hydraulik_Steuerung_Wagen.Stange_L_Pos"), 0);
		Assert.Equal (180, s.F ("panel.Hydraulik_Steuerung_Wagen.Stange_R_Pos"), 0);
		Assert.Equal (90, s.F ("panel.Hydraulik_Steuerung_Wagen.Podium_Pos"), 0);
		Assert.Equal (90, s.Of<Transform> ("panel.PodiumV").eulerAngles.x, 0);
		Assert.Equal (105, s.F ("panel.Hydraulik_Steuerung_Wagen.Podium_Aufgang_Pos"), 0);
		Assert.True (StandIn.Find ("panel.Podium_Aufgang_Holz").active);
		// Keys k l n v move parts back: in 100 frames the left rod goes from 180 to 170 and the
		// step block is hidden.
		s.Run ("release\nhold k l n v\nframes 100");
		Assert.False (StandIn.Find ("panel.Podium_Aufgang_Holz").active);
		Assert.Equal (170, s.F ("panel.Hydraulik_Steuerung_Wagen.Stange_L_Pos"), 0);
		// Key 9 runs the rear base to 4.64 over 4900 frames, with the rear leg at 0.225. Key 0
		// then takes that leg down by 0.1 in 100 frames while the base stays at 4.64.
		s.Run ("release\nhold 9\nframes 4900");
		Assert.Equal (4.64f, s.F ("panel.Hydraulik_Steuerung_Wagen.Base_Hinten_Pos"), 2);
		Assert.Equal (0.225f, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_H_Pos"), 0.002f);
		Assert.Equal (-0.225f, Local (s, "Stuetze_HR").y, 0.002f);
		s.Run ("release\nhold 0\nframes 100");
		Assert.Equal (0.125f, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_H_Pos"), 0.002f);
		Assert.Equal (4.64f, s.F ("panel.Hydraulik_Steuerung_Wagen.Base_Hinten_Pos"), 2);
	}

	[Fact]
	public void WagonMastsBoomAndGondola ()
	{
		// At 3100 frames of holding 1 3 5 7, the lower parts have stopped near 69 and 70.9 while
		// the upper left one is at 153.9, and the notice Ausleger wird entsichert! is shown.
		var s = new Scene (Panel ("Hydraulik_Steuerung_Wagen") + "\nhold e\nframes 1\nrelease\nhold 1 3 5 7\nframes 3100");
		Assert.Equal (69, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_R_U_Pos"), 0);
		Assert.Equal (70.9f, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_L_U_Pos"), 0);
		Assert.True (Scene.Shown ("Ausleger wird entsichert!"));
		Assert.Equal (153.9f, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_L_O_Pos"), 0);
		// 800 frames later both upper parts reach 180 and the notice is gone. Achse_V now matches
		// Achse_H's rotation, with z at 26, and the VRO screws are shown.
		s.Run ("frames 800");
		Assert.False (Scene.Shown ("Ausleger wird entsichert!"));
		Assert.Equal (180, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_L_O_Pos"), 0);
		Assert.Equal (180, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_R_O_Pos"), 0);
		Assert.Equal (26, s.Of<Transform> ("panel.Achse_H").eulerAngles.z, 0);
		Assert.Equal (s.Of<Transform> ("panel.Achse_H").rotation.ToString (), s.Of<Transform> ("panel.Achse_V").rotation.ToString ());
		Assert.True (StandIn.Find ("panel.Schrauben_VRO").active);
		// Left shift with 1 and 3 brings the upper boom part to 2.45 and the lower one to 4.4,
		// read through the static Ausleger_U_Pos_2.
		s.Run ("release\nhold left shift 1 3\nframes 2250");
		Assert.Equal (2.45f, s.F ("panel.Hydraulik_Steuerung_Wagen.Ausleger_O_Pos"), 2);
		Assert.True (StandIn.Find ("panel.Schrauben_AuslegerO").active);
		Assert.Equal (4.4f, Hydraulik_Steuerung_Wagen.Ausleger_U_Pos_2, 2);
		Assert.Equal (-4.4f, Local (s, "Ausleger_U").y, 2);
		// Left shift with 5 turns Drehkranz 10 degrees in 200 frames. A single frame of left shift
		// with 7 then brings it back to 0 on its own within 3600 frames.
		s.Run ("release\nhold left shift 5\nframes 200\nrelease");
		Assert.Equal (10, s.Of<Transform> ("panel.Drehkranz").localEulerAngles.y, 1);
		s.Run ("hold left shift 7\nframes 1\nrelease\nframes 3600");
		Assert.True (s.Of<Transform> ("panel.Drehkranz").localEulerAngles.y <= 1);
		Assert.Equal (0, s.F ("panel.Hydraulik_Steuerung_Wagen.Drehkranz_Pos"));
		// Key 8 brings up the notice Ausleger wird gesichert! and returns the upper left part to
		// 153.9.
		s.Run ("hold 8\nframes 600");
		Assert.True (Scene.Shown ("Ausleger wird gesichert!"));
		Assert.Equal (153.9f, s.F ("panel.Hydraulik_Steuerung_Wagen.Stuetze_L_O_Pos"), 0);
	}

	[Fact]
	public void BoothLegsWheelsAndPosition ()
	{
		// Kasse_Pos_Auf is placed at (7,3,9) with yaw 40 and the booth at (1,1,1). Holding q and r
		// for two frames moves neither the booth nor leg VL.
		var s = new Scene (Panel ("Hydraulik_Steuerung_Kasse") + "\nset panel.Kasse_Pos_Auf.Transform.position 7,3,9\nset panel.Kasse_Pos_Auf.Transform.eulerAngles 0,40,0\n"
			+ "set panel.Kasse.Transform.position 1,1,1\nhold e\nframes 1\nrelease\nhold q r\nframes 2");
		Assert.Equal (new Vector3 (1, 1, 1), s.Of<Transform> ("panel.Kasse").position);
		Assert.Equal (0, s.F ("panel.Hydraulik_Steuerung_Kasse.Stuetze_VL_Pos"));
		// Keys f g h j i bring all four legs to 0.42 and Senkomat to 0.12 in 500 frames, and the
		// wheel follows in local y.
		s.Run ("release\nhold f g h j i\nframes 500");
		foreach (var leg in new[] { "VL", "VR", "HL", "HR" })
			Assert.Equal (0.42f, s.F ("panel.Hydraulik_Steuerung_Kasse.Stuetze_" + leg + "_Pos"), 2);
		Assert.Equal (-0.42f, Local (s, "Stuetze_HR").y, 2);
		Assert.Equal (0.12f, s.F ("panel.Hydraulik_Steuerung_Kasse.Senkomat_Pos"), 2);
		Assert.Equal (0.12f, Local (s, "Reifen_VL").y, 2);
		Assert.Equal (100, s.Of<WheelCollider> ("panel.Stuetze_HL_Collider").brakeTorque);
		// Key k lowers Senkomat by 0.05 in 50 frames. With Kasse_Positioniert set, q moves the
		// booth to the x and z of Kasse_Pos_Auf with its yaw of 40 but keeps y at 1, so (7,3,9)
		// becomes (7,1,9).
		s.Run ("release\nhold k\nframes 50\nrelease\nset Deichsel_Kasse.Kasse_Positioniert 1\nhold q\nframes 1");
		Assert.Equal (0.07f, s.F ("panel.Hydraulik_Steuerung_Kasse.Senkomat_Pos"), 2);
		Assert.Equal (new Vector3 (7, 1, 9), s.Of<Transform> ("panel.Kasse").position);
		Assert.Equal (40, s.Of<Transform> ("panel.Kasse").eulerAngles.y, 2);
	}

	[Fact]
	public void FenceSectionsAreSetUpInOrderAndTakenBack ()
	{
		// Each section n has a set-up point at (n,0,9) tagged Zaun_Auf_n and a take-down point at
		// (n,0,-9). A carried section sits at the holder at (0,1,2), and the object tagged
		// Zauene_Ab is a place to put sections down.
		var s = new Scene ("add player Player\ntag player Spieler\nadd holder\nset holder.Transform.position 0,1,2\nadd down\ntag down Zauene_Ab");
		for (int n = 1; n <= 19; n++)
			s.Run ($"add z{n} Zaun_{n}_Kasse\nset z{n}.Zaun_{n}_Kasse.Spieler_Halterung holder\ntag z{n}.Pos_Auf Zaun_Auf_{n}\nset z{n}.Pos_Auf.Transform.position {n},0,9\nset z{n}.Pos_Ab.Transform.position {n},0,-9");
		// Section 3 taken out of turn shows no prompt, and h leaves it at its take-down point.
		s.Run ("frames 1\nenter z3 player\nframes 1\nhold h\nframes 1\nrelease\nframes 1");
		Assert.Empty (StandIn.Drawn);
		Assert.Equal (new Vector3 (3, 0, -9), s.Of<Transform> ("z3").position);
		s.Run ("exit z3 player");
		// Sections are set up in order from 1 to 19. Pressing h picks a section up onto the
		// holder, and h alone at its set-up point only shows the prompt. Left shift with h then
		// puts it down at (n,0,9) with Ablege_Pos_Stat 1.
		for (int n = 1; n <= 19; n++) {
			s.Run ($"enter z{n} player\nframes 1");
			Assert.True (Scene.Shown ("Druecke -H- um den Zaun aufzunehmen!"), "section " + n);
			s.Run ("hold h\nframes 1\nrelease\nframes 1");
			Assert.Equal (new Vector3 (0, 1, 2), s.Of<Transform> ($"z{n}").position);
			Assert.False (s.Of<Collider> ($"z{n}.Pos_Auf").isTrigger);
			s.Run ($"enter z{n} z{n}.Pos_Auf\nframes 1\nhold h\nframes 1\nrelease\nframes 1");
			Assert.True (Scene.Shown ("Druecke -H- um den Zaun abzulegen!"));
			Assert.Equal (new Vector3 (0, 1, 2), s.Of<Transform> ($"z{n}").position);
			s.Run ($"hold left shift h\nframes 1\nrelease\nframes 1\nexit z{n} player\nexit z{n} z{n}.Pos_Auf");
			Assert.Equal (new Vector3 (n, 0, 9), s.Of<Transform> ($"z{n}").position);
			Assert.Equal (1, s.Get ($"Zaun_{n}_Kasse.Ablege_Pos_Stat"));
		}
		// While section 19 is still set up, section 18 shows no prompt.
		s.Run ("enter z18 player\nframes 1");
		Assert.Empty (StandIn.Drawn);
		// Put down at the Zauene_Ab object, section 19 returns to (19,0,-9) with Ablege_Pos_Stat
		// 2, and its Pos_Auf is a trigger again.
		s.Run ("exit z18 player\nenter z19 player\nframes 1\nhold h\nframes 1\nrelease\nenter z19 down\nframes 1\nhold left shift h\nframes 1\nrelease\nframes 1");
		Assert.Equal (new Vector3 (19, 0, -9), s.Of<Transform> ("z19").position);
		Assert.Equal (2, Zaun_19_Kasse.Ablege_Pos_Stat);
		Assert.True (s.Of<Collider> ("z19.Pos_Auf").isTrigger);
		// Once 19 is down, 18 can be picked up, and entering 19 while carrying 18 draws nothing.
		s.Run ("exit z19 player\nenter z18 player\nframes 1\nhold h\nframes 1\nrelease\nframes 1\nenter z19 player\nframes 1");
		Assert.Equal (new Vector3 (0, 1, 2), s.Of<Transform> ("z18").position);
		Assert.Empty (StandIn.Drawn);
	}
}
