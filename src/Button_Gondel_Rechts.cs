/*
 * Push button for direction 1, the mirror of Button_Gondel_Links: a press while Pult_On is 1
 * writes Drehkranz_Drehen or Drehkranz_Vorruecken, depending on the interlocks, and moves the
 * button model down, then back up on release.
 */
using UnityEngine;

public class Button_Gondel_Rechts : MonoBehaviour
{
    public Transform Knopf;					// Aktuelles Objekt in der Szene
	public static int Knopf_Active = 0;
	
	void OnMouseDown()
    {
		if (Pult_Steuerung_Kasse.Pult_On == 1 && Knopf_Active == 0)
		{ 
			// With pump 3, Ausleger_Teleskop 3 and Automatik_Fahrt 0, it starts turning with value
			// 1 and clears the brake and Vorruecken.
			if (Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Ausleger_Teleskop == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
			{
				Pult_Steuerung_Kasse.Drehkranz_Drehen = 1;
				Pult_Steuerung_Kasse.Drehkranz_Bremse = 0;
				Pult_Steuerung_Kasse.Drehkranz_Vorruecken = 0;
			}
			else if (Pult_Steuerung_Kasse.Drehkranz_Drehen == 0 && Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
			{
				Pult_Steuerung_Kasse.Drehkranz_Vorruecken = 1;
			}
			Knopf_Active = 1;
			Knopf.localPosition = new Vector3 (Knopf.localPosition.x, Knopf.localPosition.y - 0.003f, Knopf.localPosition.z);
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
