/*
 * Drives two mirrored sets of speakers, left and right, each with a music source, a jingle source
 * and a signal source, all from one FixedUpdate. The static fields Musik_Titel, Musik_Play,
 * Signal_Play and Volume_Sounds hold the shared state. Musik_Play is a small state machine: 1
 * loads a clip, 2 starts it, 3 waits for the end, 4 stops, 5 pauses and 0 is idle. The playback
 * blocks run before the keyboard is read, and the keyboard is read only while
 * Pult_Steuerung_Kasse.Pult_On is 1, so a key press takes effect on the next fixed step.
 */
using UnityEngine;

public class Audio_Steuerung_Kasse : MonoBehaviour {
	
	public static int Musik_Titel = 1;
	/// <summary>
	/// Music state: 0 leaves the music sources untouched, and Shift+F2 sets 1 to start playback.
	/// </summary>
	public static int Musik_Play;
	/// <summary>
	/// Signal request: 1 asks for the signal and 0 asks for a stop. 2 is the settled value after
	/// either request has been handled.
	/// </summary>
	public static int Signal_Play;
	/// <summary>
	/// Master level for every source. Music uses it directly, or a fifth of it while ducked.
	/// Jingles and the signal play 0.2 above it, e.g. 0.5 gives 0.7.
	/// </summary>
	public static float Volume_Sounds = 0.5f;
	/// <summary>
	/// Edge latches for F1..F12, with Shift (F1..F7) or for the jingles: set on the first frame the
	/// key is seen, cleared only when the F key is released, so a held key fires once.
	/// </summary>
	public int Musik_Schaltung_1;
	public int Musik_Schaltung_2;
	public int Musik_Schaltung_3;
	public int Musik_Schaltung_4;
	public int Musik_Schaltung_5;
	public int Musik_Schaltung_6;
	public int Musik_Schaltung_7;
	public int Musik_Schaltung_8;
	public int Musik_Schaltung_9;
	public int Musik_Schaltung_10;
	public int Musik_Schaltung_11;
	public int Musik_Schaltung_12;
	public AudioSource Lichtkorb_L_Musik;
	public AudioSource Lichtkorb_L_Jingles;
	public AudioSource Lichtkorb_L_Signal;
	public AudioSource Lichtkorb_R_Musik;
	public AudioSource Lichtkorb_R_Jingles;
	public AudioSource Lichtkorb_R_Signal;
	public AudioClip Musik_1;
	public AudioClip Musik_2;
	public AudioClip Musik_3;
	public AudioClip Musik_4;
	public AudioClip Musik_5;
	public AudioClip Musik_6;
	public AudioClip Musik_7;
	public AudioClip Musik_8;
	public AudioClip Musik_9;
	public AudioClip Musik_10;
	public AudioClip Jingle_1;
	public AudioClip Jingle_2;
	public AudioClip Jingle_3;
	public AudioClip Jingle_4;
	public AudioClip Jingle_5;
	public AudioClip Jingle_6;
	public AudioClip Jingle_7;
	public AudioClip Jingle_8;
	public AudioClip Jingle_9;
	public AudioClip Jingle_10;
	public AudioClip Jingle_11;
	public AudioClip Jingle_12;
		
