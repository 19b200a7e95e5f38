/*
 * Runs the operator desk of a swinging ride. A tagged player who enters the trigger while the cash
 * box is positioned and both hydraulics are off is offered the desk, and pressing X in OnGUI turns
 * it on. Each physics tick, FixedUpdate first turns held keys into small integer state codes and
 * targets in shared static fields, then steps the boom swing, boom lift and lock bolts, gondola
 * turntable, seat tilt, restraint bars, fog and motor sounds from those fields. Other scripts read
 * and write the same statics, and the Auto_Fahrt coroutine drives them on a timer in place of the
 * keys. Every motion is a fixed amount per FixedUpdate call, not scaled by elapsed time.
 */
using UnityEngine;
using System.Collections;

public class Pult_Steuerung_Kasse : MonoBehaviour {

	/// <summary>
	/// Set by OnTriggerEnter only when every entry condition holds; FixedUpdate raises the entry
	/// prompt while it equals Player_Fix.
	/// </summary>
	public Collider Player_Coll;
	public Collider Player_Fix;
	
	/// <summary>
	/// 1 while the desk is in use. Key handling, pump sequencing and the emergency shutdown only
	/// run while this is 1, but the motion blocks in FixedUpdate run regardless.
	/// </summary>
	static public int Pult_On;
	/// <summary>
	/// Automatik_Fahrt is 1 while an automatic run is requested; Automatik_Fahrt_Rotine is 1 while
	/// the Auto_Fahrt coroutine is running, so FixedUpdate does not start it a second time.
	/// </summary>
	static public int Automatik_Fahrt;
	static public int Automatik_Fahrt_Rotine;
	/// <summary>
	/// Pump state: 0 off, 1 start requested, 2 start clip playing, 3 running, 4 stop requested.
	/// States 1 and 4 are consumed in the same tick they are handled. Only state 3 enables the boom
	/// and gondola commands.
	/// </summary>
	static public int Ausleger_Hydraulikpumpe_An;
	static public int Drehkranz_Hydraulikpumpe_An;
	static public int Nebel_An;
	
	/// <summary>
	/// Boom brake state: 0 driven swing, 4 brake requested (the swing continues at amplitude target
	/// 10), 3 braking stages, 2 creeping back to angle 0, 1 stopped. The swing blocks skip 1, 2 and
	/// 3.
	/// </summary>
	static public float Ausleger_Bremse = 1.0f;
	/// <summary>
	/// Swing direction: 0 at rest, 1 swinging toward positive angles, 2 toward negative angles. It
	/// flips at each turning point.
	/// </summary>
	static public float Ausleger_Schwingen;
	/// <summary>
	/// Sets the turning point of the swing as plus or minus (Soll - Soll/1.3), about 0.23 of this
	/// value. The deceleration beyond that point makes the boom overshoot it.
	/// </summary>
	public float Ausleger_Winkel_Soll = 10.0f;
	public float Ausleger_Winkel_Soll_2 = 10.0f;
	/// <summary>
	/// Moves together with Ausleger_Winkel_Soll toward Ausleger_Speed at each turn. Because both
	/// change by the same amount, the gap between them that existed when the swing started is kept.
	/// </summary>
	public float Ausleger_Winkel_Soll_Max = 10.0f;
	/// <summary>
	/// Counts turns made while the brake is requested, the amplitude is small and the angle lies
	/// beyond plus or minus 15. Two such turns are needed before braking starts.
	/// </summary>
	public float Ausleger_Auspendeln;
	/// <summary>
	/// Stage 0 to 4 of the brake-3 sequence. It is reset to 0 when the boom comes to rest.
	/// </summary>
	public float Ausleger_Bremsen;
	public float Ausleger_Bremsbereit;
	/// <summary>
	/// Total degrees applied to Achse by the swing; 0 means hanging straight.
	/// </summary>
	public float Ausleger_Winkel;
	/// <summary>
	/// Operator speed target, kept between 10 and 150 by the Q and W keys.
	/// </summary>
	static public float Ausleger_Speed_Soll = 10.0f;
	/// <summary>
	/// Amplitude target that the turning logic steers toward: 10 under brake 4, otherwise the
	/// displayed speed.
	/// </summary>
	public float Ausleger_Speed;
	/// <summary>
	/// Ramps 0.5 per tick toward Ausleger_Speed_Soll while the brake is 0, and toward 0 otherwise.
	/// </summary>
	public float Ausleger_Speed_Anzeige;
	/// <summary>
	/// Signed swing rate. Achse turns Ausleger_Speed_2/50 degrees per tick, so a rate of 20 gives
	/// 0.4 degrees per tick.
	/// </summary>
	static public float Ausleger_Speed_2;
	/// <summary>
	/// Lift state: 0 lowered, 1 raising, 2 locking bolts, 3 raised and locked, 4 unlocking, 5
	/// lowering. These codes match the status texts in OnGUI.
	/// </summary>
	static public float Ausleger_Teleskop;
	/// <summary>
	/// Lift travel, 0 to about 1.055 in steps of 0.002, so roughly 528 ticks each way.
	/// </summary>
	public float Ausleger_Teleskop_Pos;
	/// <summary>
	/// Bolt travel, 0 to 0.2 in steps of 0.002, so 100 ticks each way.
	/// </summary>
	public float Ausleger_Bolzen_Pos;
	
	/// <summary>
	/// Gondola brake: 0 driven, 1 ramping speed to 0, 2 held.
	/// </summary>
	static public float Drehkranz_Bremse = 1.0f;
	/// <summary>
	/// Turn direction: 0 none, 1 toward the positive target, 2 toward the negative target.
	/// </summary>
	static public float Drehkranz_Drehen;
	static public float Drehkranz_Speed_Soll = 10.0f;
	/// <summary>
	/// Signed target actually used by the ramp: plus or minus Drehkranz_Speed_Soll, or plus or
	/// minus 5 while positioning.
	/// </summary>
	public float Drehkranz_Speed_Soll_2 = 10.0f;
	/// <summary>
	/// Signed gondola speed in 0.5 steps. The turntable turns Drehkranz_Speed/50 degrees per tick,
	/// so 120 gives 2.4 degrees per tick.
	/// </summary>
	public float Drehkranz_Speed;
	/// <summary>
	/// Slow positioning: 1 toward +5, 2 toward -5, 0 off. From the keys it lasts only while H or J
	/// is held.
	/// </summary>
	static public float Drehkranz_Vorruecken;
	
	/// <summary>
	/// Buegel_Auf is the requested bar state (1 open, 0 closed); Buegel_Pos counts 0 to 190 in 0.5
	/// steps and drives the staggered bar motion.
	/// </summary>
	static public float Buegel_Auf;
	static public float Buegel_Pos;
	
	/// <summary>
	/// Sitze_Auf 1 tilts the seats toward 36 degrees and 0 returns them to 0; Sitze_Neigung holds
	/// the shared tilt in 0.25 steps.
	/// </summary>
	static public int Sitze_Auf;
	static public float Sitze_Neigung;
	
	public Transform Achse;
	public Transform Achse_V;
	public Transform Ausleger_U;
	public Transform Ausleger_Bolzen_1;
	public Transform Ausleger_Bolzen_2;
	public Transform Ausleger_Bolzen_3;
	public Transform Drehkranz;
	
	public Transform Buegel_01;
	public Transform Buegel_02;
	public Transform Buegel_03;
	public Transform Buegel_04;
	public Transform Buegel_05;
	public Transform Buegel_06;
	public Transform Buegel_07;
	public Transform Buegel_08;
	public Transform Buegel_09;
	public Transform Buegel_10;
	public Transform Buegel_11;
	public Transform Buegel_12;
	public Transform Buegel_13;
	public Transform Buegel_14;
	public Transform Buegel_15;
	public Transform Buegel_16;
	public Transform Buegel_17;
	public Transform Buegel_18;
	
