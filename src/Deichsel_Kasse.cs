/*
 * Couples a drawbar to a tow ball through a hinge joint and uncouples it again, using rigidbody
 * mass values as markers of the coupling state. Trigger callbacks record the nearby ball and
 * whether the trailer sits on its positioned mark. OnGUI runs only while
 * Einsteigen.Fahrfunktionen_An is 1; it shows the prompts, reads C, Shift+C and Shift+V, and
 * publishes the result in the static Anhaengen.
 */
using UnityEngine;

public class Deichsel_Kasse : MonoBehaviour {
	
	public static int Anhaengen = 0;
	public int Text_Show;
	public int Abhaengen;
	public int Anhaengen_Mode;
	public int Kasse_Positioniert_2;
	public static int Kasse_Positioniert;
	public bool Kasse_Positioniert_Show;
	public Collider New_Object;
	public Collider Kupplung;
	public Collider Leer_2;
	public Rigidbody Leer;
	public Rigidbody Anhaengepunkt;

	void FixedUpdate () {
		//Feststellen, ob Kasse positioniert ist
			Kasse_Positioniert = Kasse_Positioniert_2;
			
	}
	
	void OnTriggerEnter (Collider Enter_Oject){
		if (Enter_Oject.CompareTag("Anhaengerkupplung_Kugel")){	
			New_Object = Enter_Oject;
			Text_Show = 1;		
			Anhaengen_Mode = 1;	
		}	
		if (Enter_Oject.CompareTag("Kasse_Auf")){	
			Kasse_Positioniert_Show = true;
			Kasse_Positioniert_2 = 1;
		}							
	}
	
	void OnTriggerExit (Collider Exit_Oject){	
		Text_Show = 0;
		if (Exit_Oject.CompareTag("Kasse_Auf")){
			Kasse_Positioniert_Show = false;	
			Kasse_Positioniert_2 = 0;}
	}
	
	void OnGUI () {
		if (Einsteigen.Fahrfunktionen_An == 1){	//Nur, wenn Fahrfunktionen an sind
		//zusätzlicher Text, wenn Kasse positioniert ist
			if (Anhaengen != 0 && Kasse_Positioniert_Show){	//Anzeigen des Textes	
				GUILayout.BeginArea(new Rect(10, 10, 300, 200));
				GUILayout.Box("Kasse positioniert!");
				GUILayout.EndArea();}
				
		//normaler Interaktionstext
			if (Text_Show == 1){
				GUILayout.BeginArea(new Rect(10, 10, 300, 200));
				GUILayout.Box("Druecke -C- um anzuhaengen!");
				GUILayout.EndArea();
	
				if (Input.GetKey (KeyCode.C)){
					Text_Show = 0;
					Anhaengen = 1;
					//Anhaengung der Deichsel angleichen
					transform.position = New_Object.transform.position;
					New_Object.rigidbody.mass = 501;
					Kupplung = New_Object;
					hingeJoint.connectedBody = New_Object.rigidbody;
				}
			}
			
			// Uncoupling is armed while Shift+C is held and carried out on release. On release, 1
			// becomes 2 in the else branch, and the block below resets in the same call, putting
			// the ball back to mass 500 and the joint onto Leer.
			if (Anhaengen == 1 && Input.GetKey (KeyCode.C) && Input.GetKey (KeyCode.LeftShift)){
				if (Anhaengepunkt.mass < 501 && Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502){	
					Abhaengen = 1;
				}
			} else {
				if (Abhaengen == 1){	
					Abhaengen = 2;}
			}
			
			if (Abhaengen == 2){	
				Abhaengen = 0;
				Anhaengen = 0;
				Anhaengen_Mode = 0;
				hingeJoint.connectedBody = Leer;
				Kupplung.rigidbody.mass = 500;	
			}
			
			//Spezialbedingung, wenn über die Anhängerkupplung abgekoppelt wird.
			if (Anhaengen == 1 && Input.GetKey (KeyCode.V) && Input.GetKey (KeyCode.LeftShift)){
				if (Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502 && Anhaengen_Mode == 2){	
					Abhaengen = 3;
				}
			} else {
				if (Abhaengen == 3){	
					Abhaengen = 4;}
			}

			if (Abhaengen == 4){	
				Abhaengen = 0;
				Anhaengen = 0;
				Anhaengen_Mode = 0;
				hingeJoint.connectedBody = Leer;
				Kupplung.rigidbody.mass = 500;	
				// Uncoupling from the hitch side also shifts Anhaengepunkt's mass: 500 becomes 498
				// and 501 becomes 503.
				if (Anhaengepunkt.mass < 501){Anhaengepunkt.mass = 498;}
				if (Anhaengepunkt.mass >= 501){Anhaengepunkt.mass = 503;}
				Kupplung = Leer_2;	
			}
			
			// While the held ball carries the coupled marker, Anhaengepunkt is pulled back into
			// 500..501, e.g. 498 becomes 500 and 503 becomes 501.
			if (Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502){
				if (Anhaengepunkt.mass < 499){Anhaengepunkt.mass = 500;}
				if (Anhaengepunkt.mass >= 502){Anhaengepunkt.mass = 501;}
			}
		}
	}
	
}
