/*
 * Drives the desk's audio through scripted Scene runs and checks the AudioSource states and shown
 * status text that result. Each test starts from the Desk script, which leaves the desk switched
 * on, and appends key holds, releases and frame counts. The echo test shows a 0.4 s delay taking
 * 20 frames, so one frame is 1/50 s and a 1 s clip ends after 50 frames. That is why the waits of
 * 55 or 60 frames run just past one clip's end.
 */
using UnityEngine;
using Xunit;

public class AudioTests
{
	// The desk in use; every wired clip is 1 s long.
	const string Desk = "set Deichsel_Kasse.Kasse_Positioniert 1\nset Hydraulik_Steuerung_Wagen.Ausleger_U_Pos_2 4.4\nset Pult_Steuerung_Kasse.Pult_On 1\nadd desk Pult_Steuerung_Kasse Audio_Steuerung_Kasse AudioMicro";

	/// <summary>
	/// Looks up a source on a child of the desk object by name, so each call sees that source's
	/// state after the latest Run.
	/// </summary>
	static AudioSource Source (Scene s, string name) => s.Of<AudioSource> ("desk." + name);

	/// <summary>
	/// A tap: the keys are held for one frame, then released, and one more frame lets the release
	/// take effect before the next step.
	/// </summary>
	static string Key (string keys) => "hold " + keys + "\nframes 1\nrelease\nframes 1";

	[Fact]
	public void MusicPlaysFollowsOnSkipsPausesAndStops ()
	{
		var s = new Scene (Desk + "\n" + Key ("left shift f2"));
		Assert.Equal ("Musik_1", Source (s, "Lichtkorb_L_Musik").clip.name);
		Assert.True (Source (s, "Lichtkorb_L_Musik").isPlaying && Source (s, "Lichtkorb_R_Musik").isPlaying);
		Assert.True (Scene.Shown ("Musistatus: Play") && Scene.Shown ("Musiktitel:1"));
		// 55 frames pass the clip's end at 50 frames, so the player has moved on to Musik_2 by
		// itself.
		s.Run ("frames 55");
		Assert.Equal ("Musik_2", Source (s, "Lichtkorb_R_Musik").clip.name);
		Assert.True (Source (s, "Lichtkorb_R_Musik").isPlaying);
		// A ten-frame hold of left shift f1 steps back only one title, from Musik_2 to Musik_1, so
		// a held key counts as a single press.
		s.Run ("hold left shift f1\nframes 10\nrelease\nframes 1");
		Assert.Equal ("Musik_1", Source (s, "Lichtkorb_L_Musik").clip.name);
		// Stepping back from title 1 wraps round to Musik_10, and when that clip ends the next
		// title wraps forward to Musik_1.
		s.Run (Key ("left shift f1"));
		Assert.Equal ("Musik_10", Source (s, "Lichtkorb_L_Musik").clip.name);
		s.Run ("frames 55");
		Assert.Equal ("Musik_1", Source (s, "Lichtkorb_L_Musik").clip.name);
		// After the pause, 100 frames run well past the clip's length and the title must not
		// change, so a paused clip does not advance.
		s.Run (Key ("left shift f4") + "\nframes 100");
		Assert.True (Scene.Shown ("Musistatus: Pause"));
		Assert.False (Source (s, "Lichtkorb_L_Musik").isPlaying);
		Assert.Equal ("Musik_1", Source (s, "Lichtkorb_L_Musik").clip.name);
		s.Run (Key ("left shift f2"));
		Assert.True (Source (s, "Lichtkorb_L_Musik").isPlaying);
		s.Run (Key ("left shift f5"));
		Assert.Equal ("Musik_2", Source (s, "Lichtkorb_R_Musik").clip.name);
		s.Run (Key ("left shift f3"));
		Assert.True (Scene.Shown ("Musistatus: Stop"));
		Assert.False (Source (s, "Lichtkorb_R_Musik").isPlaying);
		// After Stop, f5 still moves the shown title on to 3 but leaves the sources silent with
		// Musik_2 loaded, even after 60 frames.
		s.Run (Key ("left shift f5") + "\nframes 60");
		Assert.True (Scene.Shown ("Musiktitel:3"));
		Assert.False (Source (s, "Lichtkorb_R_Musik").isPlaying);
		Assert.Equal ("Musik_2", Source (s, "Lichtkorb_R_Musik").clip.name);
	}

