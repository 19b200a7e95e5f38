/*
 * Feeds the built-in microphone into five AudioSources while Pult_Steuerung_Kasse.Pult_On is 1.
 * Holding Return plays the live recording on Micro_1, and holding Backspace adds echoes on Micro_2
 * to Micro_5 from the same clip. Micro_On_Off and Echo_On_Off step through 0 (off), 1 (requested)
 * and 2 (running), so a held key starts things once and releasing it ends them. Each step also
 * sets volume from distance and pan from Sound_Quelle's yaw.
 */
using UnityEngine;
using System.Collections;

public class AudioMicro : MonoBehaviour
{
		public AudioClip New_Clip;
		public AudioSource Micro_1;
		public AudioSource Micro_2;
		public AudioSource Micro_3;
		public AudioSource Micro_4;
		public AudioSource Micro_5;
		public static int Micro_On_Off = 1;
		public static int Echo_On_Off;
		public static float Verzoegerung_Echo = .5f;
		public int Echo_Schaltung;
		public int Echo_Schaltung_2;
	
		public Transform Kamera;
		public Transform Sound_Quelle;
		public float Kamera_Rotation;
		public float Gesammt_Rotation;
		public float Sound_Rotation;
		public float Distanz;
	
		void Start ()
		{
			
		}

	
		void FixedUpdate ()
		{
				//Pult
				if (Pult_Steuerung_Kasse.Pult_On == 1) {
						// The == 0 test lets a held key request only once. The state then sits at
						// 2 until the key is released.
						if (Input.GetKey ("return") && Micro_On_Off == 0) {
								Micro_On_Off = 1;
						}
						if (!Input.GetKey ("return")) {
								Micro_On_Off = 0;
						}
						if (Input.GetKey ("backspace") && Echo_On_Off == 0) {
								Echo_On_Off = 1;
						}
						if (!Input.GetKey ("backspace")) {
								Echo_On_Off = 0;
						}
						// Shift+F9 adds 0.1 s only while the delay is below 2. Echo_Schaltung
						// latches until F9 is released, so one press is one step. F8 below mirrors
						// this downward, stopping at 0.1.
						if (Input.GetKey ("f9") && Verzoegerung_Echo < 2f && Input.GetKey ("left shift") && Echo_Schaltung == 0) {
								Verzoegerung_Echo += .1f;
								Echo_Schaltung = 1;
						}
						if (!Input.GetKey ("f9")) {
								Echo_Schaltung = 0;
						}
						if (Input.GetKey ("f8") && Verzoegerung_Echo > .1f && Input.GetKey ("left shift") && Echo_Schaltung_2 == 0) {
								Verzoegerung_Echo -= .1f;
								Echo_Schaltung_2 = 1;
						}
						if (!Input.GetKey ("f8")) {
								Echo_Schaltung_2 = 0;
						}
				} else {
						Micro_On_Off = 0;
						Echo_On_Off = 0;
				}
		
				if (Micro_On_Off == 1) {
						if (Echo_On_Off == 0) {
								New_Clip = Microphone.Start ("Built-in Microphone", true, 999, 44100);
								Micro_1.clip = New_Clip;
								Micro_1.Play ();
						}
						Micro_On_Off = 2;
				}
				if (Echo_On_Off == 1 && Micro_On_Off == 0) {
						New_Clip = Microphone.Start ("Built-in Microphone", true, 999, 44100);
						StartCoroutine ("Echo");
						Echo_On_Off = 2;
				}
		
				// Echo on a live mic restarts the recording, so Micro_1 and the echoes start at the
				// live voice and not at a clip start that lies seconds behind.
				if (Micro_On_Off == 2 && Echo_On_Off == 1) {	
						Microphone.End ("Built-in Microphone");
						New_Clip = Microphone.Start ("Built-in Microphone", true, 999, 44100);
						StartCoroutine ("Echo");
						Echo_On_Off = 2;
				}
		
				if (Micro_On_Off == 0 && Echo_On_Off == 0) {
						Microphone.End ("Built-in Microphone");
						Micro_1.Stop ();
				}
		
		
				// This runs each step while echo is off, so releasing Backspace cancels pending
				// echo starts and silences Micro_2 to Micro_5. Micro_1 is left to the live-mic
				// blocks above.
				if (Echo_On_Off == 0) {
						StopCoroutine ("Echo");
						Micro_2.Stop ();
						Micro_3.Stop ();
						Micro_4.Stop ();
						Micro_5.Stop ();
				}
		
				
				
				//Micro-Settings
				Distanz = Vector3.Distance (Kamera.position, Sound_Quelle.position);
		
				// The steps below fold the 0..360 yaw into -90..90 so that front and back mirror
				// each other. For example, y 30 gives -30, y 300 gives 60, and y 150 gives -150,
				// folded to -30. At exactly 180, Gesammt_Rotation keeps its previous value.
				Kamera_Rotation = Mathf.Abs (Sound_Quelle.localEulerAngles.y);

				if (Kamera_Rotation < 180) {
						Gesammt_Rotation = -Kamera_Rotation;
				}
		
				if (Kamera_Rotation > 180) {
						Gesammt_Rotation = -Kamera_Rotation + 360;
				}
		
				if (Gesammt_Rotation > 90) {
						Sound_Rotation = 180 - Gesammt_Rotation;
				}
		
				if (Gesammt_Rotation < -90) {
						Sound_Rotation = -180 - Gesammt_Rotation;
				}
		
				if (Gesammt_Rotation >= -90 && Gesammt_Rotation <= 90) {
						Sound_Rotation = Gesammt_Rotation;
				}
		
		
		
		
				// Volume drops by 1 per 75 units of distance. Volume_Sounds 1 at 30 units gives
				// 0.6, then 0.12 and 0.024 for the first echoes.
				Micro_1.volume = Audio_Steuerung_Kasse.Volume_Sounds - (Distanz / 75f);
				Micro_2.volume = Micro_1.volume / 5f;
				Micro_3.volume = Micro_2.volume / 5f;
				Micro_4.volume = Micro_3.volume / 5f;
				Micro_5.volume = Micro_4.volume / 5f;
		
		
				// Pan maps the folded angle to -1..1, so Sound_Rotation -30 gives about 0.33.
				Micro_1.pan = -Sound_Rotation / 90f;
				Micro_2.pan = -Sound_Rotation / 90f;
				Micro_3.pan = -Sound_Rotation / 90f;
				Micro_4.pan = -Sound_Rotation / 90f;
				Micro_5.pan = -Sound_Rotation / 90f;
		
				
		}

		/// <summary>
		/// Starts each echo source one delay after the previous one on the same recording clip.
		/// Echo_On_Off is checked only once, at the start; releasing the echo key stops the routine.
		/// </summary>
		IEnumerator Echo ()
		{
				Micro_1.clip = New_Clip;
				Micro_1.Play ();
				if (Echo_On_Off != 0) {
						yield return new WaitForSeconds (Verzoegerung_Echo);
						Micro_2.clip = New_Clip;
						Micro_2.Play ();
						yield return new WaitForSeconds (Verzoegerung_Echo);
						Micro_3.clip = New_Clip;
						Micro_3.Play ();
						yield return new WaitForSeconds (Verzoegerung_Echo);
						Micro_4.clip = New_Clip;
						Micro_4.Play ();
						yield return new WaitForSeconds (Verzoegerung_Echo);
						Micro_5.clip = New_Clip;
						Micro_5.Play ();

				}
		}


		
}
