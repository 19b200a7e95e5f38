/*
 * Runs the truck crane and the crane-load behaviours through scripted Scene steps, checking part
 * positions, angles and the shown prompts. Cab puts a player tagged Spieler into a truck carrying
 * Einsteigen, Fahrfunktionen and Kran and taps e and q; Crane adds a tap of 9 on top. The load
 * tests instead set Einsteigen.Fahrfunktionen_An directly and place a hook tagged KranHaken. Their
 * enter and exit steps bring a load to the hook or a drop spot, and h or left shift h picks it up
 * or sets it down.
 */
using UnityEngine;
using Xunit;

public class CraneTests
{
	// In the cab with the engine running; Crane adds the crane switched on.
	const string Cab = "add player Player\ntag player Spieler\nadd truck Einsteigen Fahrfunktionen Kran\nenter truck player\nframes 1\nhold e\nframes 1\nrelease\nhold q\nframes 1\nrelease";
	const string Crane = Cab + "\nhold 9\nframes 1\nrelease";

	/// <summary>
	/// Uses local position so telescope and outrigger offsets are read in the parent's frame, with
	/// the right side keeping its negative sign.
	/// </summary>
	static Vector3 Local (Scene s, string part) => s.Of<Transform> ("truck." + part).localPosition;

	[Fact]
	public void CraneSwitchesOnAndOffOnlyWithTheEngineRunning ()
	{
		// Swapping the q tap for x leaves the engine off, so the tap of 9 must not switch the
		// crane on; q followed by 9 then does.
		var s = new Scene (Cab.Replace ("hold q", "hold x") + "\nhold 9\nframes 1\nrelease");
		Assert.Equal (0, Kran.Kran_On);
		s.Run ("hold q\nframes 1\nrelease\nhold 9\nframes 1\nrelease");
		Assert.Equal (1, Kran.Kran_On);
		// With the crane on, both Stuetze wheel colliders brake with torque 100.
		Assert.Equal (100, s.Of<WheelCollider> ("truck.Stuetze_L_Collider").brakeTorque);
		Assert.Equal (100, s.Of<WheelCollider> ("truck.Stuetze_R_Collider").brakeTorque);
		// Left shift space, r and ten frames of w try to drive off, but with the crane on the gear
		// stays 0 and the front-left wheel gets no motor torque.
		s.Run ("hold left shift space\nframes 1\nrelease\nhold r\nframes 1\nrelease\nhold w\nframes 10\nrelease");
		Assert.Equal (0, s.F ("truck.Fahrfunktionen.Gang"));
		Assert.Equal (0, s.Of<WheelCollider> ("truck.WheelCollider_VL").motorTorque);
		s.Run ("hold left shift 9\nframes 1\nrelease");
		Assert.Equal (0, Kran.Kran_On);
	}

	[Fact]
	public void OutriggersRunOutAndIn ()
	{
		// b n retract from the start position, so ten frames leave the outrigger travel at 0
		// rather than below it.
		var s = new Scene (Crane + "\nhold b n\nframes 10\nrelease");
		Assert.Equal (0, s.F ("truck.Kran.Stuetze_L_Segmente"));
		// After 120 frames of v m, left segment 1 is about halfway to its 1.195 end while segment
		// 2 is still at 0, so the second segment waits for the first.
		s.Run ("hold v m\nframes 120");
		Assert.Equal (0.595f, Local (s, "Stuezte_L_Segement_1").x, 3);
		Assert.Equal (0, Local (s, "Stuezte_L_Segement_2").x, 3);
		// 400 more frames reach the 2.4 travel limit with both segments near 1.19; the right side
		// mirrors this with negative x.
		s.Run ("frames 400");
		Assert.Equal (2.4f, s.F ("truck.Kran.Stuetze_L_Segmente"), 2);
		Assert.Equal (1.195f, Local (s, "Stuezte_L_Segement_1").x, 2);
		Assert.Equal (1.19f, Local (s, "Stuezte_L_Segement_2").x, 1);
		Assert.Equal (-1.19f, Local (s, "Stuezte_R_Segement_2").x, 1);
		// j k lower the pistons to 0.4, which reads as -0.4 on the right cylinder's y.
		s.Run ("release\nhold j k\nframes 500");
		Assert.Equal (0.4f, s.F ("truck.Kran.Stuetze_L_Kolben"), 2);
		Assert.Equal (-0.4f, Local (s, "Stuezte_R_Zylinder").y, 2);
		// u i b n together bring the cylinders and segments back to 0.
		s.Run ("release\nhold u i b n\nframes 500");
		Assert.Equal (0, Local (s, "Stuezte_L_Zylinder").y, 2);
		Assert.Equal (0, s.F ("truck.Kran.Stuetze_R_Segmente"), 2);
		Assert.Equal (0, Local (s, "Stuezte_R_Segement_1").x, 1);
	}