	public Transform Sitz_01;
	public Transform Sitz_02;
	public Transform Sitz_03;
	public Transform Sitz_04;
	public Transform Sitz_05;
	public Transform Sitz_06;
	public Transform Sitz_07;
	public Transform Sitz_08;
	public Transform Sitz_09;
	public Transform Sitz_10;
	public Transform Sitz_11;
	public Transform Sitz_12;
	public Transform Sitz_13;
	public Transform Sitz_14;
	public Transform Sitz_15;
	public Transform Sitz_16;
	public Transform Sitz_17;
	public Transform Sitz_18;
	
	public Transform Nebel_L;
	public Transform Nebel_R;
	public ParticleRenderer Nebel_L_Farbe;
	public ParticleRenderer Nebel_R_Farbe;
	
	public AudioSource Ausleger_Hydraulik_Start;
	public AudioSource Ausleger_Hydraulik_An;
	public AudioSource Ausleger_Hydraulik_Stop;
	public AudioSource Ausleger_Motor;
	public AudioSource Drehkranz_Hydraulik_Start;
	public AudioSource Drehkranz_Hydraulik_An;
	public AudioSource Drehkranz_Hydraulik_Stop;
	public AudioSource Drehkranz_Motor;
	
	public Material Nebel_W_Mat;
	public Material Nebel_B_Mat;
	
	public bool Pult_Enter_Show;

	
	/// <summary>
	/// The entry conditions are checked only at the moment of entering. A player who is already
	/// inside when they become true is not picked up until they re-enter.
	/// </summary>
	void OnTriggerEnter(Collider Enter_Object)
	{
      if(Enter_Object.CompareTag("Spieler"))
       {
		 if(Pult_On == 0 && Hydraulik_Steuerung_Wagen.Hydraulik_On== 0 && Hydraulik_Steuerung_Kasse.Hydraulik_On == 0 && Einsteigen.Fahrfunktionen_An == 0 && Deichsel_Kasse.Kasse_Positioniert == 1 && Hydraulik_Steuerung_Wagen.Ausleger_U_Pos_2 > 4.3f)
		  {
		   Player_Coll = Enter_Object;
          }
	   }
	}
	
	/// <summary>
	/// Any collider tagged Spieler that leaves clears the candidate and hides the prompt.
	/// </summary>
	void OnTriggerExit(Collider Exit_Object)
	{
	  if(Exit_Object.CompareTag("Spieler"))
       {
       Player_Coll = null;
	   Pult_Enter_Show = false;
	   }
	}
	
	
	/// <summary>
	/// Inputs are read before the motion blocks, so a key's effect is applied in the same tick.
	/// </summary>
	void FixedUpdate ()
	{
	 // Achse_V is kept at the same world rotation as the swinging axis each tick.
	 Achse_V.rotation = Achse.rotation;
	
	 if(Player_Coll == Player_Fix)
      {
      Pult_Enter_Show = true;
      }
	
	 if(Pult_On == 1)
	 {
	  // LeftShift+X only leaves the desk. Pumps, swing and gondola keep their current state and
	  // keep moving.
	  if(Input.GetKey(KeyCode.X) && Input.GetKey(KeyCode.LeftShift))
	   {
	    Pult_On = 0;
	    Player.Pult_Active = 0;
	   }
	 }

	 if(Ausleger_Schwingen == 0)
	 {
	  Ausleger_Motor.pitch = 0.0f;
	 } else 
	 {
	   // Pitch follows the swing speed in either direction. At 110 it plays at normal pitch.
	   Ausleger_Motor.pitch = Mathf.Abs(Ausleger_Speed_2/110.0f);
	 }

	
	 // Gondola motor pitch reaches 1 at speed 150 in either direction and is 0 at rest.
	 Drehkranz_Motor.pitch = Mathf.Abs(Drehkranz_Speed/150.0f);

	 if(Pult_On == 1)
	 { 
	   // Setting the pumps to 4 lets the stop blocks further down play the stop clips and return
	   // them to 0 in this same tick. Brake 4 lets the boom swing out and settle instead of
	   // halting at once.
	   if(Input.GetKey(KeyCode.RightShift) && !Input.GetKey(KeyCode.LeftShift))
	   {
	    Automatik_Fahrt = 0;
        Ausleger_Bremse = 4;
        Drehkranz_Drehen = 0;
        Drehkranz_Bremse = 1;
        Drehkranz_Vorruecken = 0;
        Ausleger_Hydraulikpumpe_An = 4;
        Drehkranz_Hydraulikpumpe_An = 4;
 	   }
	 
	   // Automatic mode can only be started with the boom at rest and fully lowered.
	   if(Input.GetKey(KeyCode.B) && !Input.GetKey(KeyCode.LeftShift) && Ausleger_Schwingen == 0 && Ausleger_Teleskop == 0)
	   {
	    Automatik_Fahrt = 1;
	   }
	   
	   if(Input.GetKey(KeyCode.V) && !Input.GetKey(KeyCode.LeftShift) && Automatik_Fahrt == 1)
	   {
	    Automatik_Fahrt = 0;
	   }
	   
	   //Nebel an aus
	   if(Input.GetKey(KeyCode.N) && !Input.GetKey(KeyCode.LeftShift)) Nebel_An = 1;
	   else if (Button_Nebel.Knopf_Active == 0)Nebel_An = 0;
	   
	 
	   
	   //Ausleger Pumpe an
	   if(Input.GetKey(KeyCode.Q) && Input.GetKey(KeyCode.LeftShift) && Ausleger_Hydraulikpumpe_An == 0 && Automatik_Fahrt == 0)
	    {
		 Ausleger_Hydraulikpumpe_An = 1;
	    }

	   // State 1 lasts one tick: it starts the start clip and moves to 2. State 2 waits for that
	   // clip to finish before the running loop plays and the pump reaches 3.
	   if(Ausleger_Hydraulikpumpe_An == 1)
	    {
		 Ausleger_Hydraulikpumpe_An = 2;
 		 Ausleger_Hydraulik_Start.Play();
		 Ausleger_Hydraulik_An.Stop();
		 Ausleger_Hydraulik_Stop.Stop();
		}
	   
	   if(Ausleger_Hydraulikpumpe_An == 2 && !Ausleger_Hydraulik_Start.isPlaying) 
	    {
		 Ausleger_Hydraulik_Start.Stop();
		 Ausleger_Hydraulik_An.Play();
		 Ausleger_Hydraulik_Stop.Stop();
		 Ausleger_Hydraulikpumpe_An = 3;
	    }
	   
	   if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.LeftShift) && Ausleger_Hydraulikpumpe_An == 3 && Automatik_Fahrt == 0)
	    {
	     Ausleger_Hydraulikpumpe_An = 4;
		}
	   
