/*
 * Tests drawbar scripts coupling to and uncoupling from tagged hitches, and trailer scripts whose
 * lamps, beacon and brakes follow the towing vehicle. Coupling builds the shared setup: the
 * driving flag on, a drawbar, a hitch of mass 500 at 2,0,3 carrying the given tag that has entered
 * the drawbar's trigger, then one frame. Hitched reads the static Anhaengen field by reflection so
 * one theory covers several drawbar types. Because these flags are static, state from one scene is
 * read, and sometimes set, through the type itself.
 */
using UnityEngine;
using Xunit;

public class TrailerTests
{
	/// <summary>
	/// Finds the drawbar type by name in Deichsel's assembly; GetValue(null) works only for a
	/// static field, and the cast expects an int.
	/// </summary>
	static int Hitched (string drawbar) => (int)typeof(Deichsel).Assembly.GetType (drawbar).GetField ("Anhaengen").GetValue (null);

	static string Coupling (string drawbar, string tag) => $"set Einsteigen.Fahrfunktionen_An 1\nadd bar {drawbar}\nadd hitch\ntag hitch {tag}\nset hitch.Rigidbody.mass 500\nset hitch.Transform.position 2,0,3\nenter bar hitch\nframes 1";

	[Theory]
	[InlineData ("Deichsel", "Anhaengerkupplung")]
	[InlineData ("Deichsel_2", "Anhaengerkupplung_LKW")]
	[InlineData ("Deichsel_Wagen", "Anhaengerkupplung")]
	[InlineData ("Deichsel_Kasse", "Anhaengerkupplung_Kugel")]
	public void DrawbarHitchesAndUnhitches (string drawbar, string tag)
	{
		var s = new Scene (Coupling (drawbar, tag));
		Assert.True (Scene.Shown ("Druecke -C- um anzuhaengen!"));
		// A press is one frame held and one frame after release; coupling moves the bar onto the
		// hitch, adds 1 to the hitch mass and hinges the bar to the hitch body.
		s.Run ("hold c\nframes 1\nrelease\nframes 1");
		Assert.Equal (1, Hitched (drawbar));
		Assert.Equal (new Vector3 (2, 0, 3), s.Of<Transform> ("bar").position);
		Assert.Equal (501, s.Of<Rigidbody> ("hitch").mass);
		Assert.Same (s.Of<Rigidbody> ("hitch"), s.Of<HingeJoint> ("bar").connectedBody);
		Assert.Empty (StandIn.Drawn);
		// Holding shift+C alone leaves the trailer hitched; only after release does the joint fall
		// back to the bar's Leer body and the mass return to 500.
		s.Run ("hold left shift c\nframes 1");
		Assert.Equal (1, Hitched (drawbar));
		s.Run ("release\nframes 1");
		Assert.Equal (0, Hitched (drawbar));
		Assert.Same (s.Of<Rigidbody> ("bar.Leer"), s.Of<HingeJoint> ("bar").connectedBody);
		Assert.Equal (500, s.Of<Rigidbody> ("hitch").mass);
	}

	[Fact]
	public void TruckCouplingUnhitchesWithShiftVButNotUnderATrailerBehind ()
	{
		// After coupling to a truck hitch, Anhaengepunkt is given mass 501 as if a trailer hung
		// behind, and shift+C is expected to leave the bar hitched.
		var s = new Scene (Coupling ("Deichsel", "Anhaengerkupplung_LKW") + "\nhold c\nframes 1\nrelease\nset bar.Anhaengepunkt.Rigidbody.mass 501\nhold left shift c\nframes 1\nrelease\nframes 1");
		Assert.Equal (1, Deichsel.Anhaengen);
		s.Run ("hold left shift v\nframes 1\nrelease\nframes 1");
		Assert.Equal (0, Deichsel.Anhaengen);
		Assert.Equal (500, s.Of<Rigidbody> ("hitch").mass);
		Assert.Equal (503, s.Of<Rigidbody> ("bar.Anhaengepunkt").mass);
		// After shift+V the drawbar's Kupplung slot holds the Leer_2 collider.
		Assert.Same (s.Of<Collider> ("bar.Leer_2"), s.Get ("bar.Deichsel.Kupplung"));
		// Deichsel_Wagen on an ordinary hitch is expected to ignore shift+V and stay hitched.
		s = new Scene (Coupling ("Deichsel_Wagen", "Anhaengerkupplung") + "\nhold c\nframes 1\nrelease\nhold left shift v\nframes 1\nrelease\nframes 1");
		Assert.Equal (1, Deichsel_Wagen.Anhaengen);
	}

	[Fact]
	public void BoothDrawbarReportsThePosition ()
	{
		// The Kasse_Auf spot enters the bar's trigger, but the position flag only changes once a
		// frame runs.
		var s = new Scene (Coupling ("Deichsel_Kasse", "Anhaengerkupplung_Kugel") + "\nhold c\nframes 1\nrelease\nadd spot\ntag spot Kasse_Auf\nenter bar spot");
		Assert.Equal (0, Deichsel_Kasse.Kasse_Positioniert);
		s.Run ("frames 1");
		Assert.Equal (1, Deichsel_Kasse.Kasse_Positioniert);
		Assert.True (Scene.Shown ("Kasse positioniert!"));
		s.Run ("exit bar spot\nframes 1");
		Assert.Equal (0, Deichsel_Kasse.Kasse_Positioniert);
		Assert.Empty (StandIn.Drawn);
	}

