/*
 * Keeps a rotating switch in step with the shared Lauflicht_Stuetzen_An flag, turning it 2 degrees
 * per physics step between 0 and about 135 degrees.
 */
using UnityEngine;

public class Schalter_Lauflicht_Stuetzen : MonoBehaviour {
	public Transform Schalter; // Schalter zum Drehen festlegen

	public int Schalter_Pos;
	public float Schalter_Winkel;

	void FixedUpdate () {

		if (Licht_Steuerung_Kasse.Lauflicht_Stuetzen_An == 0){
			Schalter_Pos = 1 ; // geht aus
		}
		else {
			Schalter_Pos = 2 ; // geht an
		}
				

		if (Schalter_Pos == 2 && Schalter_Winkel < 135.0f){
			Schalter.Rotate (0, 2, 0);
			Schalter_Winkel += 2;
		}
		if (Schalter_Pos == 1 && Schalter_Winkel > 0.0f){
			Schalter.Rotate (0, -2, 0);
			Schalter_Winkel -= 2;
		}
	}

	/// <summary>
	/// Clicks do nothing unless Pult_Steuerung_Kasse.Pult_On is 1; otherwise the flag flips between
	/// 0 and 1, and FixedUpdate then moves the switch.
	/// </summary>
	void OnMouseDown () {
		// Toggle On and Off
		if ( Pult_Steuerung_Kasse.Pult_On == 1 ) {
			if (Licht_Steuerung_Kasse.Lauflicht_Stuetzen_An == 0)
			{
				Licht_Steuerung_Kasse.Lauflicht_Stuetzen_An = 1;
			}
			else
			{
				Licht_Steuerung_Kasse.Lauflicht_Stuetzen_An = 0;
			}
		}
	}
}