	   // Stopping the boom pump requests the brake (4), so an active swing goes through the
	   // settling sequence rather than stopping dead.
	   if(Ausleger_Hydraulikpumpe_An == 4)
	    {
		 Ausleger_Hydraulik_Start.Stop();
		 Ausleger_Hydraulik_An.Stop();
		 Ausleger_Hydraulik_Stop.Play();
		 Ausleger_Hydraulikpumpe_An = 0;
		 Ausleger_Bremse = 4;
		}
	   
	   
	   //Drehkranz Pumpe an
	   if(Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.LeftShift)&& Drehkranz_Hydraulikpumpe_An == 0 && Automatik_Fahrt == 0)
	    {
		 Drehkranz_Hydraulikpumpe_An = 1;
	    }

	   if(Drehkranz_Hydraulikpumpe_An == 1)
	    {
		 Drehkranz_Hydraulikpumpe_An = 2;
 		 Drehkranz_Hydraulik_Start.Play();
		 Drehkranz_Hydraulik_An.Stop();
		 Drehkranz_Hydraulik_Stop.Stop();
		}
	   
	   if(Drehkranz_Hydraulikpumpe_An == 2 && !Drehkranz_Hydraulik_Start.isPlaying) 
	    {
		 Drehkranz_Hydraulik_Start.Stop();
		 Drehkranz_Hydraulik_An.Play();
		 Drehkranz_Hydraulik_Stop.Stop();
		 Drehkranz_Hydraulikpumpe_An = 3;
	    }
	   
	   if(Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.LeftShift) && Drehkranz_Hydraulikpumpe_An == 3 && Automatik_Fahrt == 0)
	    {
	     Drehkranz_Hydraulikpumpe_An = 4;
		}
	   
	   // Stopping the gondola pump cancels turning and positioning and starts the speed ramp down
	   // to 0.
	   if(Drehkranz_Hydraulikpumpe_An == 4)
	    {
		 Drehkranz_Hydraulik_Start.Stop();
		 Drehkranz_Hydraulik_An.Stop();
		 Drehkranz_Hydraulik_Stop.Play();
		 Drehkranz_Hydraulikpumpe_An = 0;
		 Drehkranz_Drehen = 0;
		 Drehkranz_Bremse = 1;
		 Drehkranz_Vorruecken = 0;
		}

	  //Ausleger geschwindigkeit 
	  if(Input.GetKey(KeyCode.Q) && !Input.GetKey(KeyCode.LeftShift) && Ausleger_Speed_Soll < 150 && Automatik_Fahrt == 0)
	   {
	    // The target changes 0.5 per held tick, so going from 10 to 150 takes 280 ticks.
	    Ausleger_Speed_Soll = Ausleger_Speed_Soll + 0.5f;
	   }
	 
	  if(Input.GetKey(KeyCode.W) && !Input.GetKey(KeyCode.LeftShift) && Ausleger_Speed_Soll > 10 && Automatik_Fahrt == 0)
	   {
	    Ausleger_Speed_Soll = Ausleger_Speed_Soll - 0.5f;
	   }
	   
	  //Ausleger schwingen 
	  if(Input.GetKey(KeyCode.E) && !Input.GetKey(KeyCode.LeftShift) && Ausleger_Schwingen == 0 && Ausleger_Hydraulikpumpe_An == 3 && Ausleger_Teleskop == 3  && Automatik_Fahrt == 0)
	   {
	    // E starts the swing from rest toward negative angles, with a small first turning point
	    // from Winkel_Soll 3. It needs the pump running and the boom raised and locked.
	    Ausleger_Schwingen = 2;
		Ausleger_Winkel_Soll = 3;
        Ausleger_Bremse = 0;
		Ausleger_Speed_2 = 0;
	   }
	   
	  if(Input.GetKey(KeyCode.R) && !Input.GetKey(KeyCode.LeftShift)&& Ausleger_Hydraulikpumpe_An == 3 && Ausleger_Teleskop == 3  && Automatik_Fahrt == 0)
	   {
	    // R only requests the brake. The swing keeps running until the readiness check at the end
	    // of FixedUpdate allows braking.
	    Ausleger_Bremse = 4;
	   }
	   
	  if(Input.GetKey(KeyCode.T) && !Input.GetKey(KeyCode.LeftShift) && Ausleger_Schwingen == 0 && Ausleger_Hydraulikpumpe_An == 3 && Ausleger_Teleskop == 3 && Automatik_Fahrt == 0)
	   {
	    // T starts the swing like E, but toward positive angles.
	    Ausleger_Schwingen = 1;
		Ausleger_Winkel_Soll = 3;
        Ausleger_Bremse = 0;
		Ausleger_Speed_2 = 0;
	   }

 	  //Ausleger teleskopieren
	  if(Input.GetKey(KeyCode.I) && !Input.GetKey(KeyCode.LeftShift)&& Ausleger_Schwingen == 0 && Ausleger_Hydraulikpumpe_An == 3 && Buegel_Pos <= 0.1f  && Automatik_Fahrt == 0)
	   {
	    // Raising needs the bars fully closed (Buegel_Pos no more than 0.1). Lowering needs the
	    // seats nearly flat (tilt below 1).
	    Ausleger_Teleskop = 1;
	   }

	  if(Input.GetKey(KeyCode.K) && !Input.GetKey(KeyCode.LeftShift) && Ausleger_Schwingen == 0 && Ausleger_Hydraulikpumpe_An == 3  && Automatik_Fahrt == 0 && Sitze_Neigung < 1.0f)
	   {
	    Ausleger_Teleskop = 4;
	   }

	  
	  //Drehkranz schwingen
	  if(Input.GetKey(KeyCode.A) && !Input.GetKey(KeyCode.LeftShift) && Drehkranz_Speed_Soll < 120 && Automatik_Fahrt == 0)
	   {
	    // Gondola target between 10 and 120, changed 0.5 per held tick.
	    Drehkranz_Speed_Soll = Drehkranz_Speed_Soll + 0.5f;
	   }
	 
	   if(Input.GetKey(KeyCode.S) && !Input.GetKey(KeyCode.LeftShift) && Drehkranz_Speed_Soll > 10 && Automatik_Fahrt == 0)
	   {
	    Drehkranz_Speed_Soll = Drehkranz_Speed_Soll - 0.5f;
	   }
	   
	  //Drehkranz drehen
	  if(Input.GetKey(KeyCode.D) && !Input.GetKey(KeyCode.LeftShift) && Drehkranz_Hydraulikpumpe_An == 3 && Ausleger_Teleskop == 3  && Automatik_Fahrt == 0)
	   {
	    // D turns toward the negative target, G toward the positive one, and F brakes. All three
	    // need the boom raised and locked.
	    Drehkranz_Drehen = 2;
		Drehkranz_Bremse = 0;
		Drehkranz_Vorruecken = 0;
	   }

	  if(Input.GetKey(KeyCode.F) && !Input.GetKey(KeyCode.LeftShift)&& Drehkranz_Hydraulikpumpe_An == 3 && Ausleger_Teleskop == 3  && Automatik_Fahrt == 0)
	   {
	    Drehkranz_Drehen = 0;
		Drehkranz_Bremse = 1;
		Drehkranz_Vorruecken = 0;
	   }
	   
	  if(Input.GetKey(KeyCode.G) && !Input.GetKey(KeyCode.LeftShift)&& Drehkranz_Hydraulikpumpe_An == 3 && Ausleger_Teleskop == 3  && Automatik_Fahrt == 0)
	   {
	    Drehkranz_Drehen = 1;
		Drehkranz_Bremse = 0;
		Drehkranz_Vorruecken = 0;
	   }
	 
      if(Input.GetKey(KeyCode.H) && !Input.GetKey(KeyCode.LeftShift) && Drehkranz_Drehen == 0 && Drehkranz_Hydraulikpumpe_An == 3 && Automatik_Fahrt == 0)
	   {
	    // Positioning needs no raised boom, only the gondola pump and no active turn.
	    Drehkranz_Vorruecken = 2;
	   }

      if(Input.GetKey(KeyCode.J) && !Input.GetKey(KeyCode.LeftShift) && Drehkranz_Drehen == 0 && Drehkranz_Hydraulikpumpe_An == 3 && Automatik_Fahrt == 0)
	   {
	    Drehkranz_Vorruecken = 1;
	   }
	   
	  // Releasing both H and J, with neither gondola button active, ends positioning and brakes.
	  // Automatic mode is excluded, so positioning it starts is not cancelled here.
	  if(!Input.GetKey(KeyCode.H) && !Input.GetKey(KeyCode.J) && !Input.GetKey(KeyCode.LeftShift) && Automatik_Fahrt == 0 && Button_Gondel_Links.Knopf_Active == 0 && Button_Gondel_Rechts.Knopf_Active == 0 && Drehkranz_Vorruecken != 0)
	   {
         Drehkranz_Vorruecken = 0;
	     Drehkranz_Bremse = 1;
	   }
	  
	  //Bueagel hoch/runter
      if(Input.GetKey(KeyCode.O) && !Input.GetKey(KeyCode.LeftShift)&& Drehkranz_Hydraulikpumpe_An == 3  && Automatik_Fahrt == 0)
	   {
	    // O and L act on the bars while the boom is lowered (O opens, L closes). While the boom is
	    // raised they act on the seats (O flattens, L tilts).
	    if(Ausleger_Teleskop == 0)
	    {
	     Buegel_Auf = 1;
	    } 
  	    if(Ausleger_Teleskop == 3)
	    {
	     Sitze_Auf = 0;
	    }   
	   }

      if(Input.GetKey(KeyCode.L) && !Input.GetKey(KeyCode.LeftShift)&& Drehkranz_Hydraulikpumpe_An == 3  && Automatik_Fahrt == 0)
	   {
	    if(Ausleger_Teleskop == 0)
	    {
	     Buegel_Auf = 0;
	    } 
  	    if(Ausleger_Teleskop == 3)
	    {
	     Sitze_Auf = 1;
	    }   
	   
	   }
	   
	 }
	  
	  //Sitze auf/runter
      if(Sitze_Auf == 0 && Sitze_Neigung > 0)
      {
	   // This block sits outside the desk check, so the seats keep moving after the desk is left.
	   // All 18 seats turn 0.25 degrees per tick, reaching 36 in 144 ticks.
	   Sitz_01.Rotate (0, 0 ,-0.25f);
	   Sitz_02.Rotate (0, 0 ,-0.25f);
	   Sitz_03.Rotate (0, 0 ,-0.25f);
	   Sitz_04.Rotate (0, 0 ,-0.25f);
	   Sitz_05.Rotate (0, 0 ,-0.25f);
	   Sitz_06.Rotate (0, 0 ,-0.25f);
	   Sitz_07.Rotate (0, 0 ,-0.25f);
	   Sitz_08.Rotate (0, 0 ,-0.25f);
	   Sitz_09.Rotate (0, 0 ,-0.25f);
	   Sitz_10.Rotate (0, 0 ,-0.25f);
	   Sitz_11.Rotate (0, 0 ,-0.25f);
	   Sitz_12.Rotate (0, 0 ,-0.25f);
	   Sitz_13.Rotate (0, 0 ,-0.25f);
	   Sitz_14.Rotate (0, 0 ,-0.25f);
	   Sitz_15.Rotate (0, 0 ,-0.25f);
	   Sitz_16.Rotate (0, 0 ,-0.25f);
	   Sitz_17.Rotate (0, 0 ,-0.25f);
	   Sitz_18.Rotate (0, 0 ,-0.25f);
	   Sitze_Neigung = Sitze_Neigung - 0.25f;
      }
	   if(Sitze_Auf == 1 && Sitze_Neigung < 36)
	    {
		 Sitz_01.Rotate (0, 0 ,0.25f);
	     Sitz_02.Rotate (0, 0 ,0.25f);
	     Sitz_03.Rotate (0, 0 ,0.25f);
	     Sitz_04.Rotate (0, 0 ,0.25f);
	     Sitz_05.Rotate (0, 0 ,0.25f);
	     Sitz_06.Rotate (0, 0 ,0.25f);
	     Sitz_07.Rotate (0, 0 ,0.25f);
	     Sitz_08.Rotate (0, 0 ,0.25f);
	     Sitz_09.Rotate (0, 0 ,0.25f);
	     Sitz_10.Rotate (0, 0 ,0.25f);
	     Sitz_11.Rotate (0, 0 ,0.25f);
	     Sitz_12.Rotate (0, 0 ,0.25f);
	     Sitz_13.Rotate (0, 0 ,0.25f);
	     Sitz_14.Rotate (0, 0 ,0.25f);
	     Sitz_15.Rotate (0, 0 ,0.25f);
	     Sitz_16.Rotate (0, 0 ,0.25f);
	     Sitz_17.Rotate (0, 0 ,0.25f);
	     Sitz_18.Rotate (0, 0 ,0.25f);
		 Sitze_Neigung = Sitze_Neigung + 0.25f;
		}

  	  //Automatikfahrt
     if(Automatik_Fahrt == 1)
      {
       // StartCoroutine runs Auto_Fahrt up to its first yield immediately, which sets the Rotine
       // flag and prevents another start on the next tick.
       if(Automatik_Fahrt_Rotine == 0) StartCoroutine ("Auto_Fahrt");
      }
     else
      {
       Automatik_Fahrt_Rotine = 0;
	   // Clearing Automatik_Fahrt, from a key, the coroutine's own end or the shutdown, stops the
	   // coroutine by the same name it was started with.
	   StopCoroutine ("Auto_Fahrt");
      }
	 
	 
	  //Nebel an aus
     if(Nebel_An == 1)
 	  {
      Nebel_L.particleEmitter.emit = true;
      Nebel_R.particleEmitter.emit = true;
 	  }
     else 
      {
	  Nebel_L.particleEmitter.emit = false;
      Nebel_R.particleEmitter.emit = false;
      }
	 
	 
	  //Nebel Farbe
      if(Licht_Steuerung_Kasse.Scheinwerfer_An == 1  && Licht_Steuerung_Kasse.Scheinwerfer_Strobo == 0)
	   {
	    // With headlights on and no strobe, auto mode colours each fog side from its own headlight
	    // and otherwise from the shared colour. Colour 0 selects the white material.
	    if(Licht_Steuerung_Kasse.Scheinwerfer_Auto_An == 1)
	    {
	     if(Licht_Steuerung_Kasse.Scheinwerfer_L_Farbe == 0)
	      {		
	       Nebel_L_Farbe.material = Nebel_W_Mat;
	      }else{
		   Nebel_L_Farbe.material = Nebel_B_Mat;
	  	  }
	     if(Licht_Steuerung_Kasse.Scheinwerfer_R_Farbe == 0)
	      {		
	       Nebel_R_Farbe.material = Nebel_W_Mat;
	      }else{
		   Nebel_R_Farbe.material = Nebel_B_Mat;
	      }
	    }else{
	
	  	 if(Licht_Steuerung_Kasse.Scheinwerfer_Farbe == 0)
	      {		
	       Nebel_L_Farbe.material = Nebel_W_Mat;
		   Nebel_R_Farbe.material = Nebel_W_Mat;
	      }else{
		   Nebel_L_Farbe.material = Nebel_B_Mat;
		   Nebel_R_Farbe.material = Nebel_B_Mat;
	  	  }
	    }
	   }else if (Licht_Steuerung_Kasse.Scheinwerfer_Strobo == 0){
		// Headlights off without strobe gives white fog. With strobe on, the shared headlight
		// colour decides.
		Nebel_L_Farbe.material = Nebel_W_Mat;
		Nebel_R_Farbe.material = Nebel_W_Mat;
		}else if (Licht_Steuerung_Kasse.Scheinwerfer_Farbe == 0){
		Nebel_L_Farbe.material = Nebel_W_Mat;
		Nebel_R_Farbe.material = Nebel_W_Mat;
	
	   } else {
	    Nebel_L_Farbe.material = Nebel_B_Mat;
		Nebel_R_Farbe.material = Nebel_B_Mat;
	   
		}


	 //Ausleger anzeige Geschwindigkeit
	 if(Ausleger_Bremse == 0)
      {	  
		// The target moves in 0.5 steps from 10, so a ramp in 0.5 steps from 0 lands on it exactly
		// instead of oscillating.
		if(Ausleger_Speed_Anzeige < Ausleger_Speed_Soll) 
		 {
	      Ausleger_Speed_Anzeige = Ausleger_Speed_Anzeige + 0.5f;
	     } 
		if(Ausleger_Speed_Anzeige > Ausleger_Speed_Soll) 
		 {
	      Ausleger_Speed_Anzeige = Ausleger_Speed_Anzeige - 0.5f;
	     }  
	  } else {
		
		if(Ausleger_Speed_Anzeige > 0) 
		 {
	      Ausleger_Speed_Anzeige = Ausleger_Speed_Anzeige - 0.5f;
	     }  
		// Snapping values no greater than 0.5 to 0 keeps the displayed value from stepping below
		// zero.
		if(Ausleger_Speed_Anzeige <= 0.5f) 
		 {
	      Ausleger_Speed_Anzeige = 0;
	     }  
	     
	  
	  }
	// The positive-direction swing runs only for brake 0 or 4.
	if(Ausleger_Schwingen == 1  && Ausleger_Bremse != 1 && Ausleger_Bremse != 2 && Ausleger_Bremse != 3)
	 {
	   // With Winkel_Soll 3, the turning point is 3 - 2.31 = 0.69 degrees.
	   Ausleger_Winkel_Soll_2 = Ausleger_Winkel_Soll - Ausleger_Winkel_Soll/1.3f;
	   
	   Achse.Rotate (0, 0, Ausleger_Speed_2/50);
	   Ausleger_Winkel += Ausleger_Speed_2/50;
	   
 	   // Past the turning point the rate drops by 0.25 + Soll/150 each tick. Once it falls below
 	   // 0.5, the direction flips to 2 and the amplitude is adjusted.
 	   if(Ausleger_Winkel >= Ausleger_Winkel_Soll_2) //Links
	    {
		 Ausleger_Speed_2 = Ausleger_Speed_2 - 0.25f - Ausleger_Winkel_Soll/150;
   		  
	      if(Ausleger_Speed_2 < 0.5f)
	       {
	        Ausleger_Schwingen = 2;
	       
	        //Normale Ausschwingung
	        if(Ausleger_Winkel_Soll_Max <= 11 && Ausleger_Winkel > 15 && Ausleger_Bremse == 4) //Wenn normale Ausschwingung
	         {
	          // Two of these counts, together with Bremsbereit, move brake 4 to 3.
	          Ausleger_Auspendeln = Ausleger_Auspendeln + 1;
	         }

	      
		    // The amplitude moves toward Ausleger_Speed by at most 15 per half swing. With
		    // Soll_Max 10 and speed 40, the difference of 30 gives +15 (25), then +15 again (40),
		    // then no change.
		    if(Ausleger_Winkel_Soll_Max < Ausleger_Speed)
		      {
		       if(Ausleger_Speed-Ausleger_Winkel_Soll_Max < 15) 
		        {
			     Ausleger_Winkel_Soll = Ausleger_Winkel_Soll + (Ausleger_Speed - Ausleger_Winkel_Soll_Max);
			     Ausleger_Winkel_Soll_Max = Ausleger_Winkel_Soll_Max + (Ausleger_Speed - Ausleger_Winkel_Soll_Max);
		        }
		       else
		        {
			     Ausleger_Winkel_Soll = Ausleger_Winkel_Soll + 15;
			     Ausleger_Winkel_Soll_Max = Ausleger_Winkel_Soll_Max + 15;
		        }	  	
		      }
		      	
		    if(Ausleger_Winkel_Soll_Max > Ausleger_Speed)
		      {
		       if(Ausleger_Winkel_Soll_Max - Ausleger_Speed < 15) 
		        {
			     Ausleger_Winkel_Soll = Ausleger_Winkel_Soll - (Ausleger_Winkel_Soll_Max - Ausleger_Speed);
			     Ausleger_Winkel_Soll_Max = Ausleger_Winkel_Soll_Max - (Ausleger_Winkel_Soll_Max - Ausleger_Speed);
		        }
		       else
		        {
			     Ausleger_Winkel_Soll = Ausleger_Winkel_Soll - 15;
			     Ausleger_Winkel_Soll_Max = Ausleger_Winkel_Soll_Max - 15;
		        }	  	
		      }
		      
		   }
 		}
		else
		{
 		 // Below the turning point the rate builds up to a cap of 20 + Soll/1.5. With Soll 30, the
 		 // cap is 40 and the step is 0.5 + 0.375 = 0.875.
 		 if (Ausleger_Speed_2 < 20 + Ausleger_Winkel_Soll/1.5)
	      {
  		   Ausleger_Speed_2 = Ausleger_Speed_2 + 0.5f  + Ausleger_Winkel_Soll/80;
  	      }
		
		}
	 }
	
	// Mirror of the positive swing, with negated turning point, acceleration and deceleration.
	if(Ausleger_Schwingen == 2 && Ausleger_Bremse != 1 && Ausleger_Bremse != 2 && Ausleger_Bremse != 3)
	 {
	   Ausleger_Winkel_Soll_2 = -Ausleger_Winkel_Soll + Ausleger_Winkel_Soll/1.3f;
	   
	   Achse.Rotate (0, 0, Ausleger_Speed_2/50);
	   Ausleger_Winkel += Ausleger_Speed_2/50;
	   
 	   if(Ausleger_Winkel <= Ausleger_Winkel_Soll_2) //rechts
	    {
		 Ausleger_Speed_2 = Ausleger_Speed_2 + 0.25f + Ausleger_Winkel_Soll/150;   
		  
	      if(Ausleger_Speed_2 > -0.5f)
	       {
	        Ausleger_Schwingen = 1;
	       
	        //Normale Ausschwingung
	        if(Ausleger_Winkel_Soll_Max <= 11 && Ausleger_Winkel < -15 && Ausleger_Bremse == 4) //Wenn normale Ausschwingung
	         {
	          Ausleger_Auspendeln = Ausleger_Auspendeln + 1;
	         }

	      
		    if(Ausleger_Winkel_Soll_Max < Ausleger_Speed)
		      {
		       if(Ausleger_Speed-Ausleger_Winkel_Soll_Max < 15) 
		        {
			     Ausleger_Winkel_Soll = Ausleger_Winkel_Soll + (Ausleger_Speed - Ausleger_Winkel_Soll_Max);
			     Ausleger_Winkel_Soll_Max = Ausleger_Winkel_Soll_Max + (Ausleger_Speed - Ausleger_Winkel_Soll_Max);
		        }
		       else
		        {
			     Ausleger_Winkel_Soll = Ausleger_Winkel_Soll + 15;
			     Ausleger_Winkel_Soll_Max = Ausleger_Winkel_Soll_Max + 15;
		        }	  	
		      }
		      	
		    if(Ausleger_Winkel_Soll_Max > Ausleger_Speed)
		      {
		       if(Ausleger_Winkel_Soll_Max - Ausleger_Speed < 15) 
		        {
			     Ausleger_Winkel_Soll = Ausleger_Winkel_Soll - (Ausleger_Winkel_Soll_Max - Ausleger_Speed);
			     Ausleger_Winkel_Soll_Max = Ausleger_Winkel_Soll_Max - (Ausleger_Winkel_Soll_Max - Ausleger_Speed);
		        }
		       else
		        {
			     Ausleger_Winkel_Soll = Ausleger_Winkel_Soll - 15;
			     Ausleger_Winkel_Soll_Max = Ausleger_Winkel_Soll_Max - 15;
		        }	  	
		      }
		      
		   }
 		}
		else
		{
 		 if (Ausleger_Speed_2 > -20 - Ausleger_Winkel_Soll/1.5)
	      {
  		   Ausleger_Speed_2 = Ausleger_Speed_2 - 0.5f - Ausleger_Winkel_Soll/80;
  	      }
		
		}
	 }

	 //Ausleger Bremsbereit zeigen
	 if(Ausleger_Bremsbereit == 1 && Ausleger_Bremse == 4 && Ausleger_Auspendeln >= 2)
	  {
	   // Bremsbereit is computed at the end of the previous tick, so braking starts one tick after
	   // the boom qualifies.
	   Ausleger_Bremse = 3;
	  }
  
	 if(Ausleger_Bremse == 4)
	  {
	   // Under brake 4 the amplitude target is 10, so the turns walk the amplitude back down until
	   // Soll_Max is no more than 11, which the readiness check requires.
	   Ausleger_Speed = 10;
	  }
	 else 
	  {
      Ausleger_Speed = Ausleger_Speed_Anzeige;//hoch und runter zaehlen bei aendern Geschwindigkeit Anzeige
      }
	 

     // Braking only advances while the direction is 2. Since the swing blocks skip brake 3, the
     // direction stays 2 throughout. Stages in Ausleger_Bremsen pull the rate toward -20, -15, 9
     // and then 8 inside fixed angle windows. Stage 4 lowers it 0.25 per tick, and at 0.3 or less
     // the brake moves to 2.
     if(Ausleger_Bremse == 3 && Ausleger_Schwingen == 2)
     {
      Achse.Rotate (0, 0, Ausleger_Speed_2/50);
      Ausleger_Winkel += Ausleger_Speed_2/50;
     
	  if(Ausleger_Winkel > -5 && Ausleger_Winkel < 15 && Ausleger_Bremsen == 0)
	   {
	    Ausleger_Bremsen = 1;
	   }
		
	  if(Ausleger_Winkel > 15 && Ausleger_Bremsen == 0)
	   { 
        if(Ausleger_Speed_2 > -20) Ausleger_Speed_2 = Ausleger_Speed_2 - 0.5f;
        if(Ausleger_Speed_2 < -20) Ausleger_Speed_2 = Ausleger_Speed_2 + 0.5f;
 	   }
	  else 
	   { 
	    if(Ausleger_Winkel < 0 && Ausleger_Winkel > -5 && Ausleger_Bremsen == 1)
	     {
	      Ausleger_Bremsen = 2;
	     }
		
	    if(Ausleger_Winkel > -5 && Ausleger_Winkel < 15 && Ausleger_Bremsen == 1)
	     { 
          if(Ausleger_Speed_2 > -15) Ausleger_Speed_2 = Ausleger_Speed_2 - 0.5f;
          if(Ausleger_Speed_2 < -15) Ausleger_Speed_2 = Ausleger_Speed_2 + 0.5f;
 	     }
	    else 
	     { 

	      if(Ausleger_Winkel > -3 && Ausleger_Winkel > -75 && Ausleger_Bremsen == 2 && Ausleger_Speed_2 > 8)
	       {
	        Ausleger_Bremsen = 3;
	       }

	      if(Ausleger_Winkel < -3 && Ausleger_Winkel > -75 && Ausleger_Bremsen == 2)
	       { 
            if(Ausleger_Speed_2 > 9) Ausleger_Speed_2 = Ausleger_Speed_2 - 0.25f;
            if(Ausleger_Speed_2 < 9) Ausleger_Speed_2 = Ausleger_Speed_2 + 0.25f;
 	       }
	      else 
	       { 

           if(Ausleger_Winkel > -2 && Ausleger_Winkel > -4 && Ausleger_Bremsen == 3 && Ausleger_Speed_2 < 9)
	        {
	         Ausleger_Bremsen = 4;
	        }
		
	      
	       if(Ausleger_Winkel < -2 && Ausleger_Winkel > -4 && Ausleger_Bremsen == 3)
	        { 
             if(Ausleger_Speed_2 > 8) Ausleger_Speed_2 = Ausleger_Speed_2 - 0.25f;
             if(Ausleger_Speed_2 < 8) Ausleger_Speed_2 = Ausleger_Speed_2 + 0.25f;
 	        }
	       else 
	        {


          if(Ausleger_Speed_2 > 0 && Ausleger_Bremsen == 4)
	        { 
  	         Ausleger_Speed_2 = Ausleger_Speed_2 - 0.25f;

			 if(Ausleger_Speed_2 <= 0.3f)
			  {
			   Ausleger_Speed_2 = 0;
			   Ausleger_Bremse = 2;
			  }
 	        }
		   }
	      }
		 }
		}
	  }
      // The boom creeps toward 0 at 0.004 degrees per tick, well inside the plus or minus 0.05
      // window. There everything resets to rest, brake 1 and direction 0.
      if(Ausleger_Bremse == 2)
       {
	    Achse.Rotate (0, 0, Ausleger_Speed_2/50);
        Ausleger_Winkel += Ausleger_Speed_2/50;
        if(Ausleger_Winkel > 0) 
	     {
	      Ausleger_Speed_2 = -0.2f;
	  	 }
       else if (Ausleger_Winkel < 0)
	     {
	      Ausleger_Speed_2 = 0.2f;
		  }
        if(Ausleger_Winkel > -0.05f && Ausleger_Winkel < 0.05f)
	     {
		  Ausleger_Speed_2 = 0;
		  Ausleger_Bremse = 1;
		  Ausleger_Schwingen = 0;
		  Ausleger_Auspendeln = 0;
		  Ausleger_Bremsen = 0;
		 }
	   }

	  // Ready for braking means a small amplitude, moving toward negative angles, and beyond +15
	  // degrees.
	  if(Ausleger_Winkel_Soll_Max <= 11 && Ausleger_Schwingen == 2 && Ausleger_Winkel > 15)
	   {
	    Ausleger_Bremsbereit = 1;
	   } else {
	    Ausleger_Bremsbereit = 0;
        }

	
	//Ausleger teleskopieren
	if(Ausleger_Teleskop == 1)
	 {
	   // Raising moves Ausleger_U up; the bolts only begin once the full height is reached.
	   if(Ausleger_Teleskop_Pos < 1.055f)
	    {
		 Ausleger_U.Translate (0, 0.002f, 0);
		 Ausleger_Teleskop_Pos = Ausleger_Teleskop_Pos + 0.002f;
		}
	   else
 	    {
		 Ausleger_Teleskop = 2;
		}
	 }
	 
	if(Ausleger_Teleskop == 2)
	 {
	   // The three bolts slide together along local -z for 100 ticks. The lift counts as raised
	   // (3) only after they are done.
	   if(Ausleger_Bolzen_Pos < 0.2f)
	    {
		 Ausleger_Bolzen_1.Translate (0, 0, -0.002f);
		 Ausleger_Bolzen_2.Translate (0, 0, -0.002f);
		 Ausleger_Bolzen_3.Translate (0, 0, -0.002f);
		 Ausleger_Bolzen_Pos = Ausleger_Bolzen_Pos + 0.002f;
		}
	   else
 	    {
		 Ausleger_Teleskop = 3;
		}
	 }	 
 
	// Lowering reverses the order: the bolts are withdrawn first, then Ausleger_U moves down to 0.
	if(Ausleger_Teleskop == 4)
	 {
	   if(Ausleger_Bolzen_Pos > 0)
	    {
		 Ausleger_Bolzen_1.Translate (0, 0, 0.002f);
		 Ausleger_Bolzen_2.Translate (0, 0, 0.002f);
		 Ausleger_Bolzen_3.Translate (0, 0, 0.002f);
		 Ausleger_Bolzen_Pos = Ausleger_Bolzen_Pos - 0.002f;
		}
	   else
 	    {
		 Ausleger_Teleskop = 5;
		} 
	 }
	if(Ausleger_Teleskop == 5)
	 {
	   if(Ausleger_Teleskop_Pos > 0)
	    {
		 Ausleger_U.Translate (0, -0.002f, 0);
		 Ausleger_Teleskop_Pos = Ausleger_Teleskop_Pos - 0.002f;
		}
	   else
 	    {
		 Ausleger_Teleskop = 0;
		}
	 }
     //Drehkranz drehen 
	 if(Drehkranz_Drehen == 1 || Drehkranz_Vorruecken == 1)
	  {
	   if(Drehkranz_Vorruecken == 0)
	    {
	     Drehkranz_Speed_Soll_2 = Drehkranz_Speed_Soll;
		}
	   else 
	    {
	     Drehkranz_Speed_Soll_2 = 5;
		}
	   
	   if(Drehkranz_Speed < Drehkranz_Speed_Soll_2) 
		 {
	      Drehkranz_Speed = Drehkranz_Speed + 0.5f;
	     } 
	   if(Drehkranz_Speed > Drehkranz_Speed_Soll_2) 
		 {
	      Drehkranz_Speed = Drehkranz_Speed - 0.5f;
	     }  
	  }

	 if(Drehkranz_Drehen == 2 || Drehkranz_Vorruecken == 2)
	  {
	   if(Drehkranz_Vorruecken == 0)
	    {
	     Drehkranz_Speed_Soll_2 = -Drehkranz_Speed_Soll;
	    }
	   else 
	    {
   	     Drehkranz_Speed_Soll_2 = -5;
		}
	     	  
	   if(Drehkranz_Speed < Drehkranz_Speed_Soll_2) 
		 {
	      Drehkranz_Speed = Drehkranz_Speed + 0.5f;
	     } 
	   if(Drehkranz_Speed > Drehkranz_Speed_Soll_2) 
		 {
	      Drehkranz_Speed = Drehkranz_Speed - 0.5f;
	     }  
	  }
	  
	 // Braking ramps speed in 0.5 steps to exactly 0, which lies inside the window, and then holds
	 // (2).
	 if(Drehkranz_Bremse == 1)
	  {
	   if(Drehkranz_Speed < 0) 
		 {
	      Drehkranz_Speed = Drehkranz_Speed + 0.5f;
	     } 
	   if(Drehkranz_Speed > 0) 
		 {
	      Drehkranz_Speed = Drehkranz_Speed - 0.5f;
	     } 
	   if(Drehkranz_Speed > -0.5f && Drehkranz_Speed < 0.5f)
	    {
	     Drehkranz_Bremse = 2;
        }
	  }

	 // While held, the turntable moves only for positioning and only while the wagon hydraulics
	 // are off. In brake states 0 and 1 it turns by speed/50 every tick.
	 if(Drehkranz_Bremse == 2)
	     {
		  if(Hydraulik_Steuerung_Wagen.Hydraulik_On == 0) 
		   {
		    if(Drehkranz_Vorruecken == 0)
		     {
	         Drehkranz.Rotate (0, 0, 0);
		     }else{
	         Drehkranz.Rotate (0, Drehkranz_Speed/50, 0);  
		     }
		   }
		 } else {
	  Drehkranz.Rotate (0, Drehkranz_Speed/50, 0);
	  }
	 
	    

	//Buegel hochfahren
	if(Buegel_Auf == 1 && Buegel_Pos < 190) 
	 {
	  // Pair k (01/18, 02/17, up to 09/10) turns 0.5 degrees per tick while Buegel_Pos lies
	  // strictly between 10(k-1) and 10(k-1)+100. The bars open in a wave from the outer pairs
	  // inward, each by the same total.
	  if(Buegel_Pos > 0 && Buegel_Pos < 100)
	    {	 
	     Buegel_01.Rotate (-0.5f, 0, 0);
	     Buegel_18.Rotate (-0.5f, 0, 0);
	    }

	  if(Buegel_Pos > 10 && Buegel_Pos < 110)
	    {
 	     Buegel_02.Rotate (-0.5f, 0, 0);
	     Buegel_17.Rotate (-0.5f, 0, 0);
	    }
	    		
	  if(Buegel_Pos > 20 && Buegel_Pos < 120)
	    {
	     Buegel_03.Rotate (-0.5f, 0, 0);
	     Buegel_16.Rotate (-0.5f, 0, 0);
	    }

	  if(Buegel_Pos > 30 && Buegel_Pos < 130)
	    {
	     Buegel_04.Rotate (-0.5f, 0, 0);
	     Buegel_15.Rotate (-0.5f, 0, 0);
	    }
	    		
	  if(Buegel_Pos > 40 && Buegel_Pos < 140)
	    {
	     Buegel_05.Rotate (-0.5f, 0, 0);
	     Buegel_14.Rotate (-0.5f, 0, 0);
	    }

	  if(Buegel_Pos > 50 && Buegel_Pos < 150)
	    {
	     Buegel_06.Rotate (-0.5f, 0, 0);
	     Buegel_13.Rotate (-0.5f, 0, 0);
	    }
	    		
	  if(Buegel_Pos > 60 && Buegel_Pos < 160)
	    {
	     Buegel_07.Rotate (-0.5f, 0, 0);
	     Buegel_12.Rotate (-0.5f, 0, 0);
	    }

	  if(Buegel_Pos > 70 && Buegel_Pos < 170)
	    {
	     Buegel_08.Rotate (-0.5f, 0, 0);
	     Buegel_11.Rotate (-0.5f, 0, 0);
	    }
	    		
	  if(Buegel_Pos > 80 && Buegel_Pos < 180)
	    {
	     Buegel_09.Rotate (-0.5f, 0, 0);
	     Buegel_10.Rotate (-0.5f, 0, 0);
	    }
	    		   	 
	  Buegel_Pos = Buegel_Pos + 0.5f;
	 }

	//Buegel runterziehen
	if(Buegel_Auf == 0 && Buegel_Pos > 0) 
	 {
	  // Closing checks the same windows before the count drops, so each pair turns back by exactly
	  // the amount it opened.
	  if(Buegel_Pos > 0 && Buegel_Pos < 100)
	    {	 
	     Buegel_01.Rotate (0.5f, 0, 0);
	     Buegel_18.Rotate (0.5f, 0, 0);
	    }

	  if(Buegel_Pos > 10 && Buegel_Pos < 110)
	    {
 	     Buegel_02.Rotate (0.5f, 0, 0);
	     Buegel_17.Rotate (0.5f, 0, 0);
	    }
	    		
	  if(Buegel_Pos > 20 && Buegel_Pos < 120)
	    {
	     Buegel_03.Rotate (0.5f, 0, 0);
	     Buegel_16.Rotate (0.5f, 0, 0);
	    }

	  if(Buegel_Pos > 30 && Buegel_Pos < 130)
	    {
	     Buegel_04.Rotate (0.5f, 0, 0);
	     Buegel_15.Rotate (0.5f, 0, 0);
	    }
	    		
	  if(Buegel_Pos > 40 && Buegel_Pos < 140)
	    {
	     Buegel_05.Rotate (0.5f, 0, 0);
	     Buegel_14.Rotate (0.5f, 0, 0);
	    }

	  if(Buegel_Pos > 50 && Buegel_Pos < 150)
	    {
	     Buegel_06.Rotate (0.5f, 0, 0);
	     Buegel_13.Rotate (0.5f, 0, 0);
	    }
	    		
	  if(Buegel_Pos > 60 && Buegel_Pos < 160)
	    {
	     Buegel_07.Rotate (0.5f, 0, 0);
	     Buegel_12.Rotate (0.5f, 0, 0);
	    }

	  if(Buegel_Pos > 70 && Buegel_Pos < 170)
	    {
	     Buegel_08.Rotate (0.5f, 0, 0);
	     Buegel_11.Rotate (0.5f, 0, 0);
	    }
	    		
	  if(Buegel_Pos > 80 && Buegel_Pos < 180)
	    {
	     Buegel_09.Rotate (0.5f, 0, 0);
	     Buegel_10.Rotate (0.5f, 0, 0);
	    }
	    		   	 
	  Buegel_Pos = Buegel_Pos - 0.5f;
	 }
	 
	 
	// If the cash box is not positioned or either hydraulic system is on while the desk is in use,
	// the desk is forced off. The boom brake is set straight to 1, lights and fog are turned off
	// and automatic mode is ended.
	if(Deichsel_Kasse.Kasse_Positioniert == 0 || Hydraulik_Steuerung_Wagen.Hydraulik_On == 1 || Hydraulik_Steuerung_Kasse.Hydraulik_On == 1)
	 {
	  if (Pult_On == 1) 
       {
        Pult_On = 0;
        Player.Pult_Active = 0;
        // The pump blocks run only while the desk is on, so both pumps are stopped here.
        Ausleger_Hydraulikpumpe_An = 0;
        Drehkranz_Hydraulikpumpe_An = 0;
        Ausleger_Hydraulik_Start.Stop();
        Ausleger_Hydraulik_An.Stop();
        Ausleger_Hydraulik_Stop.Play();
        Drehkranz_Hydraulik_Start.Stop();
        Drehkranz_Hydraulik_An.Stop();
        Drehkranz_Hydraulik_Stop.Play();
     	 Ausleger_Bremse = 1;
        Drehkranz_Bremse = 1;
        Drehkranz_Drehen = 0;
        Drehkranz_Vorruecken = 0;
        Licht_Steuerung_Kasse.Scheinwerfer_An = 0;
        Licht_Steuerung_Kasse.Lauflicht_Schrift_An = 0;
        Licht_Steuerung_Kasse.Lauflicht_Ausleger_An = 0;
        Licht_Steuerung_Kasse.Lauflicht_Stuetzen_An = 0;
        Licht_Steuerung_Kasse.Lauflicht_Rueckwand_An = 0;
        Licht_Steuerung_Kasse.Lauflicht_Kasse_An = 0;
        Licht_Steuerung_Kasse.Licht_Kasse_An = 0;
        Nebel_An = 0;
        Automatik_Fahrt = 0;
  	   }
	 }

     
	     
}


	




	/// <summary>
	/// Draws the status panel while the desk is on, and the entry prompt that turns the desk on
	/// with X.
	/// </summary>
	void OnGUI ()
	{		
	  GUILayout.BeginArea (new Rect (10, 10, 300, 300));
	  
	  if (Pult_On == 1)
      {
       GUILayout.Box ("Steuerpult aktiv!");
	   
	    if(Ausleger_Bremse == 0)
	     {
	      // "(B)" is appended whenever the brake state is not 0.
	      GUILayout.Box ("Ausleger: " + Mathf.Abs(Mathf.Round(Ausleger_Speed_Anzeige))+ "(" + Mathf.Round(Ausleger_Speed_Soll)  +")%");
	     }else{
	      GUILayout.Box ("Ausleger: " + Mathf.Abs(Mathf.Round(Ausleger_Speed_Anzeige))+ "(" + Mathf.Round(Ausleger_Speed_Soll)  +")%(B)");
 	      }
		  
  	    if(Drehkranz_Bremse == 0)
	     {
	      GUILayout.Box ("Gondel: " + Mathf.Abs(Mathf.Round(Drehkranz_Speed))+ "(" + Mathf.Round(Drehkranz_Speed_Soll)  +")%");
	     }else{
	      GUILayout.Box ("Gondel: " + Mathf.Abs(Mathf.Round(Drehkranz_Speed))+ "(" + Mathf.Round(Drehkranz_Speed_Soll)  +")%(B)");
 	      }
		      	 
  	    if(Ausleger_Teleskop == 0)
	     {
	      GUILayout.Box ("Ausleger: Abgesenkt");
	     }
  	    if(Ausleger_Teleskop == 1)
	     {
	      GUILayout.Box ("Ausleger: Hebt...");
	     }

  	    if(Ausleger_Teleskop == 2)
	     {
	      GUILayout.Box ("Ausleger: Sichert...");
	     }
		 
  	    if(Ausleger_Teleskop == 3)
	     {
	      GUILayout.Box ("Ausleger: Angehoben");
	     }
		 
  	    if(Ausleger_Teleskop == 4)
	     {
	      GUILayout.Box ("Ausleger: Entsichert...");
	     }
  	    if(Ausleger_Teleskop == 5)
	     {
	      GUILayout.Box ("Ausleger: Senkt...");
	     }
	     
  	    if(Buegel_Auf == 1)
	     {
		  // The bars count as open once Buegel_Pos passes 189, that is, at the 190 end stop.
		  if(Buegel_Pos > 189)
		   { 
	        GUILayout.Box ("Buegel: Geoeffnet");
	       } else {
	        GUILayout.Box ("Buegel: Oeffnet...");
	       }
	     }
  	    if(Buegel_Auf == 0)
	     {
		  if(Buegel_Pos < 1)
		   { 
	        GUILayout.Box ("Buegel: Geschlossen");
	       } else {
	        GUILayout.Box ("Buegel: Schliesst...");
	       }
	     }
	     
  	    if(Automatik_Fahrt == 0)
	     {
	      GUILayout.Box ("Automatikfahrt: Aus");
	     } else {
	      GUILayout.Box ("Automatikfahrt: Ein");
	     }
	     
	    // Music codes 1 to 3 show Play, 0 and 4 show Stop, and 5 shows Pause.
	    if(Audio_Steuerung_Kasse.Musik_Play == 1 || Audio_Steuerung_Kasse.Musik_Play == 2 || Audio_Steuerung_Kasse.Musik_Play == 3)
	     {
	      GUILayout.Box ("Musistatus: Play");
	     }
  	    if(Audio_Steuerung_Kasse.Musik_Play == 4 || Audio_Steuerung_Kasse.Musik_Play == 0)
	     {
	      GUILayout.Box ("Musistatus: Stop");
	     }
  	    if(Audio_Steuerung_Kasse.Musik_Play == 5)
	     {
	      GUILayout.Box ("Musistatus: Pause");
	     }
	     
	    GUILayout.Box ("Musiktitel:" + Audio_Steuerung_Kasse.Musik_Titel);
	    GUILayout.Box ("Musikvolume:" + Mathf.Round(Audio_Steuerung_Kasse.Volume_Sounds * 100));
	    // The echo delay is rounded to one decimal.
	    GUILayout.Box ("Verzoegerung Echo:" + Mathf.Round(AudioMicro.Verzoegerung_Echo * 10)/10 + "Sekunden");
	  }
	  	
	if(Pult_Enter_Show)
     {
      GUILayout.Box ("Druecke -X- zum benutzen des Steuerpultes!");
     if(Input.GetKey(KeyCode.X))
   	  {
  	   // Clearing the candidate stops FixedUpdate from raising the prompt again after the desk is
  	   // taken.
  	   Player_Coll = null;
	   Pult_Enter_Show = false;
	   
       Pult_On = 1;
       Player.Pult_Active = 1;
	  }
	 }

	   GUILayout.EndArea ();

	}
	
	
	
   /// <summary>
   /// Runs a scripted ride of about 260 seconds. It only sets the shared fields, and FixedUpdate
   /// performs the actual motion. The pump start sequence advances only while the desk is on.
   /// </summary>
   IEnumerator Auto_Fahrt() 
    {
	Automatik_Fahrt_Rotine = 1;
     
    // Pumps are only started if off, so a pump already running stays at 3.
    if(Ausleger_Hydraulikpumpe_An == 0) Ausleger_Hydraulikpumpe_An = 1;
    if(Drehkranz_Hydraulikpumpe_An == 0) Drehkranz_Hydraulikpumpe_An = 1;
	
    // Positioning stays on for these 5 seconds because the key-release cancel is disabled during
    // automatic mode.
    Drehkranz_Vorruecken = 1;
    yield return new WaitForSeconds(5);
    
    Buegel_Auf = 0;
	
	yield return new WaitForSeconds(9);

	Ausleger_Teleskop = 1;

	yield return new WaitForSeconds(13);
	
	Ausleger_Speed_Soll = 40;
	Drehkranz_Speed_Soll = 40;
	Drehkranz_Drehen = 1;
	Drehkranz_Bremse = 0;
    Drehkranz_Vorruecken = 0;
    yield return new WaitForSeconds(5);

	// Starts the swing toward negative angles with whatever Winkel_Soll remains, unlike the E and
	// T keys, which set it to 3.
	Ausleger_Schwingen = 2;
    Ausleger_Bremse = 0;
	Ausleger_Speed_2 = 0;
	
	yield return new WaitForSeconds(20);
	
	Drehkranz_Speed_Soll = 60;
	Ausleger_Speed_Soll = 90;
	
	yield return new WaitForSeconds(30);
	
	Drehkranz_Speed_Soll = 120;
	Ausleger_Speed_Soll = 150;
	
	yield return new WaitForSeconds(40);
	
	Drehkranz_Speed_Soll = 50;
	Ausleger_Speed_Soll = 100;
    // Seats tilt during the middle phase and are flattened again when the turn direction reverses.
    Sitze_Auf = 1;

	yield return new WaitForSeconds(30);
	
	Drehkranz_Speed_Soll = 120;
	Ausleger_Speed_Soll = 150;
	Drehkranz_Drehen = 2;
    Sitze_Auf = 0;
	
	
	yield return new WaitForSeconds(40);

	Drehkranz_Speed_Soll = 75;
	Ausleger_Speed_Soll = 10;	
	
	yield return new WaitForSeconds(30);
	
    // Requests the boom brake; the swing settles through states 3 and 2 during the following
    // waits.
    Ausleger_Bremse = 4;
		
	yield return new WaitForSeconds(5);
	
	Drehkranz_Speed_Soll = 10;
	Ausleger_Speed_Soll = 10;	

	yield return new WaitForSeconds(20);

	Drehkranz_Bremse = 1;
	Drehkranz_Drehen = 0;
	// Brakes the gondola and starts unlocking and lowering the boom.
	Ausleger_Teleskop = 4;

	yield return new WaitForSeconds(13);
	
	// Reopens the bars and clears both flags, so FixedUpdate does not restart the run.
	Buegel_Auf = 1;
    Automatik_Fahrt = 0;
	Automatik_Fahrt_Rotine = 0;
    }

}