	[Theory]
	[InlineData ("Funktionen_Wagen", "Deichsel_Wagen", "VVL")]
	[InlineData ("Funktionen_Kasse", "Deichsel_Kasse", "VL")]
	[InlineData ("Testwagen", "Deichsel", "VL")]
	[InlineData ("Testwagen_2", "Deichsel_2", "VL")]
	public void TrailerLampsAndBrakesFollowTheTowingVehicle (string trailer, string drawbar, string wheel)
	{
		// Only the Funktionen trailers are expected to hold a parking brake of 20 once unhitched;
		// the others release to 0.
		bool parks = trailer.StartsWith ("Funktionen");
		// Setting the drawbar's static Anhaengen to 1 marks the trailer as hitched without any
		// coupling step.
		var s = new Scene ($"add cam\nset cam.Transform.position 0,0,10\nadd wagon {trailer}\nset wagon.{trailer}.Kamera cam\nset {drawbar}.Anhaengen 1");
		// Each lamp object carries the tag Anhaengerkupplung_<lamp> and enters the trailer's
		// trigger; switching its collider to a trigger is what the trailer is expected to mirror.
		foreach (var lamp in new[] { "Blinker_L", "Blinker_R", "Bremse", "Licht", "Gelblicht" })
			s.Run ($"add {lamp}\ntag {lamp} Anhaengerkupplung_{lamp}\nenter wagon {lamp}");
		s.Run ("frames 2");
		string Mat (string part) => s.Of<Renderer> ("wagon." + part).material.name;
		Assert.Equal (new[] { "Gelb_Aus", "Rot_Aus", "Rot_Aus" }, new[] { Mat ("Blinker_L"), Mat ("Ruecklicht_1"), Mat ("Bremslicht") });
		Assert.Equal (0, s.Of<WheelCollider> ("wagon.WheelCollider_" + wheel).brakeTorque);
		Assert.Equal ("Bremse_Auf", s.Of<AudioSource> ("wagon.Audio_Bremse").clip.name);
		// Every lamp collider except Blinker_R becomes a trigger, so only the right indicator
		// stays off.
		s.Run ("set Blinker_L.Collider.isTrigger true\nset Licht.Collider.isTrigger true\nset Gelblicht.Collider.isTrigger true\nset Bremse.Collider.isTrigger true\nframes 2");
		Assert.Equal (new[] { "Gelb_An", "Gelb_Aus", "Weiss_An", "Rot_An", "Rot_An" }, new[] { Mat ("Blinker_L"), Mat ("Blinker_R"), Mat ("Licht_Weiss_1"), Mat ("Ruecklicht_1"), Mat ("Bremslicht") });
		Assert.True (s.Of<Collider> ("wagon.Blinker_L_Wagen").isTrigger && s.Of<Collider> ("wagon.Licht_Wagen").isTrigger && s.Of<Collider> ("wagon.Bremslicht_Wagen").isTrigger);
		Assert.False (s.Of<Collider> ("wagon.Blinker_R_Wagen").isTrigger);
		Assert.Equal (10, s.Of<WheelCollider> ("wagon.WheelCollider_" + wheel).brakeTorque);
		Assert.Equal ("Bremse_Zu", s.Of<AudioSource> ("wagon.Audio_Bremse").clip.name);
		Assert.True (s.Of<AudioSource> ("wagon.Audio_Bremse").isPlaying);
		Assert.True (StandIn.Find ("wagon.Gelblicht_1_Flare").active);
		Assert.Equal (0.5f, s.Of<LensFlare> ("wagon.Gelblicht_1_Flare").brightness, 4);
		Assert.NotEqual (0, s.Of<Transform> ("wagon.Gelblicht_1").eulerAngles.y);
		// After 60 more frames the brake sound is expected to have stopped.
		s.Run ("frames 60");
		Assert.False (s.Of<AudioSource> ("wagon.Audio_Bremse").isPlaying);
		// Clearing Anhaengen unhitches, and lamps, flare and trigger colliders are expected to
		// fall back to off.
		s.Run ($"set {drawbar}.Anhaengen 0\nframes 1");
		Assert.Equal (new[] { "Gelb_Aus", "Rot_Aus", "Rot_Aus" }, new[] { Mat ("Blinker_L"), Mat ("Ruecklicht_1"), Mat ("Bremslicht") });
		Assert.False (StandIn.Find ("wagon.Gelblicht_1_Flare").active);
		Assert.False (s.Of<Collider> ("wagon.Blinker_L_Wagen").isTrigger);
		Assert.Equal (parks ? 20 : 0, s.Of<WheelCollider> ("wagon.WheelCollider_" + wheel).brakeTorque);
		Assert.Equal ("Bremse_Auf", s.Of<AudioSource> ("wagon.Audio_Bremse").clip.name);
	}
}
