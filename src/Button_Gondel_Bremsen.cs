/*
 * Push button that stops the turning and sets the brake flag in Pult_Steuerung_Kasse when the
 * interlocks allow it; the model sinks on any press while Pult_On is 1 and rises on release.
 */
using UnityEngine;

public class Button_Gondel_Bremsen : MonoBehaviour
{
    public Transform Knopf;					// Aktuelles Objekt in der Szene
	public static int Knopf_Active = 0;
	
	void OnMouseDown()
    {
		if (Pult_Steuerung_Kasse.Pult_On == 1 && Knopf_Active == 0)
		{ 
			// This needs Drehkranz_Hydraulikpumpe_An 3, Ausleger_Teleskop 3 and Automatik_Fahrt 0;
			// otherwise the press only moves the model.
			if (Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Ausleger_Teleskop == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
			{
				Pult_Steuerung_Kasse.Drehkranz_Drehen = 0;
				Pult_Steuerung_Kasse.Drehkranz_Bremse = 1;
				Pult_Steuerung_Kasse.Drehkranz_Vorruecken = 0;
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
