/*
 * Push button on the console: a press while Pult_On is 1 may change Buegel_Auf or Sitze_Auf in
 * Pult_Steuerung_Kasse, then sinks the button model 0.003 units, and the release lifts it again.
 */
using UnityEngine;

public class Button_Buegel_Zu : MonoBehaviour
{
    public Transform Knopf;				// Aktuelles Objekt in der Szene
	public static int Knopf_Active = 0;
	
	void OnMouseDown()
    {
		if (Pult_Steuerung_Kasse.Pult_On == 1 && Knopf_Active == 0)
		{ 
			// This needs pump state 3 and Automatik_Fahrt 0; then Ausleger_Teleskop 0 clears
			// Buegel_Auf, 3 sets Sitze_Auf, and any other value changes nothing.
			if (Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
			{
				if (Pult_Steuerung_Kasse.Ausleger_Teleskop == 0)
				{ 
					Pult_Steuerung_Kasse.Buegel_Auf = 0;
				}
				if (Pult_Steuerung_Kasse.Ausleger_Teleskop == 3)
				{ 
					Pult_Steuerung_Kasse.Sitze_Auf = 1;
				}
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