	void FixedUpdate () {
		Lichtkorb_L_Jingles.volume = Volume_Sounds + 0.2f;
		Lichtkorb_L_Signal.volume = Volume_Sounds + 0.2f;
		Lichtkorb_R_Jingles.volume = Volume_Sounds + 0.2f;
		Lichtkorb_R_Signal.volume = Volume_Sounds + 0.2f;
		
		// States 1, 2 and 3 chain within one step: loading sets 2, the next block plays at once
		// and moves to 3.
		if (Musik_Play == 1){
			//Musikwahl
				if (Musik_Titel == 1){
					Lichtkorb_L_Musik.clip = Musik_1;
					Lichtkorb_R_Musik.clip = Musik_1;}
				if (Musik_Titel == 2){
					Lichtkorb_L_Musik.clip = Musik_2;
					Lichtkorb_R_Musik.clip = Musik_2;}
				if (Musik_Titel == 3){
					Lichtkorb_L_Musik.clip = Musik_3;
					Lichtkorb_R_Musik.clip = Musik_3;}
				if (Musik_Titel == 4){
					Lichtkorb_L_Musik.clip = Musik_4;
					Lichtkorb_R_Musik.clip = Musik_4;}
				if (Musik_Titel == 5){
					Lichtkorb_L_Musik.clip = Musik_5;
					Lichtkorb_R_Musik.clip = Musik_5;}
				if (Musik_Titel == 6){
					Lichtkorb_L_Musik.clip = Musik_6;
					Lichtkorb_R_Musik.clip = Musik_6;}
				if (Musik_Titel == 7){
					Lichtkorb_L_Musik.clip = Musik_7;
					Lichtkorb_R_Musik.clip = Musik_7;}
				if (Musik_Titel == 8){
					Lichtkorb_L_Musik.clip = Musik_8;
					Lichtkorb_R_Musik.clip = Musik_8;}
				if (Musik_Titel == 9){
					Lichtkorb_L_Musik.clip = Musik_9;
					Lichtkorb_R_Musik.clip = Musik_9;}
				if (Musik_Titel == 10){
					Lichtkorb_L_Musik.clip = Musik_10;
					Lichtkorb_R_Musik.clip = Musik_10;}
			Musik_Play = 2;
		}
		
		if (Musik_Play == 2){
			Lichtkorb_L_Musik.Play();
			Lichtkorb_R_Musik.Play();
			Musik_Play = 3;
		}
		
		// This is reached only when both music sources have stopped on their own. The next title
		// is then queued, e.g. title 10 ends, becomes 11 and wraps to 1, and state 1 loads it on
		// the next step.
		if ((Musik_Play == 3) && !(Lichtkorb_L_Musik.isPlaying) && !(Lichtkorb_R_Musik.isPlaying)){
			Musik_Titel += 1;
			if (Musik_Titel > 10){Musik_Titel = 1;}
			Musik_Play = 1;
		}	
	
		if (Musik_Play == 4){
			Lichtkorb_L_Musik.Stop();
			Lichtkorb_R_Musik.Stop();
			Musik_Play = 0;
		}
		
		// Pause stays at 5 and is repeated every step. Shift+F3 leaves it through state 4.
		// Shift+F1, F2 or F5 leave it through state 1, which reassigns the clip and calls Play
		// again in state 2.
		if (Musik_Play == 5){
			Lichtkorb_L_Musik.Pause();
			Lichtkorb_R_Musik.Pause();	
		}
		
		// Ducking: music drops to a fifth of Volume_Sounds, e.g. 0.5 becomes 0.1, while any jingle
		// or signal source is playing or either AudioMicro flag equals 2.
		if 	(Lichtkorb_L_Jingles.isPlaying || Lichtkorb_R_Jingles.isPlaying || Lichtkorb_L_Signal.isPlaying || Lichtkorb_R_Signal.isPlaying || AudioMicro.Micro_On_Off == 2 || AudioMicro.Echo_On_Off == 2){
			Lichtkorb_L_Musik.volume = Volume_Sounds / 5;
			Lichtkorb_R_Musik.volume = Volume_Sounds / 5;}
		else{
			Lichtkorb_L_Musik.volume = Volume_Sounds;
			Lichtkorb_R_Musik.volume = Volume_Sounds;}
		
		// Starting waits until both signal sources are silent, so holding P restarts the clip each
		// time it ends rather than every step. The pitch is set right after Play, and the two
		// sides differ.
		if ((Signal_Play == 1) && !(Lichtkorb_L_Signal.isPlaying) && !(Lichtkorb_R_Signal.isPlaying)){
			Lichtkorb_L_Signal.Play();
			Lichtkorb_R_Signal.Play();
			Lichtkorb_L_Signal.pitch = 1.3f;
			Lichtkorb_R_Signal.pitch = 1.2f;
			Signal_Play = 2;
		}
		
		// 0 stops both sources once and settles at 2, so Stop is not called again on every step
		// after release.
		if (Signal_Play == 0){
			Lichtkorb_L_Signal.Stop();
			Lichtkorb_R_Signal.Stop();
			Signal_Play = 2;
		}
		
				
		if (Pult_Steuerung_Kasse.Pult_On == 1){
			//Signal
				if (Input.GetKey(KeyCode.P) || Button_Signal.Knopf_Active == 1){
					Signal_Play = 1;}
				else{
					if (Button_Signal.Knopf_Active == 0){
						Signal_Play = 0;}}
		
			//Musikwahl
				if ((Input.GetKey(KeyCode.F1)) && (Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_1 == 0)){
					Musik_Titel = Musik_Titel - 1;
					if (Musik_Titel < 1){Musik_Titel = 10;}
					if (Musik_Play != 0){Musik_Play = 1;}
					Musik_Schaltung_1 = 1;
				}
		
				// A latch is cleared only on release, and these checks come before the jingle
				// checks. So an F key already latched by its Shift action cannot also fire its
				// jingle while it stays held.
				if ((Input.GetKey(KeyCode.F1)) == false){
					Musik_Schaltung_1 = 0;}
				
				if ((Input.GetKey(KeyCode.F2)) && (Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_2 == 0)){
					Musik_Play = 1;
					Musik_Schaltung_2 = 1;
				}
		
				if ((Input.GetKey(KeyCode.F2)) == false){
					Musik_Schaltung_2 = 0;}
		
				if ((Input.GetKey(KeyCode.F3)) && (Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_3 == 0)){
					Musik_Play = 4;
					Musik_Schaltung_3 = 1;
				}
		
				if ((Input.GetKey(KeyCode.F3)) == false){
					Musik_Schaltung_3 = 0;}
		
				if ((Input.GetKey(KeyCode.F4)) && (Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_4 == 0)){
					Musik_Play = 5;
					Musik_Schaltung_4 = 1;
				}
		
				if ((Input.GetKey(KeyCode.F4)) == false){
					Musik_Schaltung_4 = 0;}
		
				// Shift+F5 advances one title with the same wrap and restart rule as Shift+F1,
				// e.g. 10 becomes 1.
				if ((Input.GetKey(KeyCode.F5)) && (Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_5 == 0)){
					Musik_Titel = Musik_Titel + 1;
					if (Musik_Titel > 10){Musik_Titel = 1;}
					if (Musik_Play != 0){Musik_Play = 1;}
					Musik_Schaltung_5 = 1;
				}
		
				if ((Input.GetKey(KeyCode.F5)) == false){
					Musik_Schaltung_5 = 0;}
		
			//Lautstärke
				if ((Input.GetKey(KeyCode.F6)) && (Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_6 == 0)){
					// Volume moves one 0.1 step per press. It is lowered only while above 0.1 and
					// raised only while below 1, so it stays near 0.1..1, with float rounding at
					// the ends.
					if (Volume_Sounds > 0.1){Volume_Sounds = Volume_Sounds - 0.1f;}
					Musik_Schaltung_6 = 1;
				}
		
				if ((Input.GetKey(KeyCode.F6)) == false){
					Musik_Schaltung_6 = 0;}
				
				if ((Input.GetKey(KeyCode.F7)) && (Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_7 == 0)){
					if (Volume_Sounds < 1){Volume_Sounds = Volume_Sounds + 0.1f;}
					Musik_Schaltung_7 = 1;
				}
		
				if ((Input.GetKey(KeyCode.F7)) == false){
					Musik_Schaltung_7 = 0;}
				// F8 to F12 have no Shift action, so their latches are set only by the jingle
				// checks below and cleared here.
				if ((Input.GetKey(KeyCode.F8)) == false){
					Musik_Schaltung_8 = 0;}
				if ((Input.GetKey(KeyCode.F9)) == false){
					Musik_Schaltung_9 = 0;}
				if ((Input.GetKey(KeyCode.F10)) == false){
					Musik_Schaltung_10 = 0;}
				if ((Input.GetKey(KeyCode.F11)) == false){
					Musik_Schaltung_11 = 0;}
				if ((Input.GetKey(KeyCode.F12)) == false){
					Musik_Schaltung_12 = 0;}

			//Klingeln
				if (Input.GetKey(KeyCode.F1) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_1 == 0)){
					Musik_Schaltung_1 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_1;
					Lichtkorb_R_Jingles.clip = Jingle_1;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F2) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_2 == 0)){
					Musik_Schaltung_2 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_2;
					Lichtkorb_R_Jingles.clip = Jingle_2;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}		
		
				if (Input.GetKey(KeyCode.F3) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_3 == 0)){
					Musik_Schaltung_3 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_3;
					Lichtkorb_R_Jingles.clip = Jingle_3;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F4) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_4 == 0)){
					Musik_Schaltung_4 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_4;
					Lichtkorb_R_Jingles.clip = Jingle_4;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F5) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_5 == 0)){
					Musik_Schaltung_5 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_5;
					Lichtkorb_R_Jingles.clip = Jingle_5;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F6) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_6 == 0)){
					Musik_Schaltung_6 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_6;
					Lichtkorb_R_Jingles.clip = Jingle_6;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F7) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_7 == 0)){
					Musik_Schaltung_7 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_7;
					Lichtkorb_R_Jingles.clip = Jingle_7;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F8) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_8 == 0)){
					Musik_Schaltung_8 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_8;
					Lichtkorb_R_Jingles.clip = Jingle_8;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F9) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_9 == 0)){
					Musik_Schaltung_9 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_9;
					Lichtkorb_R_Jingles.clip = Jingle_9;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F10) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_10 == 0)){
					Musik_Schaltung_10 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_10;
					Lichtkorb_R_Jingles.clip = Jingle_10;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F11) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_11 == 0)){
					Musik_Schaltung_11 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_11;
					Lichtkorb_R_Jingles.clip = Jingle_11;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}
		
				if (Input.GetKey(KeyCode.F12) && !(Input.GetKey(KeyCode.LeftShift)) && (Musik_Schaltung_12 == 0)){
					Musik_Schaltung_12 = 1;
					Lichtkorb_L_Jingles.clip = Jingle_12;
					Lichtkorb_R_Jingles.clip = Jingle_12;
					Lichtkorb_L_Jingles.Stop();
					Lichtkorb_R_Jingles.Stop();
					Lichtkorb_L_Jingles.Play();
					Lichtkorb_R_Jingles.Play();}			
			
		}
		
	}
	
}