	[Fact]
	public void BaseSlewsAndBoomsTurnWithinLimitsWhileCylindersAim ()
	{
		// Kolben_Ausleger_1 is moved to 0,5,5 so that Zylinder_Base can be checked as aiming along
		// that direction.
		var s = new Scene (Crane + "\nset truck.Kolben_Ausleger_1.Transform.position 0,5,5\nhold c q w e\nframes 100");
		// 100 frames give 15 degrees, so base and booms turn 0.15 degrees a frame; Ausleger_3
		// turns the other way and reads 345.
		Assert.Equal (15, s.Of<Transform> ("truck.Base").eulerAngles.y, 2);
		Assert.Equal (15, s.F ("truck.Kran.Ausleger_1_Winkel"), 2);
		Assert.Equal (15, s.Of<Transform> ("truck.Ausleger_2").eulerAngles.x, 2);
		Assert.Equal (345, s.Of<Transform> ("truck.Ausleger_3").eulerAngles.z, 2);
		Scene.Near (new Vector3 (0, 5, 5).normalized, s.Of<Transform> ("truck.Zylinder_Base").rotation * Vector3.forward);
		// 1200 more frames add 180 degrees: the base reaches 195 with no stop, while the booms
		// stop at 120, 160 and 180.
		s.Run ("frames 1200");
		Assert.Equal (195, s.Of<Transform> ("truck.Base").eulerAngles.y, 2);
		Assert.Equal (120, s.F ("truck.Kran.Ausleger_1_Winkel"), 0);
		Assert.Equal (160, s.F ("truck.Kran.Ausleger_2_Winkel"), 0);
		Assert.Equal (180, s.F ("truck.Kran.Ausleger_3_Winkel"), 0);
		// x a s d for 1300 frames at 0.15 a frame take back 195 degrees, turning the base forward
		// again and the first and third booms back to 0.
		s.Run ("release\nhold x a s d\nframes 1300");
		Assert.Equal (0, s.F ("truck.Kran.Ausleger_1_Winkel"), 0);
		Assert.Equal (0, s.F ("truck.Kran.Ausleger_3_Winkel"), 0);
		Scene.Near (Vector3.forward, s.Of<Transform> ("truck.Base").rotation * Vector3.forward);
	}

	[Fact]
	public void TelescopesExtendSegmentBySegmentAndTheHookSwings ()
	{
		// After 400 frames of r t the first segment of Ausleger_2 is nearly out, the second has
		// just started and the third has not moved, so the segments extend one at a time.
		var s = new Scene (Crane + "\nhold r t\nframes 400");
		Assert.Equal (-1.79f, Local (s, "Ausleger_2_Segment_1").z, 1);
		Assert.Equal (-0.2f, Local (s, "Ausleger_2_Segment_2").z, 1);
		Assert.Equal (0, Local (s, "Ausleger_2_Segment_3").z, 2);
		Assert.Equal (-0.5f, Local (s, "Ausleger_3_Segment_2").z, 1);
		// Fully out, four segments of 1.8 make the 7.2 travel of Ausleger_2, and four of 1.5 make
		// the 6 of Ausleger_3.
		s.Run ("frames 1200");
		Assert.Equal (7.2f, s.F ("truck.Kran.Ausleger_2_Segmente"), 1);
		Assert.Equal (-1.8f, Local (s, "Ausleger_2_Segment_4").z, 1);
		Assert.Equal (6, s.F ("truck.Kran.Ausleger_3_Segmente"), 1);
		Assert.Equal (-1.5f, Local (s, "Ausleger_3_Segment_4").z, 1);
		// f g bring both telescopes back in; 40 frames of p then swing the lower hook to 350, and
		// one frame of o leaves it there.
		s.Run ("release\nhold f g\nframes 1500\nrelease\nhold p\nframes 40");
		Assert.Equal (0, Local (s, "Ausleger_2_Segment_1").z, 1);
		Assert.Equal (0, s.F ("truck.Kran.Ausleger_3_Segmente"), 1);
		Assert.Equal (350, s.Of<Transform> ("truck.Haken_Unten").eulerAngles.x, 2);
		s.Run ("hold o\nframes 1");
		Assert.Equal (350, s.Of<Transform> ("truck.Haken_Unten").eulerAngles.x, 2);
	}

