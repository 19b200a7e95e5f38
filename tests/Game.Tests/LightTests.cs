/*
 * Drives the desk light controller through scripted key holds, switch and button clicks and frame
 * steps, then checks which lamps are active, their Light colours and the names of the materials on
 * the desk renderers. Every test starts from the Desk script, which sets
 * Pult_Steuerung_Kasse.Pult_On to 1 and adds Licht_Steuerung_Kasse as desk. The last test sets
 * Pult_On back to 0 to check that input is then ignored. Statics such as
 * Licht_Steuerung_Kasse.Scheinwerfer_Auto_An are read directly, which works because each new Scene
 * resets them to their start values.
 */
using UnityEngine;
using Xunit;

public class LightTests
{
	const string Desk = "set Pult_Steuerung_Kasse.Pult_On 1\nadd desk Licht_Steuerung_Kasse";

	/// <summary>
	/// Lamps are looked up under the desk object, and their state is judged by the name of the
	/// material they carry, for example Weiss, Blau or Aus.
	/// </summary>
	static string Mat (Scene s, string lamp) => s.Of<Renderer> ("desk." + lamp).material.name;

	/// <summary>
	/// Returns the Light of the left or right basket; side is L or R, giving for example
	/// desk.Lichtkorb_L_Licht.
	/// </summary>
	static Light Basket (Scene s, string side) => s.Of<Light> ("desk.Lichtkorb_" + side + "_Licht");

	/// <summary>
	/// Builds a one-frame press: every listed key, space separated, is held for one frame and then
	/// all are released, so a combination such as left shift 0 acts as one chord.
	/// </summary>
	static string Key (string keys) => "hold " + keys + "\nframes 1\nrelease";

	[Fact]
	public void FloodlightsTurnOnInTheirColourAndOff ()
	{
		// Key 8 turns the floodlights on, and they start white in both Light colour and material.
		var s = new Scene (Desk + "\nadd sw Schalter_Flutlicht\nadd bb Button_Flutlicht_Blau\nadd bw Button_Flutlicht_Weiss\n" + Key ("8") + "\nframes 1");
		Assert.True (Basket (s, "L").gameObject.active && Basket (s, "R").gameObject.active);
		Assert.Equal (Color.white, Basket (s, "R").color);
		Assert.Equal ("Weiss", Mat (s, "Lichtkorb_L_Scheinwerfer"));
		// Left shift with 0 switches to blue and plain 0 back to white; the colour reaches both
		// baskets, as the left Light and the right material show.
		s.Run (Key ("left shift 0") + "\nframes 1");
		Assert.Equal (Color.blue, Basket (s, "L").color);
		Assert.Equal ("Blau", Mat (s, "Lichtkorb_R_Scheinwerfer"));
		s.Run (Key ("0") + "\nframes 1");
		Assert.Equal ("Weiss", Mat (s, "Lichtkorb_R_Scheinwerfer"));
		// After 70 frames the switch angle is 136 degrees, and its Schalter child is expected to
		// have that world yaw, to two decimals.
		s.Run ("frames 70");
		Assert.Equal (136, s.F ("sw.Schalter_Flutlicht.Schalter_Winkel"));
		Assert.Equal (136, s.Of<Transform> ("sw.Schalter").eulerAngles.y, 2);
		// Left shift with 8 turns the baskets off, and clicking the switch turns them on again.
		s.Run (Key ("left shift 8") + "\nframes 1");
		Assert.False (Basket (s, "L").gameObject.active);
		Assert.Equal ("Aus", Mat (s, "Lichtkorb_L_Scheinwerfer"));
		s.Run ("mouse sw OnMouseDown\nframes 1");
		Assert.True (Basket (s, "L").gameObject.active);
		s.Run ("mouse bb OnMouseDown\nframes 1");
		// Pressing the blue button sinks its Knopf to -0.003 and selects blue; the white button
		// then selects white.
		Assert.Equal (-0.003f, s.Of<Transform> ("bb.Knopf").localPosition.y, 5);
		Assert.Equal ("Blau", Mat (s, "Lichtkorb_L_Scheinwerfer"));
		s.Run ("mouse bb OnMouseUp\nmouse bw OnMouseDown\nframes 1");
		Assert.Equal ("Weiss", Mat (s, "Lichtkorb_L_Scheinwerfer"));
		// A second click on the switch turns the floodlights off, and within 70 frames the switch
		// angle is back at 0.
		s.Run ("mouse sw OnMouseDown\nframes 70");
		Assert.False (Basket (s, "L").gameObject.active);
		Assert.Equal (0, s.F ("sw.Schalter_Flutlicht.Schalter_Winkel"));
	}

