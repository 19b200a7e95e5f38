/*
 * On each physics step it shows Gruen only when Buegel_Auf is 0 and Buegel_Pos is below 1, Rot
 * otherwise, and Aus when the console is off; while Buegel_Pos lies strictly between 1 and 189,
 * the lamp blinks with a one-second cycle.
 */
using UnityEngine;
using System.Collections;

public class Lampe_Buegel : MonoBehaviour
{
	public Material Rot;
	public Material Gruen;
	public Material Aus;
	public int Blinken = 0;
	public int Routine = 0;
	
	void FixedUpdate ()
	{
		if (Pult_Steuerung_Kasse.Pult_On == 1 && Blinken == 0)
		{
			if (Pult_Steuerung_Kasse.Buegel_Auf == 0 && Pult_Steuerung_Kasse.Buegel_Pos < 1)
			{ 
				renderer.material = Gruen;
			}
			else
			{
				renderer.material = Rot;
			}
		}
		else
		{ 
				renderer.material = Aus;
		}
		// The bounds are exclusive: at exactly 1 or 189 there is no blinking, for example
		// Buegel_Pos 189 gives steady Rot.
		if (Pult_Steuerung_Kasse.Buegel_Pos > 1 && Pult_Steuerung_Kasse.Buegel_Pos < 189 && Routine == 0)
		{
			StartCoroutine("Blinken_Aktiv");
		}
	}
	
	IEnumerator Blinken_Aktiv()
	{
		Routine = 1;
		
		Blinken = 1;
		yield return new WaitForSeconds(0.5f);
		Blinken = 0;
		yield return new WaitForSeconds(0.5f);
		
		Routine = 0;
	}	
}
