/*
 * Drives a vehicle's lamps from number keys: each of keys 1 to 8 switches one lamp group on, and
 * the same key with left shift switches it off. Update only advances the three blinker timers in
 * real seconds, wrapping every 1.2 s. FixedUpdate advances the three front flasher counters by
 * fixed amounts per physics step, reads the keys, and sets materials, Light components, lens
 * flares and collider trigger flags from the flags and timers. All key handling and lamp output
 * depends on the static Einsteigen.Fahrfunktionen_An being 1. It also reads
 * Fahrfunktionen.Blinker_Aus (which it clears after acting on it), Fahrfunktionen.Bremse_An and
 * this class's own static Rueckfahrlicht_An.
 */
using UnityEngine;

public class Lichter : MonoBehaviour {
		//statische variablen
		static public int Rueckfahrlicht_An;
		
		
		//Variablen für die Spiellogik:
		public Transform Kamera;
		/// <summary>
		/// Switch flags per lamp group, used as booleans: the code only tests them for 1 or 0. Key
		/// presses set them in FixedUpdate, and the two turn signal flags are also cleared there
		/// when Fahrfunktionen.Blinker_Aus is 1.
		/// </summary>
		public int BlinkerL_An;
		public int WarnBlinker_An;
		public int BlinkerR_An;
		public int Licht_An;
		public int Fernlicht_An;
		public int Arbetislicht_An;
		public int Gelblicht_An;
		public int Frontblitzer_An;
		/// <summary>
		/// Blinker phase timers in seconds, advanced in Update and reset to 0 once past 1.2.
		/// FixedUpdate shows the lamp dark below 0.6 and lit above it.
		/// </summary>
		public float BlinkerL_An_Aus;
		public float WarnBlinker_An_Aus;
		public float BlinkerR_An_Aus;
		/// <summary>
		/// Front flasher phase counters, one per lamp pair. They advance by a fixed amount each
		/// physics step rather than by time and are reset to 0 once past 7.
		/// </summary>
		public float Frontblitzer_1_An_Aus;
		public float Frontblitzer_2_An_Aus;
		public float Frontblitzer_3_An_Aus;
		
		
		//Transfom Objecte
		public Transform BlinkerL;
		public Transform BlinkerR;
		public Transform Schrift;
		public Transform Licht;
		public Transform Licht_1;
		public Transform Licht_2;
		public Transform Fernlicht;
		public Transform Ruecklicht;
		public Transform Bremslicht;
		public Transform Rueckfahrlicht;
		public Transform Arbetislicht;
		public Transform Gelblicht_1;
		public Transform Gelblicht_2;
		public Transform Gelblicht_3;
		public Transform Gelblicht_4;
		public Transform Frontblitzer_1;
		public Transform Frontblitzer_2;
		public Transform Frontblitzer_3;
		public Transform Frontblitzer_4;
		public Transform Frontblitzer_5;
		public Transform Frontblitzer_6;
		

	    //Flare Objecte
		public LensFlare Gelblicht_1_Flare;
    	public LensFlare Gelblicht_2_Flare;
	    public LensFlare Gelblicht_3_Flare;
    	public LensFlare Gelblicht_4_Flare;
    	public LensFlare Frontblitzer_1_Flare;
    	public LensFlare Frontblitzer_2_Flare;
    	public LensFlare Frontblitzer_3_Flare;
    	public LensFlare Frontblitzer_4_Flare;
    	public LensFlare Frontblitzer_5_Flare;
    	public LensFlare Frontblitzer_6_Flare;
		
		//Collider
		public Collider Blinker_L_Wagen;
		public Collider Blinker_R_Wagen;
		public Collider Licht_Wagen;
		public Collider Gelblicht_Wagen;
		
		//Light
		public Light Licht_L;
		public Light Licht_R;
		public Light Arbetislicht_L;
		public Light Arbetislicht_R;
		
		
	
		//Materialien
		public Material Rot_An;
		public Material Rot_Aus;
		public Material Gelb_An;
		public Material Gelb_Aus;
		public Material Weiss_An;
		public Material Weiss_Aus;
		public Material Scheinwerfer_Aus;
		
