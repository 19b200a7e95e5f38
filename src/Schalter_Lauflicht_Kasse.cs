/*
 * Toggle switch for Licht_Steuerung_Kasse.Lauflicht_Kasse_An: a click while the console is on
 * flips the value between 0 and 1, and each physics step rotates the switch model 2 degrees toward
 * the matching end angle.
 */
using UnityEngine;

public class Schalter_Lauflicht_Kasse : MonoBehaviour
{
	public Transform Schalter;
    public int Schalter_Pos = 0;
    public float Schalter_Winkel = 0;

	void FixedUpdate ()
	{
		// Pos 1 Aus, 2 Ein
        if (Licht_Steuerung_Kasse.Lauflicht_Kasse_An == 0)
		{
			// The position follows the shared flag on every step, so changes made elsewhere also
			// move the switch.
			Schalter_Pos = 1;
		}
        else         
		{  
			Schalter_Pos = 2;
		}
		
		// Rotation Schalter
		if (Schalter_Pos == 2 && Schalter_Winkel < 135)
		{
			// The angle rises 0, 2, up to 136 over 68 steps, and on the way back it steps down to
			// exactly 0.
			Schalter.Rotate(0, 2, 0);
			Schalter_Winkel = Schalter_Winkel + 2;
		}		
		if (Schalter_Pos == 1 && Schalter_Winkel > 0)
		{
			Schalter.Rotate(0, -2, 0);
			Schalter_Winkel = Schalter_Winkel - 2;
		}		
	}
	
	void OnMouseDown()
	{
        if (Pult_Steuerung_Kasse.Pult_On == 1)
		{
            // Only 0 is switched to 1; any other value is reset to 0.
            if (Licht_Steuerung_Kasse.Lauflicht_Kasse_An == 0)
			{ 
                Licht_Steuerung_Kasse.Lauflicht_Kasse_An = 1;
			}
			else
			{ 
                Licht_Steuerung_Kasse.Lauflicht_Kasse_An = 0;
			}
		}
	}	
}
