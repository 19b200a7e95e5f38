/*
 * Makes a crane load follow either the crane hook or one of two rest points. Triggers record the
 * hook and which rest point is near. FixedUpdate snaps the object to the hook while it is carried
 * and to the chosen rest point otherwise. OnGUI offers pick up with H and put down with Shift+H,
 * but only while Einsteigen.Fahrfunktionen_An is 1.
 */
using UnityEngine;

public class Kranteile_Wagen : MonoBehaviour {

public Transform Pos_Auf;
public Transform Pos_Ab;
public Collider Haken;
public int Ladung_Aufgenommen;
public bool Ladung_Aufnehmen_Show;
public bool Ladung_Ablegen_Show;
/// <summary>
/// 1 means Pos_Auf and 2 means Pos_Ab. Starting at 2 keeps the load at Pos_Ab until it enters the
/// other zone.
/// </summary>
public int Ablege_Pos = 2;

void OnTriggerEnter(Collider Enter_Object){
	if (Enter_Object.CompareTag("KranHaken")){Ladung_Aufnehmen_Show = true; Haken = Enter_Object;}
	// Zones are matched by the tags of the rest-point objects themselves. If both share a tag, the
	// second check wins and Ablege_Pos ends as 2.
	if (Enter_Object.CompareTag(Pos_Auf.tag)){Ladung_Ablegen_Show = true; Ablege_Pos = 1;}
	if (Enter_Object.CompareTag(Pos_Ab.tag)){Ladung_Ablegen_Show = true; Ablege_Pos = 2;}
}

void OnTriggerExit(Collider Exit_Object){
	if(Exit_Object.CompareTag ("KranHaken") && Ladung_Aufgenommen == 0){Ladung_Aufnehmen_Show = false;}
	if(Exit_Object.CompareTag (Pos_Auf.tag)){Ladung_Ablegen_Show = false;}
	if(Exit_Object.CompareTag (Pos_Ab.tag)){Ladung_Ablegen_Show = false;}
}
void FixedUpdate () {
	// This runs every physics step, so the load is held on the hook or on its rest point
	// regardless of physics.
	if (Ladung_Aufgenommen == 1) {transform.position = Haken.transform.position; transform.rotation = Haken.transform.rotation;}
	if (Ablege_Pos == 1 && Ladung_Aufgenommen == 0) {transform.position = Pos_Auf.position; transform.rotation = Pos_Auf.rotation;}
	if (Ablege_Pos == 2 && Ladung_Aufgenommen == 0) {transform.position = Pos_Ab.position; transform.rotation = Pos_Ab.rotation;}
}

void OnGUI () 
	{
		if (Einsteigen.Fahrfunktionen_An == 1) {
		if(Ladung_Aufnehmen_Show && Ladung_Aufgenommen == 0) { 
		GUILayout.BeginArea(new Rect (10,10,300,200));
		GUILayout.Box("Druecke -H- um die Ladung aufzunehmen!");
		GUILayout.EndArea ();
			if (Input.GetKey(KeyCode.H) ) {
				Ladung_Aufgenommen = 1;
				Ladung_Aufnehmen_Show = false;
				}
			}
		

		if(Ladung_Aufgenommen == 1 && Ladung_Ablegen_Show) {
			GUILayout.BeginArea(new Rect (10,10,300,200));
			GUILayout.Box("Druecke -H- um die Ladung abzulegen!");
			GUILayout.EndArea ();
			if (Input.GetKey(KeyCode.H) && Input.GetKey(KeyCode.LeftShift)) {
				Ladung_Aufgenommen = 0;
				Ladung_Ablegen_Show = false;
				if (Ablege_Pos == 1) {transform.position  = Pos_Auf.position; transform.rotation = Pos_Auf.rotation;}
				if (Ablege_Pos == 2) {transform.position = Pos_Ab.position; transform.rotation = Pos_Ab.rotation;}
				}
			}
		}
	}
}