	[Fact]
	public void LoadHangsOnTheHookAndIsReleased ()
	{
		// The load is first entered by an untagged object, which must not draw any prompt.
		var s = new Scene ("set Einsteigen.Fahrfunktionen_An 1\nadd hook\ntag hook KranHaken\nset hook.Transform.position 3,4,5\nadd load KranLadungen\nadd other\nenter load other\nframes 1");
		Assert.Empty (StandIn.Drawn);
		s.Run ("enter load hook\nframes 1");
		Assert.True (Scene.Shown ("Druecke -H- um die Ladung aufzunehmen!"));
		Assert.True (StandIn.Find ("load.Ketten").active);
		// The pick-up moves the load to the hook's 3,4,5, joins it by HingeJoint to the hook's
		// Rigidbody and sets Ladung_Aufgenommen, and the prompt disappears.
		s.Run ("hold h\nframes 1\nrelease\nframes 1");
		Assert.Equal (new Vector3 (3, 4, 5), s.Of<Transform> ("load").position);
		Assert.Same (s.Of<Rigidbody> ("hook"), s.Of<HingeJoint> ("load").connectedBody);
		Assert.Equal (1, s.F ("load.KranLadungen.Ladung_Aufgenommen"));
		Assert.Empty (StandIn.Drawn);
		// Leaving the hook while carried keeps the chains shown; left shift h then hands the joint
		// over to the Leer body and hides the chains.
		s.Run ("exit load hook\nframes 1");
		Assert.True (StandIn.Find ("load.Ketten").active);
		s.Run ("hold left shift h\nframes 1");
		Assert.Same (s.Of<Rigidbody> ("load.Leer"), s.Of<HingeJoint> ("load").connectedBody);
		Assert.False (StandIn.Find ("load.Ketten").active);
		// With Fahrfunktionen_An back at 0, entering and leaving the hook draws nothing and the
		// chains stay hidden.
		s.Run ("release\nenter load hook\nframes 1\nset Einsteigen.Fahrfunktionen_An 0\nexit load hook\nframes 1");
		Assert.Empty (StandIn.Drawn);
		Assert.False (StandIn.Find ("load.Ketten").active);
	}

