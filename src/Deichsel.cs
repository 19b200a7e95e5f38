/*
 * Couples this drawbar to a car or truck hitch. Entering a trigger tagged Anhaengerkupplung or
 * Anhaengerkupplung_LKW stores the hitch and shows a prompt. While driving functions are on, C
 * snaps this object to the hitch and connects the hinge joint. Rigidbody masses double as flags:
 * 501 marks a coupled hitch and 500 a free one. Shift+C, and for trucks Shift+V, uncouple once the
 * keys are released.
 */
using UnityEngine;

public class Deichsel : MonoBehaviour
{
		/// <summary>
		/// Static, so every Deichsel instance shares one coupled flag.
		/// </summary>
		public static int Anhaengen = 0;
		public Collider New_Object;
		public Collider Kupplung;
		public Collider Leer_2;
		public Rigidbody Leer;
		public Rigidbody Anhaengepunkt;
		public int Text_Show;
		public int Abhaengen;
		public int Anhaengen_Mode;
	
	
		void OnTriggerEnter (Collider Enter_Oject)
		{
				//Pkw
				if (Enter_Oject.CompareTag ("Anhaengerkupplung")) {
						New_Object = Enter_Oject;
						Text_Show = 1;
						Anhaengen_Mode = 1;
				}
		
		
				//Lkw
				if (Enter_Oject.CompareTag ("Anhaengerkupplung_LKW")) {
						New_Object = Enter_Oject;
						Text_Show = 1;
						Anhaengen_Mode = 2;
				}
		}
	
		void OnTriggerExit ()
		{
				Text_Show = 0;
		}
	
		void OnGUI ()
		{
		
				if (Einsteigen.Fahrfunktionen_An == 1) {
		
						if (Text_Show == 1) {
								GUILayout.BeginArea (new Rect (10, 10, 300, 200));
								GUILayout.Box ("Druecke -C- um anzuhaengen!");
								GUILayout.EndArea ();
				
				
								if (Input.GetKey ("c")) {
										Text_Show = 0;
										Anhaengen = 1;
										transform.position = (New_Object.transform.position);
										New_Object.rigidbody.mass = 501;
										Kupplung = New_Object;
										hingeJoint.connectedBody = New_Object.rigidbody;
								}
						}
			
						// Holding Shift+C only arms the release (1). It fires as 2 once either key
						// is let go, and only while the hitch still carries the 501 mark and
						// Anhaengepunkt weighs under 501.
						if (Anhaengen == 1 && Input.GetKey ("c") && Input.GetKey ("left shift")) {
								if (Anhaengepunkt.mass < 501 && Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502) {
										Abhaengen = 1;
								}
						} else {
								if (Abhaengen == 1) {
										Abhaengen = 2;
								}
						}
				
						if (Abhaengen == 2) {
								Abhaengen = 0;
								Anhaengen = 0;
								Anhaengen_Mode = 0;
								hingeJoint.connectedBody = Leer;
								Kupplung.rigidbody.mass = 500;
						}
						
						
						if (Anhaengen == 1 && Input.GetKey ("v") && Input.GetKey ("left shift")) {
								if (Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502 && Anhaengen_Mode == 2) {
										Abhaengen = 3;
								}
						} else {
								if (Abhaengen == 3) {
										Abhaengen = 4;
								}
						}
				
						if (Abhaengen == 4) {
								Abhaengen = 0;
								Anhaengen = 0;
								Anhaengen_Mode = 0;
								hingeJoint.connectedBody = Leer;
								Kupplung.rigidbody.mass = 500;
								
								// Shift+V pushes Anhaengepunkt's mass to 498 or 503. The block
								// below turns these into 500 or 501 once a hitch carries the 501
								// mark again.
								if (Anhaengepunkt.mass < 501) {
										Anhaengepunkt.mass = 498;
								}
								
								if (Anhaengepunkt.mass >= 501) {
										Anhaengepunkt.mass = 503;
								}		
								
								Kupplung = Leer_2;
						}
						
						if (Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502) {
								if (Anhaengepunkt.mass < 499) {
										Anhaengepunkt.mass = 500;
								}
								
								if (Anhaengepunkt.mass >= 502) {
										Anhaengepunkt.mass = 501;
								}
						}
				}
		}
}