	[Fact]
	public void AutomaticShowChangesColoursAndTheSwitchRestartsIt ()
	{
		// Key 8 switches the floodlights on and key 9 starts the automatic show. The asserts below
		// time its first changes: the left lamp is still Weiss at frame 220 and Blau by 230, while
		// the right lamp is still white then and blue by 305.
		var s = new Scene (Desk + "\nadd sw Schalter_Flutlicht_Automatik\n" + Key ("8") + "\n" + Key ("9") + "\nframes 220");
		Assert.Equal ("Weiss", Mat (s, "Lichtkorb_L_Scheinwerfer"));
		s.Run ("frames 10");
		Assert.Equal ("Blau", Mat (s, "Lichtkorb_L_Scheinwerfer"));
		Assert.Equal (Color.white, Basket (s, "R").color);
		s.Run ("frames 75");
		Assert.Equal (Color.blue, Basket (s, "R").color);
		// Clicking the automatic switch stops the show, clearing Scheinwerfer_Auto_An and setting
		// the right material back to Weiss.
		s.Run ("mouse sw OnMouseDown\nframes 1");
		Assert.Equal (0, Licht_Steuerung_Kasse.Scheinwerfer_Auto_An);
		Assert.Equal ("Weiss", Mat (s, "Lichtkorb_R_Scheinwerfer"));
		// Scheinwerfer_L_Farbe is set to 0 before the second click restarts the show, and 240
		// frames later the left lamp is expected to read Blau again.
		s.Run ("set Licht_Steuerung_Kasse.Scheinwerfer_L_Farbe 0\nmouse sw OnMouseDown\nframes 240");
		Assert.Equal ("Blau", Mat (s, "Lichtkorb_L_Scheinwerfer"));
		// Left shift with 9 ends the show, and the left lamp returns to Weiss.
		s.Run (Key ("left shift 9") + "\nframes 1");
		Assert.Equal ("Weiss", Mat (s, "Lichtkorb_L_Scheinwerfer"));
	}

	[Fact]
	public void StrobeFlashesLeftThreeTimesThenRight ()
	{
		// Scheinwerfer_Farbe 1 gives blue, as the right Light shows below. Space is held through
		// the whole sampling loop to keep the strobe running.
		var s = new Scene (Desk + "\nadd bs Button_Strobo\nset Licht_Steuerung_Kasse.Scheinwerfer_Farbe 1\n" + Key ("8") + "\nhold space\nframes 1");
		string left = "", right = "";
		// Each pass records both baskets before stepping one frame, so character i is the state
		// after i frames.
		for (int i = 0; i < 30; i++) {
			left += Basket (s, "L").gameObject.active ? "L" : "-";
			right += Basket (s, "R").gameObject.active ? "R" : "-";
			s.Run ("frames 1");
		}
		// The left basket flashes three times, two frames on and two off, then stays dark for 15
		// frames and starts again at index 25, a cycle of 25 frames.
		Assert.Equal ("LL--LL--LL---------------LL--L", left);
		// This is indices 12 to 27 of the right trace: its three flashes start at frame 12, inside
		// the left basket's dark stretch.
		Assert.Equal ("RR--RR--RR------", right.Substring (12, 16));
		Assert.Equal (Color.blue, Basket (s, "R").color);
		// Releasing space leaves both baskets lit in the chosen colour.
		s.Run ("release\nframes 1");
		Assert.True (Basket (s, "L").gameObject.active && Basket (s, "R").gameObject.active);
		Assert.Equal ("Blau", Mat (s, "Lichtkorb_R_Scheinwerfer"));
		// The strobe button acts like space: after it is held for seven frames the left basket is
		// dark, and releasing it lights the basket again.
		s.Run ("mouse bs OnMouseDown\nframes 7");
		Assert.False (Basket (s, "L").gameObject.active);
		s.Run ("mouse bs OnMouseUp\nframes 1");
		Assert.True (Basket (s, "L").gameObject.active);
	}