	[Fact]
	public void VolumeStepsOncePerPressAndJinglesPlayLouder ()
	{
		// A ten-frame hold of left shift f7 raises the music volume by a single 0.1 step, from 0.5
		// to 0.6, and jingles and signal sit 0.2 higher at 0.8.
		var s = new Scene (Desk + "\nhold left shift f7\nframes 10\nrelease\nframes 1");
		Assert.Equal (0.6f, Audio_Steuerung_Kasse.Volume_Sounds, 4);
		Assert.Equal (0.6f, Source (s, "Lichtkorb_L_Musik").volume, 4);
		Assert.Equal (0.8f, Source (s, "Lichtkorb_R_Jingles").volume, 4);
		Assert.Equal (0.8f, Source (s, "Lichtkorb_L_Signal").volume, 4);
		Assert.True (Scene.Shown ("Musikvolume:60"));
		// Eight more taps would reach 1.4, but the volume stops at 1; five f6 taps then take it
		// down 0.1 each to 0.5.
		for (int i = 0; i < 8; i++)
			s.Run (Key ("left shift f7"));
		Assert.Equal (1, Audio_Steuerung_Kasse.Volume_Sounds, 1);
		for (int i = 0; i < 5; i++)
			s.Run (Key ("left shift f6"));
		Assert.Equal (0.5f, Audio_Steuerung_Kasse.Volume_Sounds, 4);
		Assert.Equal (0.5f, Source (s, "Lichtkorb_R_Musik").volume, 4);
	}

	[Fact]
	public void JinglesPlayAndDuckTheMusic ()
	{
		// Without shift, f7 starts jingle 7, and one frame later the music is ducked to 0.1 while
		// the jingle plays.
		var s = new Scene (Desk + "\n" + Key ("f7"));
		Assert.Equal ("Jingle_7", Source (s, "Lichtkorb_L_Jingles").clip.name);
		Assert.True (Source (s, "Lichtkorb_R_Jingles").isPlaying);
		s.Run ("frames 1");
		Assert.Equal (0.1f, Source (s, "Lichtkorb_L_Musik").volume, 4);
		s.Run (Key ("f12") + "\nframes 1");
		Assert.Equal ("Jingle_12", Source (s, "Lichtkorb_R_Jingles").clip.name);
		// 50 frames let the 1 s jingle end, after which the music is back at 0.5.
		s.Run ("frames 50");
		Assert.False (Source (s, "Lichtkorb_L_Jingles").isPlaying);
		Assert.Equal (0.5f, Source (s, "Lichtkorb_L_Musik").volume, 4);
		// The jingle has ended 55 frames after the hold began, so holding f3 for 30 frames does
		// not keep restarting it.
		s.Run ("hold f3\nframes 30\nrelease\nframes 25");
		Assert.False (Source (s, "Lichtkorb_R_Jingles").isPlaying);
		// Holding return for the microphone ducks the music to 0.1, just as a jingle does.
		s.Run ("hold return\nframes 2");
		Assert.Equal (0.1f, Source (s, "Lichtkorb_R_Musik").volume, 4);
	}

	[Fact]
	public void SignalRepeatsWhileHeldByKeyOrButton ()
	{
		// p gives the signal by key and Button_Signal gives it by mouse; the two sides play at
		// different pitches.
		var s = new Scene (Desk + "\nadd bs Button_Signal\nhold p\nframes 2");
		Assert.True (Source (s, "Lichtkorb_L_Signal").isPlaying && Source (s, "Lichtkorb_R_Signal").isPlaying);
		Assert.Equal (1.3f, Source (s, "Lichtkorb_L_Signal").pitch);
		Assert.Equal (1.2f, Source (s, "Lichtkorb_R_Signal").pitch);
		// 52 frames outlast the 1 s clip, so a signal still playing shows that it restarts while
		// held.
		s.Run ("frames 52");
		Assert.True (Source (s, "Lichtkorb_L_Signal").isPlaying);
		s.Run ("release\nframes 2");
		Assert.False (Source (s, "Lichtkorb_L_Signal").isPlaying || Source (s, "Lichtkorb_R_Signal").isPlaying);
		// Mouse down sinks the button's Knopf by 0.003 and starts the signal, and mouse up stops
		// it.
		s.Run ("mouse bs OnMouseDown\nframes 1");
		Assert.Equal (-0.003f, s.Of<Transform> ("bs.Knopf").localPosition.y, 5);
		Assert.True (Source (s, "Lichtkorb_R_Signal").isPlaying);
		s.Run ("frames 52");
		Assert.True (Source (s, "Lichtkorb_R_Signal").isPlaying);
		s.Run ("mouse bs OnMouseUp\nframes 2");
		Assert.False (Source (s, "Lichtkorb_R_Signal").isPlaying);
	}

