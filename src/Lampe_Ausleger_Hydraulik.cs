/*
 * On each physics step it picks the lamp material: Aus while the console is off, Gruen when
 * Ausleger_Hydraulikpumpe_An is 3, and Rot for any other pump state.
 */
using UnityEngine;

public class Lampe_Ausleger_Hydraulik : MonoBehaviour
{
	public Material Rot;
	public Material Gruen;
	public Material Aus;
	
	void FixedUpdate ()
	{
		if (Pult_Steuerung_Kasse.Pult_On == 1)
		{
			if (Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An == 3)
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
	}	
}