	[Fact]
	public void ChaseLightsRunAndTurnOff ()
	{
		// The five keys pressed as one chord start all five chases together, and the chases then
		// run six more frames before the first asserts.
		var s = new Scene (Desk + "\nadd sk Schalter_Lauflicht_Kasse\nadd sr Schalter_Lauflicht_Rueckwand\nadd ss Schalter_Lauflicht_Schrift\n"
			+ "add sa Schalter_Lauflicht_Ausleger\nadd st Schalter_Lauflicht_Stuetzen\n" + Key ("5 4 1 2 3") + "\nframes 6");
		Assert.Equal ("Rot", Mat (s, "Kasse_Schriften"));
		Assert.Equal (new[] { "Weiss", "Blau", "Blau", "Weiss", "Weiss" }, new[] { Mat (s, "Kasse_Serie_1"), Mat (s, "Kasse_Serie_2"), Mat (s, "Kasse_Serie_3"), Mat (s, "Kasse_Serie_4"), Mat (s, "Kasse_Serie_5") });
		Assert.Equal ("Blau", Mat (s, "Rueckwand_Serie_2"));
		Assert.Equal ("Wappen", Mat (s, "Schrift_Wappen"));
		Assert.Equal ("Blau", Mat (s, "Schrift_B"));
		// Step two of the arm chase: segments 2 and 3 blue, the second letter red.
		Assert.Equal (new[] { "Weiss", "Blau", "Blau", "Weiss" }, new[] { Mat (s, "Ausleger_Serie_1"), Mat (s, "Ausleger_Serie_2"), Mat (s, "Ausleger_Serie_3"), Mat (s, "Ausleger_Serie_7") });
		Assert.Equal (new[] { "Rot_Aus", "Rot" }, new[] { Mat (s, "Ausleger_S"), Mat (s, "Ausleger_C1") });
		Assert.Equal ("Blau", Mat (s, "AuslegerU_Serie_2"));
		// Step two of the pillar chase: lamp 2 of every pillar lit, lamp 1 back off.
		Assert.Equal (new[] { "Blau_Aus", "Blau", "Blau" }, new[] { Mat (s, "VLU_Serie_1"), Mat (s, "VLU_Serie_2"), Mat (s, "HRO_Serie_2") });
		// Ten frames later the chases have moved on: on the VRO pillar lamp 4 is lit while lamps 2
		// and 3 are off.
		s.Run ("frames 10");
		Assert.Equal (new[] { "Blau_Aus", "Weiss", "Weiss_Aus" }, new[] { Mat (s, "VRO_Serie_2"), Mat (s, "VRO_Serie_4"), Mat (s, "VRO_Serie_3") });
		Assert.Equal (new[] { "Blau", "Blau", "Rot" }, new[] { Mat (s, "Ausleger_Serie_4"), Mat (s, "Ausleger_Serie_5"), Mat (s, "Ausleger_M") });
		// After 25 more frames HLU lamp 1 is lit and lamp 8 off, and on the arm C1 is red while K
		// is off.
		s.Run ("frames 25");
		Assert.Equal (new[] { "Blau", "Weiss_Aus", "Rot", "Rot_Aus" }, new[] { Mat (s, "HLU_Serie_1"), Mat (s, "HLU_Serie_8"), Mat (s, "Ausleger_C1"), Mat (s, "Ausleger_K") });
		// Each chase is switched off, some by left shift with their key and some by clicking their
		// switch; one frame later every lamp checked carries an off material.
		s.Run (Key ("left shift 5") + "\nmouse sr OnMouseDown\n" + Key ("left shift 1") + "\nmouse sa OnMouseDown\nmouse st OnMouseDown\nframes 1");
		Assert.Equal (new[] { "Aus", "Aus", "Aus", "Wappen_Aus", "Blau_Aus", "Aus" }, new[] { Mat (s, "Kasse_Schriften"), Mat (s, "Kasse_Serie_3"), Mat (s, "Rueckwand_Serie_2"), Mat (s, "Schrift_Wappen"), Mat (s, "Schrift_B"), Mat (s, "Schrift_L") });
		Assert.Equal (new[] { "Aus", "Aus", "Rot_Aus", "Blau_Aus", "Weiss_Aus" }, new[] { Mat (s, "Ausleger_Serie_4"), Mat (s, "AuslegerU_Serie_1"), Mat (s, "Ausleger_C1"), Mat (s, "HLU_Serie_1"), Mat (s, "HLU_Serie_3") });
		// Twenty frames later they are still off, so a stopped chase does not step again.
		s.Run ("frames 20");
		Assert.Equal (new[] { "Aus", "Blau_Aus", "Rot_Aus" }, new[] { Mat (s, "Kasse_Serie_1"), Mat (s, "VLO_Serie_1"), Mat (s, "Ausleger_M") });
	}

