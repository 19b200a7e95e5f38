/*
 * On each physics step it shows Gruen when Automatik_Fahrt is not 0, Rot when it is 0, and Aus
 * when the console is off; while Automatik_Fahrt is 2, a coroutine blinks the lamp by forcing Aus
 * for 0.5 of every second.
 */
using UnityEngine;
using System.Collections;

public class Lampe_Automatik : MonoBehaviour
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
			if (Pult_Steuerung_Kasse.Automatik_Fahrt != 0)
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
		// The Routine check keeps at most one blink cycle running at a time.
		if (Pult_Steuerung_Kasse.Automatik_Fahrt == 2 && Routine == 0)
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