	[Fact]
	public void MicrophoneRecordsWhileReturnIsHeld ()
	{
		// Sound_Quelle is placed and turned so that the pan of Micro_1 can be checked at a heading
		// of 300 and then 150 degrees.
		var s = new Scene (Desk + "\nset desk.Sound_Quelle.Transform.position 15,0,0\nset desk.Sound_Quelle.Transform.eulerAngles 0,300,0\nhold return\nframes 1");
		Assert.True (Microphone.IsRecording ("Built-in Microphone"));
		Assert.Equal ("Built-in Microphone", Source (s, "Micro_1").clip.name);
		Assert.Equal (999, Source (s, "Micro_1").clip.length);
		Assert.True (Source (s, "Micro_1").isPlaying);
		Assert.Equal (0.3f, Source (s, "Micro_1").volume, 4);
		Assert.Equal (-60f / 90, Source (s, "Micro_1").pan, 3);
		s.Run ("set desk.Sound_Quelle.Transform.eulerAngles 0,150,0\nframes 1");
		Assert.Equal (30f / 90, Source (s, "Micro_1").pan, 3);
		var live = Source (s, "Micro_1").clip;
		// Backspace while return is held puts a new clip on Micro_1 that keeps playing; releasing
		// the keys ends both the recording and the playback.
		s.Run ("hold backspace\nframes 1");
		Assert.NotSame (live, Source (s, "Micro_1").clip);
		Assert.True (Source (s, "Micro_1").isPlaying);
		s.Run ("release\nframes 1");
		Assert.False (Microphone.IsRecording ("Built-in Microphone"));
		Assert.False (Source (s, "Micro_1").isPlaying);
	}

	[Fact]
	public void EchoFollowsOneDelayAfterAnother ()
	{
		// From the 0.5 s delay a fresh desk shows, one f9 tap and two f8 taps leave 0.4 s, which
		// is 20 frames.
		var s = new Scene (Desk + "\n" + Key ("left shift f9") + "\n" + Key ("left shift f8") + "\n" + Key ("left shift f8") + "\nframes 1");
		Assert.True (Scene.Shown ("Verzoegerung Echo:0.4Sekunden"));
		// Backspace starts the echo chain: Micro_1 plays at once, Micro_2 one delay later, and
		// each further source one delay after the one before, so Micro_5 is playing after 80
		// frames, four delays of 20.
		s.Run ("hold backspace\nframes 1");
		Assert.True (Source (s, "Micro_1").isPlaying);
		Assert.False (Source (s, "Micro_2").isPlaying);
		Assert.Equal (0.02f, Source (s, "Micro_3").volume, 4);
		s.Run ("frames 20");
		Assert.True (Source (s, "Micro_2").isPlaying);
		Assert.False (Source (s, "Micro_3").isPlaying);
		s.Run ("frames 60");
		Assert.True (Source (s, "Micro_5").isPlaying);
		s.Run ("release\nframes 1");
		Assert.False (Source (s, "Micro_1").isPlaying || Source (s, "Micro_2").isPlaying || Source (s, "Micro_5").isPlaying);
		Assert.False (Microphone.IsRecording ("Built-in Microphone"));
	}

	[Fact]
	public void WithTheDeskOffAudioKeysDoNothing ()
	{
		// The desk is switched off after the Desk script, so every music, volume, signal, jingle
		// and microphone key is held and none may change state; 0.5 is the starting volume.
		var s = new Scene (Desk + "\nset Pult_Steuerung_Kasse.Pult_On 0\nhold left shift f2 f7 p return\nframes 2\nrelease\nhold f1 backspace\nframes 2");
		Assert.Equal (0, Audio_Steuerung_Kasse.Musik_Play);
		Assert.Equal (0.5f, Audio_Steuerung_Kasse.Volume_Sounds);
		Assert.False (Source (s, "Lichtkorb_L_Signal").isPlaying || Source (s, "Lichtkorb_L_Jingles").isPlaying);
		Assert.False (Microphone.IsRecording ("Built-in Microphone"));
		Assert.False (Source (s, "Micro_1").isPlaying);
	}
}
