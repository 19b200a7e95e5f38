/*
 * Push button that moves Ausleger_Hydraulikpumpe_An from 0 to 1 when the console is on and no
 * automatic run is active; the model sinks on press and rises on release.
 */
using UnityEngine;

public class Button_Hydraulik_Ausleger_An : MonoBehaviour
{
    public Transform Knopf;					// Aktuelles Objekt in der Szene
	public static int Knopf_Active = 0;
	
	void OnMouseDown()
    {
		if (Pult_Steuerung_Kasse.Pult_On == 1 && Knopf_Active == 0)
		{ 
			// Any pump value other than 0 is left as it is, so a press during a running sequence
			// changes no state.
			if (Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An == 0 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
			{ 
				Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An = 1;
			}
			Knopf.localPosition = new Vector3 (Knopf.localPosition.x, Knopf.localPosition.y - 0.003f, Knopf.localPosition.z); 
			Knopf_Active = 1;
		}
	}
	
	void OnMouseUp()
    {
		if (Knopf_Active == 1)
		{
			Knopf.localPosition = new Vector3 (Knopf.localPosition.x, Knopf.localPosition.y + 0.003f, Knopf.localPosition.z); 
			Knopf_Active = 0;
		}
	}
}