	[Fact]
	public void BoothLightTurnsOnBlueAndOff ()
	{
		// Key 6 lights the booth neon tube and its Light in blue; left shift 6 turns both off, and
		// clicking the switch turns them on again.
		var s = new Scene (Desk + "\nadd sl Schalter_Licht_Kasse\n" + Key ("6") + "\nframes 1");
		Assert.Equal ("Blau", Mat (s, "Kasse_Neonroehre"));
		Assert.True (s.Of<Light> ("desk.Kasse_Licht").gameObject.active);
		Assert.Equal (Color.blue, s.Of<Light> ("desk.Kasse_Licht").color);
		s.Run (Key ("left shift 6") + "\nframes 1");
		Assert.Equal ("Aus", Mat (s, "Kasse_Neonroehre"));
		Assert.False (s.Of<Light> ("desk.Kasse_Licht").gameObject.active);
		s.Run ("mouse sl OnMouseDown\nframes 1");
		Assert.Equal ("Blau", Mat (s, "Kasse_Neonroehre"));
	}

	[Fact]
	public void ChaserStrobeFlashesAndPausesTheChasers ()
	{
		// Keys 5 and 3 start the booth and pillar chases. Holding 7 then starts the chaser strobe,
		// which sets Lauflicht_Strobo_Rotine and clears Lauflicht_Kasse_Rotine, pausing the booth
		// chase.
		var s = new Scene (Desk + "\nadd bw Button_Strobo_Lauflicht_Weiss\nadd bb Button_Strobo_Lauflicht_Blau\n" + Key ("5") + "\n" + Key ("3") + "\nframes 3\nhold 7\nframes 1");
		Assert.Equal (1, s.F ("desk.Licht_Steuerung_Kasse.Lauflicht_Strobo_Rotine"));
		Assert.Equal (0, s.F ("desk.Licht_Steuerung_Kasse.Lauflicht_Kasse_Rotine"));
		Assert.Equal ("Weiss", Mat (s, "Kasse_Serie_1"));
		Assert.Equal (new[] { "Weiss", "Weiss", "Blau_Aus" }, new[] { Mat (s, "VLU_Serie_3"), Mat (s, "VLU_Serie_4"), Mat (s, "VLU_Serie_1") });
		// One frame later the flashed lamp is Aus.
		s.Run ("frames 1");
		Assert.Equal ("Aus", Mat (s, "Kasse_Serie_1"));
		// Adding left shift moves the strobe from Lauflicht_Strobo_Weiss to Lauflicht_Strobo_Blau.
		s.Run ("hold left shift\nframes 1");
		Assert.Equal (0, Licht_Steuerung_Kasse.Lauflicht_Strobo_Weiss);
		Assert.Equal (1, Licht_Steuerung_Kasse.Lauflicht_Strobo_Blau);
		// Releasing all keys stops the strobe and resumes the booth chase, now in Blau.
		s.Run ("release\nframes 1");
		Assert.Equal (0, Licht_Steuerung_Kasse.Lauflicht_Strobo_Blau);
		Assert.Equal (1, s.F ("desk.Licht_Steuerung_Kasse.Lauflicht_Kasse_Rotine"));
		Assert.Equal ("Blau", Mat (s, "Kasse_Serie_1"));
		// The blue strobe button matches shift with 7: while held it sets Lauflicht_Strobo_Blau
		// and pauses the chase, and on release it clears the flag.
		s.Run ("mouse bb OnMouseDown\nframes 2");
		Assert.Equal (1, Licht_Steuerung_Kasse.Lauflicht_Strobo_Blau);
		Assert.Equal (0, s.F ("desk.Licht_Steuerung_Kasse.Lauflicht_Kasse_Rotine"));
		s.Run ("mouse bb OnMouseUp\nframes 2");
		Assert.Equal (0, Licht_Steuerung_Kasse.Lauflicht_Strobo_Blau);
	}

	[Fact]
	public void WithTheDeskOffKeysAndSwitchesChangeNothing ()
	{
		// Pult_On is set to 0 after Desk has set it to 1. Holding the light keys and clicking both
		// switches then leaves every on flag at 0 and the floodlight material Aus.
		var s = new Scene (Desk + "\nset Pult_Steuerung_Kasse.Pult_On 0\nadd sw Schalter_Flutlicht\nadd sl Schalter_Licht_Kasse\n"
			+ "hold 8 5 6 7 space\nframes 2\nmouse sw OnMouseDown\nmouse sl OnMouseDown\nframes 1");
		Assert.Equal (0, Licht_Steuerung_Kasse.Scheinwerfer_An);
		Assert.Equal (0, Licht_Steuerung_Kasse.Lauflicht_Kasse_An);
		Assert.Equal (0, Licht_Steuerung_Kasse.Licht_Kasse_An);
		Assert.Equal (0, Licht_Steuerung_Kasse.Lauflicht_Strobo_Weiss);
		Assert.Equal ("Aus", Mat (s, "Lichtkorb_L_Scheinwerfer"));
	}
}
