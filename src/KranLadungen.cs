/*
 * Lets a crane hook pick up this load. A trigger tagged KranHaken stores the hook and shows a
 * prompt with the chains. H then moves the load to the hook and links this body's hinge joint to
 * it, and Shift+H links the joint back to Leer, dropping the load.
 */
using UnityEngine;

public class KranLadungen : MonoBehaviour
{
		public Collider Enter_Object;
		public Collider Haken_Object;
		public Rigidbody Leer;
		public int Text_Show;
		public int Ladung_Aufgenommen;
		public GameObject Ketten;
	
		void OnTriggerEnter (Collider New_Object)
		{
				if (New_Object.CompareTag ("KranHaken")) {
						Enter_Object = New_Object;
						Text_Show = 1;
				}
		}
		
		void OnTriggerExit ()
		{
				Enter_Object = null;
				Text_Show = 0;
				if (Ladung_Aufgenommen == 0) {
						Ketten.active = false;
				}
		}
	
		
		void OnGUI ()
		{
		
				if (Text_Show == 1 && Einsteigen.Fahrfunktionen_An == 1) {
						GUILayout.BeginArea (new Rect (10, 10, 300, 200));
						GUILayout.Box ("Druecke -H- um die Ladung aufzunehmen!");
						GUILayout.EndArea ();
						Ketten.active = true;
						if (Input.GetKey ("h")) {
								Text_Show = 0;
				
								Haken_Object = Enter_Object;
								transform.position = (Haken_Object.transform.position);
								rigidbody.hingeJoint.connectedBody = Haken_Object.rigidbody;
								Ladung_Aufgenommen = 1;
						}
				}
				// This runs after the pick-up block, so Shift+H with the prompt showing hooks and
				// drops the load in the same call.
				if (Einsteigen.Fahrfunktionen_An == 1 && Input.GetKey ("h") && Input.GetKey ("left shift")) {
						rigidbody.hingeJoint.connectedBody = Leer;
						Ladung_Aufgenommen = 0;
						Haken_Object = null;
						Ketten.active = false;
				}
		}
}
