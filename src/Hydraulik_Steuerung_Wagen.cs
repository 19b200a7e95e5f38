/*
 * Drives a vehicle's hydraulic crane rig from the keyboard in small fixed steps. A player entering
 * the trigger is remembered, FixedUpdate then raises the E prompt that OnGUI draws, and pressing E
 * there sets the shared static Hydraulik_On to 1. While it is 1, FixedUpdate reads held keys each
 * physics step and moves or turns each part by a fixed amount. Each part keeps a float counter
 * that bounds its travel and decides when wooden blocks, bolts and colliders switch. LeftShift
 * splits the number keys between the supports (without Shift) and the boom and turntable (with
 * Shift), and Shift+E switches the rig off.
 */
using UnityEngine;

public class Hydraulik_Steuerung_Wagen : MonoBehaviour {

/// <summary>
/// Static, so every instance and other scripts share one on/off state; 1 makes the controls in
/// FixedUpdate live.
/// </summary>
public static int Hydraulik_On = 0;

//////
// Player
/////
public Collider Player;
/// <summary>
/// The prompt is raised only when the collider stored in Player is this same collider.
/// </summary>
public Collider Player_Fix;
//////
// Hydraulik
/////
public float Stuetzkolben_V_Pos;
/// <summary>
/// Each of these counters tracks how far its part has moved from its start, in the units passed to
/// Translate or Rotate, and the range checks in FixedUpdate read only the counter, not the
/// transform.
/// </summary>
public float Stuetzkolben_H_Pos;
public float Stuetze_VL_Pos;
public float Stuetze_VR_Pos;
public float Stuetze_H_Pos;
public float Stange_L_Pos;
public float Stange_R_Pos;
public float Podium_Pos;
public float Podium_Aufgang_Pos;
public float Base_Hinten_Pos;
public float Stuetze_L_U_Pos;
public float Stuetze_L_O_Pos;
public float Stuetze_R_U_Pos;
public float Stuetze_R_O_Pos;
public float Achse_H_Pos;
public float Ausleger_O_Pos;
public float Ausleger_U_Pos;
/// <summary>
/// Static copy of Ausleger_U_Pos, taken at the start of each FixedUpdate before input is applied,
/// so it trails the field by one physics step.
/// </summary>
public static float   Ausleger_U_Pos_2;
/// <summary>
/// Used as a flag: 0 lets Shift+5 and Shift+6 turn the turntable by hand, and 1 means it is turning
/// back on its own.
/// </summary>
public float Drehkranz_Pos;
//////
// Objects
//////
public Transform Stuetzkolben_V;
public Transform Stuetzkolben_H;
public Transform Stuetze_VL;
public Transform Stuetze_VR;
public Transform Stuetze_HL;
public Transform Stuetze_HR;
public Transform Stange_LLV;
public Transform Stange_LLH;
public Transform Stange_LR;
public Transform Stange_RRV;
public Transform Stange_RRH;
public Transform Stange_RL;
public Transform PodiumV;
public Transform PodiumH;
public Transform Podium_Aufgang;
public Transform Base_Hinten;
public Transform Stuetze_VL_U;
public Transform Stuetze_VL_O;
public Transform Stuetze_VR_U;
public Transform Stuetze_VR_O;
public Transform Stuetze_HL_U;
public Transform Stuetze_HL_O;
public Transform Stuetze_HR_U;
public Transform Stuetze_HR_O;
public Transform Achse_H;
public Transform Achse_V;
public Transform Ausleger_O;
public Transform Ausleger_U;
public Transform Drehkranz;
public Transform Schrauben_VLU;
public Transform Schrauben_VRU;
public Transform Schrauben_VRO;
public Transform Schrauben_HLU;
public Transform Schrauben_HRU;
public Transform Schrauben_HRO;
public Transform Schrauben_AuslegerO;
/// <summary>
/// Their brakeTorque is set to 100 on every step while the rig is on.
/// </summary>
public WheelCollider Stuetzkolben_V_Collider;
public WheelCollider Stuetzkolben_H_Collider;
public WheelCollider Stuetze_VL_Collider;
public WheelCollider Stuetze_VR_Collider;
/// <summary>
/// Each is shown while the matching front support counter exceeds 0.24.
/// </summary>
public GameObject Stuetze_VL_Holz;
public GameObject Stuetze_VR_Holz;
public GameObject Podium_Aufgang_Holz;
//////
// Audio
/////
public AudioSource Hydraulik_Start;
public AudioSource Hydraulik_An;
public AudioSource Hydraulik_Stop;
//////
// Show
/////
public bool Hydraulik_Enter_Show;
/// <summary>
/// Set while the left upper arm waits in the range where its axis locks or unlocks; OnGUI shows the
/// message only while the rig is on.
/// </summary>
public bool Ausleger_Verriegelung_Show;
public bool Ausleger_Entriegelung_Show;

/// <summary>
/// Stores the player only when Hydraulik_On, Pult_Steuerung_Kasse.Pult_On,
/// Hydraulik_Steuerung_Kasse.Hydraulik_On and Einsteigen.Fahrfunktionen_An are all 0, so no prompt
/// is offered while any of them is set.
/// </summary>
void OnTriggerEnter(Collider Enter_Object)
{
	if(Enter_Object.CompareTag("Spieler") && Hydraulik_On == 0 && Pult_Steuerung_Kasse.Pult_On == 0 && Hydraulik_Steuerung_Kasse.Hydraulik_On == 0 && Einsteigen.Fahrfunktionen_An == 0)
	{
	Player = Enter_Object;
	}
}
/// <summary>
/// Leaving clears the stored player and the prompt, whatever the flags are.
/// </summary>
void OnTriggerExit(Collider Exit_Object)
{
	if(Exit_Object.CompareTag ("Spieler"))
	{
	Player = null;
	Hydraulik_Enter_Show = false;
	}
}
void FixedUpdate () {
	// This check only raises the prompt. Pressing E in OnGUI nulls Player, which stops this check
	// from raising it again.
	if(Player == Player_Fix) {
	Hydraulik_Enter_Show = true;
	}
	
	// Hydraulisches Pult öffnen bzw. schliessen
	// --------------------------------------
	Ausleger_U_Pos_2 = Ausleger_U_Pos;
	// Shift+E turns the rig off. Plain E only turns it on, through the OnGUI prompt.
	if (Hydraulik_On == 1 && Input.GetKey(KeyCode.E) && Input.GetKey(KeyCode.LeftShift)) 
		{
		Hydraulik_On = 0;
		Hydraulik_Start.Stop();
		Hydraulik_An.Stop();
		Hydraulik_Stop.Play();
		}
	// Motor
	// --------------------------------------
	if (Hydraulik_On == 1) {
	
	// The running loop starts only after the start sound has finished, and it restarts whenever it
	// has stopped.
	if(!Hydraulik_Start.isPlaying && Hydraulik_An.isPlaying == false){Hydraulik_An.Play();}
	// Stützpedalen Hinten
	// --------------------------------------
	Stuetzkolben_V_Collider.brakeTorque = 100;
	Stuetzkolben_H_Collider.brakeTorque = 100;
	
	// Each key moves the part by 0.001 per physics step. The counter runs from 0 to about 0.52,
	// which takes some 520 held steps. Because the bound is checked before the step, the counter
	// can end slightly past it.
	if (Input.GetKey(KeyCode.R) && Stuetzkolben_V_Pos > 0) 
		{
		Stuetzkolben_V.Translate(0,0.001f,0);
		Stuetzkolben_V_Pos = Stuetzkolben_V_Pos - 0.001f;
		}
	
	if (Input.GetKey(KeyCode.F) && Stuetzkolben_V_Pos < 0.52) 
		{
		Stuetzkolben_V.Translate(0,-0.001f,0);
		Stuetzkolben_V_Pos = Stuetzkolben_V_Pos + 0.001f;
		}
	if (Input.GetKey(KeyCode.T) && Stuetzkolben_H_Pos > 0) 
		{
		Stuetzkolben_H.Translate(0,0.001f,0);
		Stuetzkolben_H_Pos = Stuetzkolben_H_Pos - 0.001f;
		}
	
	if (Input.GetKey(KeyCode.G) && Stuetzkolben_H_Pos < 0.52) 
		{
		Stuetzkolben_H.Translate(0,-0.001f,0);
		Stuetzkolben_H_Pos = Stuetzkolben_H_Pos + 0.001f;
		}
	
	// Stützpedalen Links
	// --------------------------------------

	Stuetze_VL_Collider.brakeTorque = 100;
	Stuetze_VR_Collider.brakeTorque = 100;
	
	// The front supports range from 0 to about 0.57.
	if (Input.GetKey(KeyCode.Y) && Stuetze_VL_Pos > 0) 
		{
		Stuetze_VL.Translate(0,0.001f,0);
		Stuetze_VL_Pos = Stuetze_VL_Pos - 0.001f;
		}
	
	if (Input.GetKey(KeyCode.H) && Stuetze_VL_Pos < 0.57) 
		{
		Stuetze_VL.Translate(0,-0.001f,0);
		Stuetze_VL_Pos = Stuetze_VL_Pos + 0.001f;
		}
	
	// Past 0.24 the block is shown and the wheel collider stops being a trigger, so it collides;
	// at or below 0.24 it only reports overlaps.
	if (Stuetze_VL_Pos > 0.24) 
		{
		Stuetze_VL_Holz.active = true;
		Stuetze_VL_Collider.isTrigger = false;
		} 
		else 
		{
		Stuetze_VL_Holz.active = false;
		Stuetze_VL_Collider.isTrigger = true;
		}
		
	if (Input.GetKey(KeyCode.U) && Stuetze_VR_Pos > 0) 
		{
		Stuetze_VR.Translate(0,0.001f,0);
		Stuetze_VR_Pos = Stuetze_VR_Pos - 0.001f;
		}
	
	if (Input.GetKey(KeyCode.J) && Stuetze_VR_Pos < 0.57) 
		{
		Stuetze_VR.Translate(0,-0.001f,0);
		Stuetze_VR_Pos = Stuetze_VR_Pos + 0.001f;
		}
	
	if (Stuetze_VR_Pos > 0.24) 
		{
		Stuetze_VR_Holz.active = true;
		Stuetze_VR_Collider.isTrigger = false;
		} 
		else 
		{
		Stuetze_VR_Holz.active = false;
		Stuetze_VR_Collider.isTrigger = true;
		}
	// Horizontalstangen	
	// --------------------------------	
	if (Input.GetKey(KeyCode.I) && Stange_L_Pos < 180) 
		{
		Stange_LLV.Rotate(0,0.1f,0);
		Stange_LLH.Rotate(0,-0.1f,0);
		Stange_LR.Rotate(0,-0.05f,0);
		Stange_L_Pos = Stange_L_Pos + 0.1f;
		}
	
	if (Input.GetKey(KeyCode.K) && Stange_L_Pos > 0) 
		{
		Stange_LLV.Rotate(0,-0.1f,0);
		Stange_LLH.Rotate(0,0.1f,0);
		Stange_LR.Rotate(0,0.05f,0);
		Stange_L_Pos = Stange_L_Pos - 0.1f;
		}
		
	if (Input.GetKey(KeyCode.O) && Stange_R_Pos < 180) 
		{
		Stange_RRV.Rotate(0,-0.1f,0);
		Stange_RRH.Rotate(0,0.1f,0);
		Stange_RL.Rotate(0,0.05f,0);
		Stange_R_Pos = Stange_R_Pos + 0.1f;
		}
	
	if (Input.GetKey(KeyCode.L) && Stange_R_Pos > 0) 
		{
		Stange_RRV.Rotate(0,0.1f,0);
		Stange_RRH.Rotate(0,-0.1f,0);
		Stange_RL.Rotate(0,-0.05f,0);
		Stange_R_Pos = Stange_R_Pos - 0.1f;
		}
	// Podium
	// --------------------------------------
	if (Input.GetKey(KeyCode.M) && Podium_Pos < 90) 
		{
		PodiumV.Rotate(0.1f,0,0);
		PodiumH.Rotate(-0.2f,0,0);
		Podium_Pos = Podium_Pos + 0.1f;
		}
		
	if (Input.GetKey(KeyCode.N) && Podium_Pos > 0) 
		{
		PodiumV.Rotate(-0.1f,0,0);
		PodiumH.Rotate(0.2f,0,0);
		Podium_Pos = Podium_Pos - 0.1f;
		}
		
	if (Input.GetKey(KeyCode.B) && Podium_Aufgang_Pos < 105) 
		{
		Podium_Aufgang.Rotate(-0.1f,0,0);
		Podium_Aufgang_Pos = Podium_Aufgang_Pos + 0.1f;
		}
	
	if (Input.GetKey(KeyCode.V) && Podium_Aufgang_Pos > 0) 
		{
		Podium_Aufgang.Rotate(0.1f,0,0);
		Podium_Aufgang_Pos = Podium_Aufgang_Pos - 0.1f;
		}
	
	// The block appears only near the end of travel, above 104 of the 105 limit.
	if (Podium_Aufgang_Pos > 104) 
		{
		Podium_Aufgang_Holz.active = true;
		} else {
		Podium_Aufgang_Holz.active = false;
		}
		
	// Base_Hinten
	// --------------------------------------
	if (Input.GetKey(KeyCode.Alpha9) && !Input.GetKey(KeyCode.LeftShift))  		//9
		{
		if	(Base_Hinten_Pos < 4.64f) 
			{
			Base_Hinten.Translate(0,0,0.001f);
			Base_Hinten_Pos = Base_Hinten_Pos + 0.001f;
			} 
			else if (Stuetze_H_Pos < 0.225)
			{
			Stuetze_HL.Translate(0,-0.001f,0);
			Stuetze_HR.Translate(0,-0.001f,0);
			Stuetze_H_Pos = Stuetze_H_Pos + 0.001f;
			}
		}	
		
	if (Input.GetKey(KeyCode.Alpha0) && !Input.GetKey(KeyCode.LeftShift)) 		//0
		{
		if (Stuetze_H_Pos > 0) 
			{
			Stuetze_HL.Translate(0,0.001f,0);
			Stuetze_HR.Translate(0,0.001f,0);
			Stuetze_H_Pos = Stuetze_H_Pos - 0.001f;
			} else if (Base_Hinten_Pos > 0) 
			{
			Base_Hinten.Translate(0,0,-0.001f);
			Base_Hinten_Pos = Base_Hinten_Pos - 0.001f;
			}
		}	
	// Radi
	// Stuetze VR_U
	// --------------------------------------
	if (Input.GetKey(KeyCode.Alpha1) && !Input.GetKey(KeyCode.LeftShift) && Stuetze_R_U_Pos < 69) 
		{
		Stuetze_VR_U.Rotate(0,0,-0.05f);
		Stuetze_HR_U.Rotate(0,0,-0.05f);
		Stuetze_R_U_Pos = Stuetze_R_U_Pos + 0.05f;
		}
	
	if (Input.GetKey(KeyCode.Alpha2) && !Input.GetKey(KeyCode.LeftShift) && Stuetze_R_U_Pos > 0) 
		{
		Stuetze_VR_U.Rotate(0,0,0.05f);
		Stuetze_HR_U.Rotate(0,0,0.05f);
		Stuetze_R_U_Pos = Stuetze_R_U_Pos - 0.05f;
		}
	// Stuetze VR_O
	// --------------------------------------
	if (Input.GetKey(KeyCode.Alpha3) && !Input.GetKey(KeyCode.LeftShift) && Stuetze_R_O_Pos < 180) 
		{
		Stuetze_VR_O.Rotate(0,0,-0.05f);
		Stuetze_HR_O.Rotate(0,0,-0.05f);
		Stuetze_R_O_Pos = Stuetze_R_O_Pos + 0.05f;
		}
	
	if (Input.GetKey(KeyCode.Alpha4) && !Input.GetKey(KeyCode.LeftShift) && Stuetze_R_O_Pos > 0) 
		{
		Stuetze_VR_O.Rotate(0,0,0.05f);
		Stuetze_HR_O.Rotate(0,0,0.05f);
		Stuetze_R_O_Pos = Stuetze_R_O_Pos - 0.05f;
		}
	// Stuetze VL_U 
	// --------------------------------------
	if (Input.GetKey(KeyCode.Alpha5) && !Input.GetKey(KeyCode.LeftShift) && Stuetze_L_U_Pos < 70.9f) 
		{
		Stuetze_VL_U.Rotate(0,0,0.05f);
		Stuetze_HL_U.Rotate(0,0,0.05f);
		Stuetze_L_U_Pos = Stuetze_L_U_Pos + 0.05f;
		}
	
	if (Input.GetKey(KeyCode.Alpha6) && !Input.GetKey(KeyCode.LeftShift) && Stuetze_L_U_Pos > 0) 
		{
		Stuetze_VL_U.Rotate(0,0,-0.05f);
		Stuetze_HL_U.Rotate(0,0,-0.05f);
		Stuetze_L_U_Pos = Stuetze_L_U_Pos - 0.05f;
		}
	// Stuetze VL_O 
	// --------------------------------------

	if (Input.GetKey(KeyCode.Alpha7) && !Input.GetKey(KeyCode.LeftShift) && Stuetze_L_O_Pos < 180) 
		{
		if (Stuetze_L_O_Pos < 153.9f)
			{
			Stuetze_VL_O.Rotate(0,0,-0.05f);
			Stuetze_HL_O.Rotate(0,0,-0.05f);
			Stuetze_L_O_Pos = Stuetze_L_O_Pos + 0.05f;
			Ausleger_Entriegelung_Show = false;
			} else {
				Achse_H_Pos = Achse_H_Pos + 0.05f;
				if (Achse_H_Pos > 10) {
					Stuetze_VL_O.Rotate(0,0,-0.05f);
					Stuetze_HL_O.Rotate(0,0,-0.05f);
					Achse_H.Rotate(0,0,0.05f);
					Stuetze_L_O_Pos = Stuetze_L_O_Pos + 0.05f;
					Ausleger_Entriegelung_Show = false;
					} else {
					Ausleger_Entriegelung_Show = true;
					}
				}
		}
	
	// Above 153.9, holding 8 drains Achse_H_Pos. Above 10 the arm and Achse_H turn back together.
	// From 10 down to 0 nothing moves and the lock message shows. At 0 or below the arm turns back
	// alone while Achse_H_Pos keeps falling, until the arm drops under 153.9.
	if (Input.GetKey(KeyCode.Alpha8) && !Input.GetKey(KeyCode.LeftShift) && Stuetze_L_O_Pos > 0) 
		{
		if (Stuetze_L_O_Pos < 153.9f) 
			{
			Stuetze_VL_O.Rotate(0,0,0.05f);
			Stuetze_HL_O.Rotate(0,0,0.05f);
			Stuetze_L_O_Pos = Stuetze_L_O_Pos - 0.05f;
			Ausleger_Verriegelung_Show = false;
			} else {
				Achse_H_Pos = Achse_H_Pos - 0.05f;
				if (Achse_H_Pos > 10 ) {
					Stuetze_VL_O.Rotate(0,0,0.05f);
					Stuetze_HL_O.Rotate(0,0,0.05f);
					Achse_H.Rotate(0,0,-0.05f);
					Stuetze_L_O_Pos = Stuetze_L_O_Pos - 0.05f;
					Ausleger_Verriegelung_Show = false;
					} else {
					Ausleger_Verriegelung_Show = true;
					if (Achse_H_Pos <= 0) {
						Stuetze_VL_O.Rotate(0,0,0.05f);
						Stuetze_HL_O.Rotate(0,0,0.05f);
						Stuetze_L_O_Pos = Stuetze_L_O_Pos - 0.05f;
						}
					}
				}
		}
	// Copies the world rotation on every step, so Achse_V follows Achse_H.
	Achse_V.rotation = Achse_H.rotation;
	
	// Auslegerverlaengern 
	// --------------------------------------
	if (Input.GetKey(KeyCode.Alpha1) && Input.GetKey(KeyCode.LeftShift) && Ausleger_O_Pos < 2.45f) 										
		{
		Ausleger_O.Translate(0,0,0.002f);
		Ausleger_O_Pos = Ausleger_O_Pos + 0.002f;
		}
	
	if (Input.GetKey(KeyCode.Alpha2) && Input.GetKey(KeyCode.LeftShift) && Ausleger_O_Pos > 0) 										
		{
		Ausleger_O.Translate(0,0,-0.002f);
		Ausleger_O_Pos = Ausleger_O_Pos - 0.002f;
		}
	
	// The lower boom moves along negative local y as its counter rises toward 4.4.
	if (Input.GetKey(KeyCode.Alpha3) && Input.GetKey(KeyCode.LeftShift) && Ausleger_U_Pos < 4.4f) 										
		{
		Ausleger_U.Translate(0,-0.002f,0);
		Ausleger_U_Pos = Ausleger_U_Pos + 0.002f;
		}
	
	if (Input.GetKey(KeyCode.Alpha4) && Input.GetKey(KeyCode.LeftShift) && Ausleger_U_Pos > 0) 
		{
		Ausleger_U.Translate(0,0.002f,0);
		Ausleger_U_Pos = Ausleger_U_Pos - 0.002f;
		}
	
	// Achsen
	// --------------------------------------
	if (Stuetze_L_O_Pos > 179.5f)
		{
		Schrauben_VLU.gameObject.active = true;
		Schrauben_HLU.gameObject.active = true;
		} else {
		Schrauben_VLU.gameObject.active = false;
		Schrauben_HLU.gameObject.active = false;
		}
		
	if (Stuetze_R_O_Pos > 179.5f)
		{
		Schrauben_VRU.gameObject.active = true;
		Schrauben_HRU.gameObject.active = true;
		} else {
		Schrauben_VRU.gameObject.active = false;
		Schrauben_HRU.gameObject.active = false;
		}
		
	if (Stuetze_L_O_Pos > 179.5f && Stuetze_R_O_Pos > 179.5f)
		{
		Schrauben_VRO.gameObject.active = true;
		Schrauben_HRO.gameObject.active = true;
		} else {
		Schrauben_VRO.gameObject.active = false;
		Schrauben_HRO.gameObject.active = false;
		}
	
	// Shown only when the upper boom is within 0.01 of its 2.45 limit.
	if (Ausleger_O_Pos > 2.44f)
		{
		Schrauben_AuslegerO.gameObject.active = true;
		} else {
		Schrauben_AuslegerO.gameObject.active = false;
		}
	
	// Drehkranz drehen
	// --------------------------------------
	if (Input.GetKey(KeyCode.Alpha5) && Input.GetKey(KeyCode.LeftShift) && Drehkranz_Pos == 0)
		{
		Drehkranz.Rotate(0,0.05f,0);
		}
	 
	if (Input.GetKey(KeyCode.Alpha6) && Input.GetKey(KeyCode.LeftShift) && Drehkranz_Pos == 0)
		{
		Drehkranz.Rotate(0,-0.05f,0);
		}
	// Shift+7 starts the automatic return, which keeps running after the keys are released.
	if (Input.GetKey(KeyCode.Alpha7) && Input.GetKey(KeyCode.LeftShift))
		{
		Drehkranz_Pos = 1;
		}
	
	// Reads the real local yaw, which Unity reports from 0 to 360. It turns the yaw up by 0.1 per
	// step until it wraps to 1 or less. From 350 this takes about 100 steps; from 10 it goes the
	// long way round, about 3500 steps.
	if (Drehkranz_Pos == 1)
		{
		if (Drehkranz.localEulerAngles.y > 1)
			{
			Drehkranz.Rotate(0,0.1f,0);
			} else {
			Drehkranz_Pos = 0;
			}
		}
	}
}
	/// <summary>
	/// Draws into one 350 by 200 area at the top left. The E check here is what turns the rig on,
	/// and it runs only while the prompt is up.
	/// </summary>
	void OnGUI () 
	{
		GUILayout.BeginArea(new Rect (10,10,350,200));
		if (Hydraulik_On==1) {
		GUILayout.Box("Hydraulikanlage aktiv!");
		// Shows this object's own tilt rounded to two decimals: 12.3456 becomes 1234.56, rounds to
		// 1235, and shows as 12.35. The z angle is labelled X and the x angle is labelled Z.
		GUILayout.Box("X-Achse:" + Mathf.Round(transform.eulerAngles.z*100)/100);
		GUILayout.Box("Z-Achse:" + Mathf.Round(transform.eulerAngles.x*100)/100);
		}
		
		if(Hydraulik_Enter_Show) { 
		GUILayout.Box("Druecke -E- zum benutzen der Hydraulikanlage!");
			if (Input.GetKey(KeyCode.E) ) {
				// Clearing Player stops FixedUpdate from raising the prompt again while the rig is
				// on.
				Player = null;
			Hydraulik_Enter_Show = false;                        
			Hydraulik_On = 1;
				Hydraulik_Start.Play();
				Hydraulik_Stop.Stop();
			}
		}
		
		if(Ausleger_Verriegelung_Show && Hydraulik_On==1) { 
		GUILayout.Box("Ausleger wird gesichert!");
		}
		
		if(Ausleger_Entriegelung_Show && Hydraulik_On==1) { 
		GUILayout.Box("Ausleger wird entsichert!");
		}
		
		GUILayout.EndArea ();}
}
