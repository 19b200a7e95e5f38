/*
 * Sets Pult_Steuerung_Kasse.Drehkranz_Speed_Soll by mouse and turns the Podi model after it: left
 * button held over the object raises the value by 0.5 per physics step up to 120, right lowers it
 * to 10, and Podi_Winkel moves 0.2 toward it per step, each with a 0.6 degree turn.
 */
using UnityEngine;

public class Podi_Gondel : MonoBehaviour {

	public Transform Podi;
	public int Drehrichtung = 0;
	public float Podi_Winkel = 0;

	void FixedUpdate ()
	{
		// Example: from Podi_Winkel 0 to a target of 20, this takes 100 steps and turns the model
		// 60 degrees; the step is 0.2 here, against 0.25 in Podi_Ausleger.
		if (Podi_Winkel < Pult_Steuerung_Kasse.Drehkranz_Speed_Soll)
		{
			Podi.Rotate(0, -0.6f, 0);
			Podi_Winkel = Podi_Winkel + 0.2f;
		}
		
		if (Podi_Winkel > Pult_Steuerung_Kasse.Drehkranz_Speed_Soll)
		{
			Podi.Rotate(0, 0.6f, 0);
			Podi_Winkel = Podi_Winkel - 0.2f;
		}
		
		if (Pult_Steuerung_Kasse.Pult_On == 1)
		{
		    // The limit is tested before adding 0.5, so the value stops at 120 and can fall no
		    // lower than 10.
		    if (Drehrichtung == 1 && Pult_Steuerung_Kasse.Drehkranz_Speed_Soll < 120)
			{
				Pult_Steuerung_Kasse.Drehkranz_Speed_Soll = Pult_Steuerung_Kasse.Drehkranz_Speed_Soll + 0.5f;
			}
			if (Drehrichtung == 2 && Pult_Steuerung_Kasse.Drehkranz_Speed_Soll > 10)
			{ 
				Pult_Steuerung_Kasse.Drehkranz_Speed_Soll = Pult_Steuerung_Kasse.Drehkranz_Speed_Soll - 0.5f;
			}
		}
		// Clearing the direction here matters because the mouse handlers do nothing while Pult_On
		// is 0.
		if (Pult_Steuerung_Kasse.Pult_On == 0)
		{
			Drehrichtung = 0;
		}
	}
	
	/// <summary>
	/// This is polled every frame while the cursor is over the collider; with no button held the
	/// direction returns to 0.
	/// </summary>
	void OnMouseOver()
	{
		if (Pult_Steuerung_Kasse.Pult_On == 1)
		{
			if (Input.GetMouseButton(0))
			{ 
				Drehrichtung = 1;
			}
			else if (Input.GetMouseButton(1))
			{ 
				Drehrichtung = 2;
			}
			else
			{ 
				Drehrichtung = 0;
			}
		}
	}
	
	void OnMouseExit()
	{
		if (Pult_Steuerung_Kasse.Pult_On == 1)
		{ 
			Drehrichtung = 0;
		}
	}
}
