/*
 * Push button that, while Pult_On is 1, sets Scheinwerfer_Farbe to 0, the counterpart of the 1
 * written by Button_Flutlicht_Blau, and moves the button model down and back up.
 */
using UnityEngine;

public class Button_Flutlicht_Weiss : MonoBehaviour
{
    public Transform Knopf;				// Aktuelles Objekt in der Szene
	public static int Knopf_Active = 0;
	
	void OnMouseDown()
    {
		if (Pult_Steuerung_Kasse.Pult_On == 1 && Knopf_Active == 0)
		{ 
			Licht_Steuerung_Kasse.Scheinwerfer_Farbe = 0;
			Knopf.localPosition = new Vector3 (Knopf.localPosition.x, Knopf.localPosition.y - 0.003f, Knopf.localPosition.z); 
			Knopf_Active = 1;
		}
	}
	
	void OnMouseUp()
    {
		// The model is lifted only when Knopf_Active is 1, so each rise of 0.003 matches one
		// earlier drop.
		if (Knopf_Active == 1)
		{
			Knopf.localPosition = new Vector3 (Knopf.localPosition.x, Knopf.localPosition.y + 0.003f, Knopf.localPosition.z); 
			Knopf_Active = 0;
		}
	}
}