	/// <summary>
	/// Advances the blinker timers with Time.deltaTime, so a full blink cycle takes 1.2 real
	/// seconds whatever the frame rate. A timer stops but keeps its value while its flag is 0, so
	/// blinking resumes mid-cycle.
	/// </summary>
	void Update () {
	if(BlinkerL_An == 1)
		{
		BlinkerL_An_Aus += Time.deltaTime;
		// The timer is reset to 0 rather than reduced by 1.2, so the overshoot is dropped. For
		// example, at 1.19 with a 0.02 s frame the timer reaches 1.21 and restarts at 0, which
		// begins the dark half.
		if (BlinkerL_An_Aus >1.2f)
			{
		BlinkerL_An_Aus = 0;
			}
		}
	if(BlinkerR_An == 1)
		{
				BlinkerR_An_Aus += Time.deltaTime;
		if (BlinkerR_An_Aus >1.2f)
			{
		BlinkerR_An_Aus = 0;
			}
		}
		if(WarnBlinker_An == 1)
		{
				WarnBlinker_An_Aus += Time.deltaTime;
		if (WarnBlinker_An_Aus >1.2f)
			{
		WarnBlinker_An_Aus = 0;
			}
		}
	}
	/// <summary>
	/// Does all input reading and lamp output once per physics step. Keys are sampled with GetKey,
	/// so a held key acts on every step it is down.
	/// </summary>
	void FixedUpdate() {
		if(Frontblitzer_An == 1)
		{
			// The different steps run the three pairs out of phase. The pattern spans 0 to 7,
			// which takes roughly 47 steps for the first counter, 35 for the second and 24 for the
			// third.
			Frontblitzer_1_An_Aus += 0.15f;
			Frontblitzer_2_An_Aus += 0.2f;
			Frontblitzer_3_An_Aus += 0.3f;
		// Counters advance here before the flashers are drawn below, so after a reset the drawn
		// value is 0, which falls in the first lit window.
		if (Frontblitzer_1_An_Aus > 7)
			{
		Frontblitzer_1_An_Aus = 0;
			}
		if (Frontblitzer_2_An_Aus > 7)
			{
		Frontblitzer_2_An_Aus = 0;
			}
		if (Frontblitzer_3_An_Aus > 7)
			{
		Frontblitzer_3_An_Aus = 0;
			}
		}
		
		// Everything below, including key reading, runs only while Einsteigen.Fahrfunktionen_An is
		// 1. Otherwise the lamps keep the materials, flares and lights last set.
		if(Einsteigen.Fahrfunktionen_An == 1)
		{
			//füre der Klasse "Fahrfunktionen" gesetzt werten abfragen der blinker?
			if(Fahrfunktionen.Blinker_Aus == 1)
				{
			// Blinker_Aus acts as a one-shot request: clearing it here turns both turn signals off
			// once, and later key presses can turn them on again.
			Fahrfunktionen.Blinker_Aus = 0;
			BlinkerL_An = 0;
			BlinkerR_An = 0;
				}
		
		
		// Key 1 turns on the left signal and clears the right one, so only one side can be on at a
		// time.
		if (Input.GetKey("1"))
			{
			BlinkerL_An = 1;
			//das der blinker nicht an sein kann der gegenüber
			BlinkerR_An = 0;
			}
		// Both checks see key 1 while shift is held, so this one must come after the plain-key
		// check to leave the left signal off. The plain check has already cleared the right signal
		// as well.
		if (Input.GetKey("1")&& Input.GetKey("left shift"))
			{
			BlinkerL_An = 0;
			Blinker_L_Wagen.isTrigger = false;
			}
		//blinker an/aus micht blitzer
		if(BlinkerL_An == 1 && WarnBlinker_An == 0)
			{
				//bilnker_l_aus
				if (BlinkerL_An_Aus < 0.6)
					{
						// A timer below 0.6 gives the dark half and above 0.6 the lit half. At
						// exactly 0.6 neither branch runs and the lamp keeps its previous state.
						BlinkerL.renderer.material = Gelb_Aus;
						Blinker_L_Wagen.isTrigger = false;
					}
				//bilnker_l_an
				if (BlinkerL_An_Aus > 0.6)
					{
						BlinkerL.renderer.material = Gelb_An;
						Blinker_L_Wagen.isTrigger = true;
					}
			}
			else
			if(WarnBlinker_An == 0){
						BlinkerL.renderer.material = Gelb_Aus;
						Blinker_L_Wagen.isTrigger = false;
					}
			
		// Key 3 mirrors key 1 for the right signal and clears the left one.
		if (Input.GetKey("3"))
			{
			BlinkerR_An = 1;
			//das der blinker nicht an sein kann der gegenüber
			BlinkerL_An = 0;
			}
		// Shift with key 3 only clears the flag. The collider is reset by the else branch below
		// while the warning blinker is off.
		if (Input.GetKey("3")&& Input.GetKey("left shift"))
			{
			BlinkerR_An = 0;
			}
		//blinker an/aus micht blitzer
		if(BlinkerR_An == 1 && WarnBlinker_An == 0)
			{
				//bilnker_r_aus
				if (BlinkerR_An_Aus < 0.6)
					{
						// Uses the same 0.6 split as the left side but on the right signal's own
						// timer, so the two sides need not flash in step.
						BlinkerR.renderer.material = Gelb_Aus;
						Blinker_R_Wagen.isTrigger = false;
					}
				//bilnker_r_an
				if (BlinkerR_An_Aus > 0.6)
					{
						BlinkerR.renderer.material = Gelb_An;
						Blinker_R_Wagen.isTrigger = true;
					}
			}
			else
			if(WarnBlinker_An == 0){
						BlinkerR.renderer.material = Gelb_Aus;
						Blinker_R_Wagen.isTrigger = false;
					}
			
			// Key 2 starts the warning blinker without clearing either turn signal flag. A turn
			// signal set earlier therefore resumes once the warning blinker is switched off with
			// shift and 2.
			if (Input.GetKey("2"))
			{
			WarnBlinker_An = 1;
			}
			if (Input.GetKey("2")&& Input.GetKey("left shift"))
			{
			WarnBlinker_An = 0;
			}
		//WBlinker...............................
		if(WarnBlinker_An == 1)
			{
					//bilnker aus
				if (WarnBlinker_An_Aus < 0.6)
					{
						// This block runs after both turn signal blocks in the same step, so while
						// it is active it sets both lamps from the warning timer alone.
						BlinkerL.renderer.material = Gelb_Aus;
						BlinkerR.renderer.material = Gelb_Aus;
						Blinker_L_Wagen.isTrigger = false;
						Blinker_R_Wagen.isTrigger = false;
					}
				//bilnker an
				if (WarnBlinker_An_Aus > 0.6)
					{
						BlinkerL.renderer.material = Gelb_An;
						BlinkerR.renderer.material = Gelb_An;
						Blinker_L_Wagen.isTrigger = true;
						Blinker_R_Wagen.isTrigger = true;
					}
				
			}

			if (Input.GetKey("4"))
			{
			Licht_An = 1;
			}
			if (Input.GetKey("4")&& Input.GetKey("left shift"))
			{
			Licht_An = 0;
			}
			if(Licht_An ==1)
			{
			//sicherstell das Fernlicht aus und die lichter hinten und vorne an sind
				if(Fernlicht_An ==0)
				{
				// Range and intensity are set here only while the high beam is off. When the high
				// beam is on, its block further down sets these same two lights, and because it
				// runs later in the step its values stand.
				Licht_L.active = true;
				Licht_L.range = 25;
				Licht_L.intensity = 1;
				Licht_R.active = true;
				Licht_R.range = 30;
				Licht_R.intensity = 1;
				}
			// The low beam lights the lamp, headlamp glass, tail light and the Schrift object
			// together, and sets Licht_Wagen as a trigger.
			Licht.renderer.material = Gelb_An;
			Licht_1.renderer.material = Weiss_An;
			Ruecklicht.renderer.material = Rot_An;
			Schrift.renderer.material = Rot_An;
			Licht_Wagen.isTrigger = true;
			}
			else
			{
			Licht.renderer.material = Gelb_Aus;
			Licht_1.renderer.material = Weiss_Aus;
			Ruecklicht.renderer.material = Rot_Aus;
			Schrift.renderer.material = Rot_Aus;
			Licht_Wagen.isTrigger = false;
				// The shared spot lights are disabled only if the high beam is not holding them
				// on. Fernlicht_An is read here before key 5 is handled below, so switching the
				// high beam off with the low beam already off leaves the lights on until the next
				// step.
				if(Fernlicht_An ==0)
				{
				Licht_L.active = false;
				Licht_R.active = false;
				}
			}
			
			if (Input.GetKey("5"))
			{
			Fernlicht_An = 1;
			}
			if (Input.GetKey("5")&& Input.GetKey("left shift"))
			{
			Fernlicht_An = 0;
			}
			//voderscheinwerfer obsorbtion änedrn
			if(Fernlicht_An == 1)
			{
				// Overrides the low beam values set above in the same step, raising range to 50
				// and 60 and intensity from 1 to 2. These lights stay active even with Licht_An at
				// 0.
				Licht_L.active = true;
				Licht_L.range = 50;
				Licht_L.intensity = 2;
				Licht_R.active = true;
				Licht_R.range = 60;
				Licht_R.intensity = 2;
			//ende obsorbtion änedrn
			Licht_2.renderer.material = Weiss_An;
			Fernlicht.renderer.material = Weiss_An;
			}else
			{
			Licht_2.renderer.material = Weiss_Aus;
			Fernlicht.renderer.material = Scheinwerfer_Aus;
			}
			
			//bremse an aus........
			if(Fahrfunktionen.Bremse_An ==1)
			{
				// The brake lamp follows Fahrfunktionen.Bremse_An, which this class only reads.
				Bremslicht.renderer.material = Rot_An;
			}else
			{
				Bremslicht.renderer.material = Rot_Aus;
			}
			
			// The reversing lamp follows the static Rueckfahrlicht_An, which this class only
			// reads.
			if(Rueckfahrlicht_An ==1)
			{
				Rueckfahrlicht.renderer.material = Weiss_An;
			}else
			{
				Rueckfahrlicht.renderer.material = Weiss_Aus;
			}
			
			if (Input.GetKey("6"))
			{
			Gelblicht_An = 1;
			}
			if (Input.GetKey("6")&& Input.GetKey("left shift"))
			{
			Gelblicht_An = 0;
			}
			if(Gelblicht_An ==1)
			{
			
			Gelblicht_1_Flare.gameObject.active = true;
			Gelblicht_2_Flare.gameObject.active = true;
			Gelblicht_3_Flare.gameObject.active = true;
			Gelblicht_4_Flare.gameObject.active = true;
			
			// Each physics step turns the four transforms about their local Y axis by a fixed
			// angle, two one way and two the other at slightly different rates, so the beams drift
			// apart.
			Gelblicht_1.Rotate(0, 12, 0);
			Gelblicht_2.Rotate(0, -10, 0);
			Gelblicht_3.Rotate(0, 14, 0);
			Gelblicht_4.Rotate(0, -11, 0);
			
			//Berechnung der distanz vom flare zur kammera
			Gelblicht_1_Flare.brightness = 5 / Vector3.Distance(Gelblicht_1_Flare.transform.position, Kamera.position);
			Gelblicht_2_Flare.brightness = 5 / Vector3.Distance(Gelblicht_2_Flare.transform.position, Kamera.position);
			Gelblicht_3_Flare.brightness = 5 / Vector3.Distance(Gelblicht_3_Flare.transform.position, Kamera.position);
			Gelblicht_4_Flare.brightness = 5 / Vector3.Distance(Gelblicht_4_Flare.transform.position, Kamera.position);
			
			Gelblicht_Wagen.isTrigger = true;
			}
			else
			{
			
				// When switched off the transforms stop turning and keep their current angles;
				// only the flares are hidden.
				Gelblicht_1_Flare.gameObject.active = false;
				Gelblicht_2_Flare.gameObject.active = false;
				Gelblicht_3_Flare.gameObject.active = false;
				Gelblicht_4_Flare.gameObject.active = false;
			
			Gelblicht_Wagen.isTrigger = false;
			}
			//frontblitzer an/aus
			if (Input.GetKey("7"))
			{
			// Frontblitzer_An also gates the counter advance at the top of this method, so
			// switching off freezes all three counters where they are.
			Frontblitzer_An = 1;
			}
			if (Input.GetKey("7")&& Input.GetKey("left shift"))
			{
			Frontblitzer_An = 0;
			}
			if(Frontblitzer_An == 1)
			{
				// Each pair runs one pattern over its counter's range: first lamp lit in 0–0.5 and
				// 1–1.5, dark to 3.5, second lamp lit in 3.5–4 and 4.5–5, dark to 7. The bounds
				// are exclusive, so a value exactly on one matches no branch and keeps the
				// previous state for that step.
				if(Frontblitzer_1_An_Aus < 0.5)
				{
				Frontblitzer_1.renderer.material = Gelb_An;
				Frontblitzer_2.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_1_Flare.gameObject.active = true;
					Frontblitzer_1_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_1_Flare.transform.position, Kamera.position);
					Frontblitzer_2_Flare.gameObject.active = false;
				}
				if(Frontblitzer_1_An_Aus > 0.5f && Frontblitzer_1_An_Aus < 1f)
				{
				Frontblitzer_1.renderer.material = Gelb_Aus;				
				Frontblitzer_2.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_1_Flare.gameObject.active = false;
					Frontblitzer_2_Flare.gameObject.active = false;
				}
				if(Frontblitzer_1_An_Aus > 1f && Frontblitzer_1_An_Aus < 1.5f)
				{
				Frontblitzer_1.renderer.material = Gelb_An;
				Frontblitzer_2.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_1_Flare.gameObject.active = true;
					Frontblitzer_1_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_1_Flare.transform.position, Kamera.position);
					Frontblitzer_2_Flare.gameObject.active = false;
				}
				// The long dark gap from 1.5 to 3.5 separates the first lamp's double flash from
				// the second lamp's.
				if(Frontblitzer_1_An_Aus > 1.5f && Frontblitzer_1_An_Aus < 3.5f)
				{
				Frontblitzer_1.renderer.material = Gelb_Aus;				
				Frontblitzer_2.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_1_Flare.gameObject.active = false;
					Frontblitzer_2_Flare.gameObject.active = false;
				}
				if(Frontblitzer_1_An_Aus > 3.5f && Frontblitzer_1_An_Aus < 4)
				{
				Frontblitzer_1.renderer.material = Gelb_Aus;
				Frontblitzer_2.renderer.material = Gelb_An;
					//flare light
					Frontblitzer_2_Flare.gameObject.active = true;
					Frontblitzer_2_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_2_Flare.transform.position, Kamera.position);
					Frontblitzer_1_Flare.gameObject.active = false;
				}
				if(Frontblitzer_1_An_Aus > 4 && Frontblitzer_1_An_Aus < 4.5f)
				{
				Frontblitzer_1.renderer.material = Gelb_Aus;				
				Frontblitzer_2.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_1_Flare.gameObject.active = false;
					Frontblitzer_2_Flare.gameObject.active = false;
				}
				if(Frontblitzer_1_An_Aus > 4.5f && Frontblitzer_1_An_Aus < 5)
				{
				Frontblitzer_1.renderer.material = Gelb_Aus;
				Frontblitzer_2.renderer.material = Gelb_An;
					//flare light
					Frontblitzer_2_Flare.gameObject.active = true;
					Frontblitzer_2_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_2_Flare.transform.position, Kamera.position);
					Frontblitzer_1_Flare.gameObject.active = false;
				}
				if(Frontblitzer_1_An_Aus > 5f && Frontblitzer_1_An_Aus < 7f)
				{
				Frontblitzer_1.renderer.material = Gelb_Aus;				
				Frontblitzer_2.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_1_Flare.gameObject.active = false;
					Frontblitzer_2_Flare.gameObject.active = false;
				}
				
				// The second pair uses the same windows on the faster Frontblitzer_2_An_Aus. At
				// 0.2 per step the first lit window holds only 0.2 and 0.4, or also 0 right after
				// a reset.
				if(Frontblitzer_2_An_Aus < 0.5f)
				{
				Frontblitzer_3.renderer.material = Gelb_An;
				Frontblitzer_4.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_3_Flare.gameObject.active = true;
					Frontblitzer_3_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_3_Flare.transform.position, Kamera.position);
					Frontblitzer_4_Flare.gameObject.active = false;
				}
				if(Frontblitzer_2_An_Aus > 0.5f && Frontblitzer_2_An_Aus < 1f)
				{
				Frontblitzer_3.renderer.material = Gelb_Aus;				
				Frontblitzer_4.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_3_Flare.gameObject.active = false;
					Frontblitzer_4_Flare.gameObject.active = false;
				}
				if(Frontblitzer_2_An_Aus > 1f && Frontblitzer_2_An_Aus < 1.5f)
				{
				Frontblitzer_3.renderer.material = Gelb_An;
				Frontblitzer_4.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_3_Flare.gameObject.active = true;
					Frontblitzer_3_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_3_Flare.transform.position, Kamera.position);
					Frontblitzer_4_Flare.gameObject.active = false;
				}
				if(Frontblitzer_2_An_Aus > 1.5f && Frontblitzer_2_An_Aus < 3.5f)
				{
				Frontblitzer_3.renderer.material = Gelb_Aus;				
				Frontblitzer_4.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_3_Flare.gameObject.active = false;
					Frontblitzer_4_Flare.gameObject.active = false;
				}
				if(Frontblitzer_2_An_Aus > 3.5f && Frontblitzer_2_An_Aus < 4)
				{
				Frontblitzer_3.renderer.material = Gelb_Aus;
				Frontblitzer_4.renderer.material = Gelb_An;
					//flare light
					Frontblitzer_4_Flare.gameObject.active = true;
					Frontblitzer_4_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_4_Flare.transform.position, Kamera.position);
					Frontblitzer_3_Flare.gameObject.active = false;
				}
				if(Frontblitzer_2_An_Aus > 4 && Frontblitzer_2_An_Aus < 4.5f)
				{
				Frontblitzer_3.renderer.material = Gelb_Aus;				
				Frontblitzer_4.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_3_Flare.gameObject.active = false;
					Frontblitzer_4_Flare.gameObject.active = false;
				}
				if(Frontblitzer_2_An_Aus > 4.5f && Frontblitzer_2_An_Aus < 5)
				{
				Frontblitzer_3.renderer.material = Gelb_Aus;
				Frontblitzer_4.renderer.material = Gelb_An;
					//flare light
					Frontblitzer_4_Flare.gameObject.active = true;
					Frontblitzer_4_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_4_Flare.transform.position, Kamera.position);
					Frontblitzer_3_Flare.gameObject.active = false;

				}
				if(Frontblitzer_2_An_Aus > 5 && Frontblitzer_2_An_Aus < 7)
				{
				Frontblitzer_3.renderer.material = Gelb_Aus;				
				Frontblitzer_4.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_3_Flare.gameObject.active = false;
					Frontblitzer_4_Flare.gameObject.active = false;
				}
				
				// The third pair uses the fastest counter. At 0.3 per step the values 0.3, 0.6,
				// 0.9 and 1.2 fall in lit, dark, dark and lit windows, so each flash of this pair
				// lasts only one or two steps.
				if(Frontblitzer_3_An_Aus < 0.5f)
				{
				Frontblitzer_5.renderer.material = Gelb_An;
				Frontblitzer_6.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_5_Flare.gameObject.active = true;
					Frontblitzer_5_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_5_Flare.transform.position, Kamera.position);
					Frontblitzer_6_Flare.gameObject.active = false;
				}
				if(Frontblitzer_3_An_Aus > 0.5f && Frontblitzer_3_An_Aus < 1f)
				{
				Frontblitzer_5.renderer.material = Gelb_Aus;				
				Frontblitzer_6.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_5_Flare.gameObject.active = false;
					Frontblitzer_6_Flare.gameObject.active = false;
				}
				if(Frontblitzer_3_An_Aus > 1f && Frontblitzer_3_An_Aus < 1.5f)
				{
				Frontblitzer_5.renderer.material = Gelb_An;
				Frontblitzer_6.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_5_Flare.gameObject.active = true;
					Frontblitzer_5_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_5_Flare.transform.position, Kamera.position);
					Frontblitzer_6_Flare.gameObject.active = false;
				}
				if(Frontblitzer_3_An_Aus > 1.5f && Frontblitzer_3_An_Aus < 3.5f)
				{
				Frontblitzer_5.renderer.material = Gelb_Aus;				
				Frontblitzer_6.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_5_Flare.gameObject.active = false;
					Frontblitzer_6_Flare.gameObject.active = false;
				}
				if(Frontblitzer_3_An_Aus > 3.5f && Frontblitzer_3_An_Aus < 4)
				{
				Frontblitzer_5.renderer.material = Gelb_Aus;
				Frontblitzer_6.renderer.material = Gelb_An;
					//flare light
					Frontblitzer_6_Flare.gameObject.active = true;
					Frontblitzer_6_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_6_Flare.transform.position, Kamera.position);
					Frontblitzer_5_Flare.gameObject.active = false;
				}
				if(Frontblitzer_3_An_Aus > 4 && Frontblitzer_3_An_Aus < 4.5f)
				{
				Frontblitzer_5.renderer.material = Gelb_Aus;				
				Frontblitzer_6.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_5_Flare.gameObject.active = false;
					Frontblitzer_6_Flare.gameObject.active = false;
				}
				if(Frontblitzer_3_An_Aus > 4.5f && Frontblitzer_3_An_Aus < 5)
				{
				Frontblitzer_5.renderer.material = Gelb_Aus;
				Frontblitzer_6.renderer.material = Gelb_An;
					//flare light
					Frontblitzer_6_Flare.gameObject.active = true;
					Frontblitzer_6_Flare.brightness = 5 / Vector3.Distance(Frontblitzer_6_Flare.transform.position, Kamera.position);
					Frontblitzer_5_Flare.gameObject.active = false;
				}
				if(Frontblitzer_3_An_Aus > 5f && Frontblitzer_3_An_Aus < 7)
				{
				Frontblitzer_5.renderer.material = Gelb_Aus;				
				Frontblitzer_6.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_5_Flare.gameObject.active = false;
					Frontblitzer_6_Flare.gameObject.active = false;
				}
				
			}else
			{
				// When switched off, all six lamps are dark and all six flares hidden on each
				// step, while the counters keep their values.
				Frontblitzer_1.renderer.material = Gelb_Aus;
				Frontblitzer_2.renderer.material = Gelb_Aus;
				Frontblitzer_3.renderer.material = Gelb_Aus;
				Frontblitzer_4.renderer.material = Gelb_Aus;
				Frontblitzer_5.renderer.material = Gelb_Aus;
				Frontblitzer_6.renderer.material = Gelb_Aus;
					//flare light
					Frontblitzer_1_Flare.gameObject.active = false;
					Frontblitzer_2_Flare.gameObject.active = false;
					Frontblitzer_3_Flare.gameObject.active = false;
					Frontblitzer_4_Flare.gameObject.active = false;
					Frontblitzer_5_Flare.gameObject.active = false;
					Frontblitzer_6_Flare.gameObject.active = false;

			}
			
			//arbeitsscheinwerfer an/aus.............
			if (Input.GetKey("8"))
			{
			// Key 8 switches the work lights, which use their own two Light components, so they do
			// not interact with the headlamp logic above.
			Arbetislicht_An = 1;
			}
			if (Input.GetKey("8")&& Input.GetKey("left shift"))
			{
			Arbetislicht_An = 0;
			}
			if(Arbetislicht_An == 1)
			{
				// Range 50 and intensity 0.5 are set on every step while on. When off, the
				// components are only disabled and the lamp body takes Scheinwerfer_Aus.
				Arbetislicht_L.active = true;
				Arbetislicht_L.range = 50;
				Arbetislicht_L.intensity = 0.5f;
				Arbetislicht_R.active = true;
				Arbetislicht_R.range = 50;
				Arbetislicht_R.intensity = 0.5f;
			Arbetislicht.renderer.material = Weiss_An;
			}else
			{
				Arbetislicht_L.active = false;
				Arbetislicht_R.active = false;
			Arbetislicht.renderer.material = Scheinwerfer_Aus;
			}
			
		}
	}
}
