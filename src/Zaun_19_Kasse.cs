/*
 * Lets the player carry one fence section between two resting spots: Pos_Auf (state 1) and Pos_Ab
 * (state 2). Trigger callbacks choose the prompt and the drop spot, OnGUI maps the H key to
 * pick-up or drop, and FixedUpdate snaps the section to the holder or to its spot. The static
 * Ablege_Pos_Stat publishes the state for the neighbouring section to read. Leaving spot 2 waits
 * until Zaun_18_Kasse rests at spot 1. Leaving spot 1 has no neighbour to wait for, so this
 * section ends the chain.
 */
using UnityEngine;

public class Zaun_19_Kasse : MonoBehaviour {
	public Transform Pos_Auf;
	public Transform Pos_Ab;
	public Transform Spieler_Halterung;
	public int Ladung_Aufgenommen;
	public bool Ladung_Aufnehmen_Show;
	public bool Ladung_Ablegen_Show;
	public int Ablege_Pos = 2;
	public static int Ablege_Pos_Stat = 2;
	
	void OnTriggerEnter(Collider Enter_Object){
		if(Enter_Object.CompareTag("Spieler")){
			
			// Evaluated only when the player enters. Example: Zaun_18 carried publishes 0, so this
			// section at spot 2 offers no pick-up.
			if (Zaun_18_Kasse.Ablege_Pos_Stat == 1 && Ablege_Pos == 2) {
				Ladung_Aufnehmen_Show = true;
			}
			
			// No following section is checked, so from spot 1 the pick-up is always offered on
			// entry.
			if (Ablege_Pos == 1) {
				Ladung_Aufnehmen_Show = true;
			}
		}
		
		// The target spot is set on any touch, carried or not, and FixedUpdate follows the last
		// one touched.
		if (Enter_Object.CompareTag (Pos_Auf.tag)) {
			Ladung_Ablegen_Show = true;
			Ablege_Pos = 1;
		}
		
		if (Enter_Object.CompareTag ("Zauene_Ab")) {
			Ladung_Ablegen_Show = true;
			Ablege_Pos = 2;
		}
	}
	
	void OnTriggerExit(Collider Exit_Object){
		if(Exit_Object.CompareTag("Spieler")){
			if(Ladung_Aufgenommen == 0){
				Ladung_Aufnehmen_Show = false;
			}
		}
		
		if (Exit_Object.CompareTag (Pos_Auf.tag)) {
			Ladung_Ablegen_Show = false;
		}
		
		if (Exit_Object.CompareTag ("Zauene_Ab")) {
			Ladung_Ablegen_Show = false;
		}
	}
	
	void FixedUpdate () {
		Ablege_Pos_Stat = Ablege_Pos;
		
		if (Ladung_Aufgenommen == 1) {
			// Pos_Auf's collider is solid during carrying and returns to a trigger only once the
			// section rests at spot 2.
			Pos_Auf.collider.isTrigger = false;
			// Neighbours see neither spot while the section is carried.
			Ablege_Pos_Stat = 0;
			transform.position = Spieler_Halterung.transform.position;
			transform.rotation = Spieler_Halterung.transform.rotation;
		}
		
		if (Ladung_Aufgenommen == 0) {
			if(Ablege_Pos == 1){
				transform.position = Pos_Auf.transform.position;
				transform.rotation = Pos_Auf.transform.rotation;
			}
			if(Ablege_Pos == 2){
				Pos_Auf.collider.isTrigger = true;
				transform.position = Pos_Ab.transform.position;
				transform.rotation = Pos_Ab.transform.rotation;
			}
		}
	}
	
	void OnGUI(){
		if (Einsteigen.Fahrfunktionen_An == 0) {
			if (Ladung_Aufnehmen_Show) {
				if (Ladung_Aufgenommen == 0) {
					GUILayout.BeginArea (new Rect (10, 10, 300, 200));
					GUILayout.Box ("Druecke -H- um den Zaun aufzunehmen!");
					GUILayout.EndArea ();
					// GetKey reports a held key; the opposite Shift rule for the drop keeps one
					// press from doing both in one OnGUI pass.
					if (Input.GetKey (KeyCode.H) && !Input.GetKey (KeyCode.LeftShift)) {
						Ladung_Aufgenommen = 1;
						Ladung_Aufnehmen_Show = false;
					}
				}
			}
			if (Ladung_Aufgenommen == 1) {
				if(Ladung_Ablegen_Show){
					GUILayout.BeginArea (new Rect (10, 10, 300, 200));
					GUILayout.Box ("Druecke -H- um den Zaun abzulegen!");
					GUILayout.EndArea ();
					if (Input.GetKey (KeyCode.H) && Input.GetKey (KeyCode.LeftShift)) {
						Ladung_Aufgenommen = 0;
						Ladung_Ablegen_Show = false;
					}
				}
			}
		}
	}
}
