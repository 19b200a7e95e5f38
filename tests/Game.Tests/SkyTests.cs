/*
 * Drives a sky script through the text-driven Scene and checks the chronosphere against asserted
 * values: how it advances the hour, fades the sun and night-sphere colours between hourly shifts,
 * turns the sun and switches weather. A last test checks rain texture scrolling. Each test builds
 * a fresh Scene, steps it with Run and reads values back through F and Of. Tests derive variants
 * of Sky with string Replace, so the replaced lines must stay word for word.
 */
using UnityEngine;
using Xunit;

public class SkyTests
{
	/// <summary>
	/// Sun shift 2 sets no colour, and the night-sphere shifts are listed out of hour order;
	/// hourStart 30 is expected back as 6, which is 30 minus 24.
	/// </summary>
	const string Sky = @"add sunlight Light
add sphere
add sky chronosphere
set sky.chronosphere.sun sunlight
set sky.chronosphere.nightSphere sphere
set sky.chronosphere.daySpeed 2
set sky.chronosphere.hourStart 30
set sky.chronosphere.sunShifts 3
set sky.chronosphere.sunShifts.0.startHour 7
set sky.chronosphere.sunShifts.0.color 1,1,0
set sky.chronosphere.sunShifts.1.startHour 5
set sky.chronosphere.sunShifts.1.color 1,0.5,0
set sky.chronosphere.sunShifts.2.startHour 20
set sky.chronosphere.nightSphereShifts 2
set sky.chronosphere.nightSphereShifts.0.startHour 7
set sky.chronosphere.nightSphereShifts.0.color 0,0,0
set sky.chronosphere.nightSphereShifts.1.startHour 0
set sky.chronosphere.nightSphereShifts.1.color 0,0,1
set sky.chronosphere.moonShifts 1
set sky.chronosphere.cloudShifts 1
set sky.chronosphere.forecasts 1";

	/// <summary>
	/// Rotates the forward axis by the object's rotation, so facings are compared as directions
	/// rather than as Euler angles that wrap at 360.
	/// </summary>
	static Vector3 Facing (Scene s, string name) => s.Of<Transform> (name).rotation * Vector3.forward;

	[Fact]
	public void DayRunsHourByHourAndShiftsFadeTheirSubjects ()
	{
		var s = new Scene (Sky + "\nframes 3");
		// At hour 6 the shifts in force are sun shift 1 (hour 5) and night-sphere shift 1 (hour
		// 0), hence orange and blue.
		Assert.Equal (6, s.F ("sky.chronosphere.hourTrack"));
		Assert.Equal (6, s.F ("sky.chronosphere.hourStart"));
		Assert.Equal (new Color (1, 0.5f, 0).ToString (), s.Of<Light> ("sunlight").color.ToString ());
		Assert.Equal (new Color (0, 0, 1).ToString (), s.Of<Renderer> ("sphere").material.color.ToString ());
		// Start sets the sun to 270 + 15 per hour = 360 degrees; it turns 0.06 degrees a frame.
		Scene.Near (Quaternion.Euler (360 + 0.18f, 0, 0) * Vector3.forward, Facing (s, "sunlight"));
		// 3 plus 247 frames still read hour 6 and the 251st reads 7, so with daySpeed 2 an hour
		// lasts 250 frames.
		s.Run ("frames 247");
		Assert.Equal (6, s.F ("sky.chronosphere.hourTrack"));
		s.Run ("frames 1");
		Assert.Equal (7, s.F ("sky.chronosphere.hourTrack"));
		s.Run ("frames 125");
		// 125 frames into the fade toward sun shift 0, green sits midway between 0.5 and 1.
		Assert.Equal (0.75f, s.Of<Light> ("sunlight").color.g, 2);
		Assert.Equal (5f / 6, s.Of<Renderer> ("sphere").material.color.b, 2);
		s.Run ("frames 125");
		Assert.Equal (1, s.Of<Light> ("sunlight").color.g, 4);
		Scene.Near (Facing (s, "sphere"), Facing (s, "sunlight"));
		// 3 + 247 + 1 + 125 + 125 is 501 frames at 0.06 degrees each, on top of the 360-degree
		// start.
		Scene.Near (Quaternion.Euler (360 + 501 * 0.06f, 0, 0) * Vector3.forward, Facing (s, "sunlight"), 0.01f);
		s.Run ("frames 5500");
		// 6001 frames is one 6000-frame day (24 × 250) plus one frame, and 0.06 × 6000 is a full
		// 360-degree turn, so the hour and night colour are back to their start.
		Scene.Near (Quaternion.Euler (360 + 6001 * 0.06f, 0, 0) * Vector3.forward, Facing (s, "sunlight"), 0.01f);
		Assert.Equal (6, s.F ("sky.chronosphere.hourTrack"));
		Assert.Equal (new Color (0, 0, 1).ToString (), s.Of<Renderer> ("sphere").material.color.ToString ());
	}

	[Fact]
	public void ASubjectWhoseShiftsAllComeLaterStartsOnTheDaysLastShift ()
	{
		// Both moon shifts begin after hour 6, and the moon is expected to take the colour of the
		// hour-9 shift, the day's latest.
		var s = new Scene (Sky.Replace ("moonShifts 1", "moonShifts 2\nset sky.chronosphere.moonShifts.0.startHour 9\nset sky.chronosphere.moonShifts.0.color 0,1,0\nset sky.chronosphere.moonShifts.1.startHour 7") + "\nframes 3");
		Assert.Equal (new Color (0, 1, 0).ToString (), s.Of<Renderer> ("sky.moon").material.color.ToString ());
	}

	[Fact]
	public void EveryForecastComesUpWithItsRainAndLightning ()
	{
		// A slow daySpeed and a second forecast with rain and lightning; the first forecast has
		// neither.
		var s = new Scene (Sky.Replace ("daySpeed 2", "daySpeed 0.04") + "\nset sky.chronosphere.forecasts 2\nset sky.chronosphere.forecasts.1.rain true\nset sky.chronosphere.forecasts.1.lightning true\nframes 1");
		bool rain = StandIn.Find ("sky.rainEffect").active;
		Assert.Equal (rain, StandIn.Find ("sky.lightning").active);
		Assert.Equal (rain ? 1 : 0, s.F ("sky.chronosphere.weather"));
		bool[] seen = new bool[2];
		// Steps 5 frames at a time, at most 2000 times, until both forecast indices have been
		// seen, checking each time that rain follows weather.
		for (int i = 0; i < 2000 && !(seen [0] && seen [1]); i++) {
			s.Run ("frames 5");
			// The cast indexes seen directly, so weather must stay 0 or 1 here.
			seen [(int)s.F ("sky.chronosphere.weather")] = true;
			Assert.Equal (s.F ("sky.chronosphere.weather") == 1, StandIn.Find ("sky.rainEffect").active);
		}
		Assert.True (seen [0] && seen [1]);
	}

	[Fact]
	public void RainScrollsBothTextures ()
	{
		var s = new Scene ("add rain RainScroller\nframes 250");
		var m = s.Of<Renderer> ("rain").material;
		Assert.Equal (0.5f, m.offsets ["_MainTex"].y, 4);
		Assert.Equal (0.5f, m.offsets ["_BumpMap"].y, 4);
		Assert.Equal (0, m.offsets ["_BumpMap"].x);
	}
}
