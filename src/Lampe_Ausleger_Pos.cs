/*
 * On each physics step it shows Gruen when Ausleger_Teleskop is 3, Rot otherwise, and Aus when the
 * console is off; while Ausleger_Teleskop is neither 0 nor 3, a coroutine blinks the lamp by
 * forcing Aus for half of each one-second cycle.
 */
using UnityEngine;
using System.Collections;

public class Lampe_Ausleger_Pos : MonoBehaviour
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
			if (Pult_Steuerung_Kasse.Ausleger_Teleskop == 3)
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
		// Routine stays 1 for the whole second, so no second coroutine starts while one is
		// running.
		if (Pult_Steuerung_Kasse.Ausleger_Teleskop != 3 && Pult_Steuerung_Kasse.Ausleger_Teleskop != 0 && Routine == 0)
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