	[Theory]
	[InlineData ("Kranteile_Wagen")]
	[InlineData ("Kranteile_Wagen_Kette_Holz")]
	[InlineData ("Kranteile_Wagen_Schrauben_1")]
	[InlineData ("Kranteile_Wagen_Schrauben_2")]
	[InlineData ("Kranteile_Wagen_Neigen_Schrauben_4")]
	[InlineData ("Kranteile_Wagen_Kette_Physik")]
	[InlineData ("Kranteile_Wagen_Physik")]
	public void CranePartIsPickedUpCarriedAndSetDown (string variant)
	{
		// Variants ending in Physik get no Pos_Auf spot and are set down back on their Spot_Ab
		// position; the others are set down on Pos_Auf at 9,0,0.
		bool physics = variant.EndsWith ("Physik");
		// The part's Pos_Ab sits at 1,0,0 and the part starts there; spotAb carries the same tag
		// and is the spot the physics variants are set down on.
		var s = new Scene ($@"set Einsteigen.Fahrfunktionen_An 1
add hook
tag hook KranHaken
add part {variant}
tag part.Pos_Ab Spot_Ab
set part.Pos_Ab.Transform.position 1,0,0
add spotAb
tag spotAb Spot_Ab
add spotAuf
frames 1");
		if (!physics)
			s.Run ("tag part.Pos_Auf Spot_Auf\nset part.Pos_Auf.Transform.position 9,0,0\ntag spotAuf Spot_Auf");
		Assert.Equal (new Vector3 (1, 0, 0), s.Of<Transform> ("part").position);
		s.Run ("enter part hook\nframes 1");
		Assert.True (Scene.Shown ("Druecke -H- um die Ladung aufzunehmen!"));
		// While carried, the part follows the hook to 5,5,5.
		s.Run ("hold h\nframes 1\nrelease\nset hook.Transform.position 5,5,5\nframes 1");
		Assert.Equal (new Vector3 (5, 5, 5), s.Of<Transform> ("part").position);
		Assert.Empty (StandIn.Drawn);
		// Over a drop spot a plain h does not set the part down; only left shift h does, and after
		// that moving the hook to 6,6,6 no longer moves it.
		s.Run ((physics ? "enter part spotAb" : "enter part spotAuf") + "\nframes 1\nhold h\nframes 1\nrelease\nframes 1");
		Assert.True (Scene.Shown ("Druecke -H- um die Ladung abzulegen!"));
		Assert.Equal (new Vector3 (5, 5, 5), s.Of<Transform> ("part").position);
		s.Run ("hold left shift h\nframes 1\nrelease\nset hook.Transform.position 6,6,6\nframes 1");
		Assert.Equal (physics ? new Vector3 (1, 0, 0) : new Vector3 (9, 0, 0), s.Of<Transform> ("part").position);
		var go = (System.Func<string, bool>)(n => StandIn.Find ("part." + n).active);
		// Each variant then shows its set-down children, such as the wood, its bolts, or the Auf
		// bolts rather than the Ab ones.
		switch (variant) {
		case "Kranteile_Wagen_Kette_Holz":
			Assert.True (go ("Holz"));
			Assert.False (go ("Ketten"));
			break;
		case "Kranteile_Wagen_Schrauben_1":
			Assert.True (go ("Schrauben"));
			break;
		case "Kranteile_Wagen_Schrauben_2":
			Assert.True (go ("Schrauben_Auf") && !go ("Schrauben_Ab"));
			break;
		case "Kranteile_Wagen_Neigen_Schrauben_4":
			Assert.True (go ("Schrauben_Auf_1") && go ("Schrauben_Auf_2") && !go ("Schrauben_Ab_1"));
			break;
		}
		// A physics part is kinematic while it sits on its spot; picked up again and released with
		// left shift h away from any spot, it falls under gravity.
		if (physics) {
			Assert.True (s.Of<Rigidbody> ("part").isKinematic);
			s.Run ("exit part spotAb\nenter part hook\nhold h\nframes 1\nrelease\nexit part hook\nframes 1");
			Assert.Equal (new Vector3 (6, 6, 6), s.Of<Transform> ("part").position);
			s.Run ("hold left shift h\nframes 2");
			Assert.False (s.Of<Rigidbody> ("part").isKinematic);
			Assert.True (s.Of<Rigidbody> ("part").useGravity);
		}
	}

	[Fact]
	public void CarriedPartsShowTheirChainsAndHideTheirBolts ()
	{
		// Three parts are picked up at once from a hook turned 90 degrees about y.
		var s = new Scene ("set Einsteigen.Fahrfunktionen_An 1\nadd hook\ntag hook KranHaken\nset hook.Transform.eulerAngles 0,90,0\n"
			+ "add holz Kranteile_Wagen_Kette_Holz\nadd bolts Kranteile_Wagen_Schrauben_1\nadd tilt Kranteile_Wagen_Neigen_Schrauben_4\n"
			+ "enter holz hook\nenter bolts hook\nenter tilt hook\nframes 1\nhold h\nframes 1\nrelease\nframes 1");
		// While carried, the chains show and the wood and every bolt child are hidden, and the
		// tilting part takes the hook's 90-degree yaw.
		Assert.True (StandIn.Find ("holz.Ketten").active);
		Assert.False (StandIn.Find ("holz.Holz").active);
		Assert.False (StandIn.Find ("bolts.Schrauben").active);
		Assert.False (StandIn.Find ("tilt.Schrauben_Ab_1").active || StandIn.Find ("tilt.Schrauben_Auf_1").active);
		Assert.Equal (90, s.Of<Transform> ("tilt").eulerAngles.y, 2);
		// 20 frames of left shift p tilt it to 355 about x, a quarter degree a frame, while the
		// yaw stays at 90.
		s.Run ("hold left shift p\nframes 20\nrelease\nframes 1");
		Assert.Equal (355, s.Of<Transform> ("tilt").eulerAngles.x, 2);
		Assert.Equal (90, s.Of<Transform> ("tilt").eulerAngles.y, 2);
	}
}
