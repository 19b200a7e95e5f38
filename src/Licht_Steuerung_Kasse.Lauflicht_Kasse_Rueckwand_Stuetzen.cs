/*
 * Three coroutines play running-light patterns by swapping materials in 0.1 s steps. Kasse and
 * Rueckwand set materials directly on their segment renderers, while Stuetzen only sets the
 * Stuetzen_ material fields. Each coroutine sets its own *_Rotine flag to 1 on entry and back to 0
 * after its last wait, so the flag reads 1 while that pattern is running.
 */
using UnityEngine;
using System.Collections;

public partial class Licht_Steuerung_Kasse : MonoBehaviour
 {
	IEnumerator Lauflicht_Kasse()
	{
		Lauflicht_Kasse_Rotine = 1;
		
		// A pair of adjacent blue segments moves one place per step, (1,2), (2,3), (3,4), (4,5),
		// then wraps to (5,1). Five steps take 0.5 s.
		Kasse_Serie_1.renderer.material = Blau;
		Kasse_Serie_2.renderer.material = Blau;
		Kasse_Serie_3.renderer.material = Weiss;
		Kasse_Serie_4.renderer.material = Weiss;
		Kasse_Serie_5.renderer.material = Weiss;
		
		
		
		yield return new WaitForSeconds(0.1f);
		
		
		// Every step assigns all five segments, so nothing from the previous frame stays lit.
		Kasse_Serie_2.renderer.material = Blau;
		Kasse_Serie_3.renderer.material = Blau;
		Kasse_Serie_4.renderer.material = Weiss;
		Kasse_Serie_5.renderer.material = Weiss;
		Kasse_Serie_1.renderer.material = Weiss;
		
		
		yield return new WaitForSeconds(0.1f);
		
		
		Kasse_Serie_3.renderer.material = Blau;	
		Kasse_Serie_4.renderer.material = Blau;
		Kasse_Serie_5.renderer.material = Weiss;
		Kasse_Serie_1.renderer.material = Weiss;
		Kasse_Serie_2.renderer.material = Weiss;
		
		
		
		yield return new WaitForSeconds(0.1f);
		
		
		
		Kasse_Serie_4.renderer.material = Blau;
		Kasse_Serie_5.renderer.material = Blau;
		Kasse_Serie_1.renderer.material = Weiss;
		Kasse_Serie_2.renderer.material = Weiss;
		Kasse_Serie_3.renderer.material = Weiss;
	
		yield return new WaitForSeconds(0.1f);
		
		
		Kasse_Serie_5.renderer.material = Blau;
		Kasse_Serie_1.renderer.material = Blau;
		Kasse_Serie_2.renderer.material = Weiss;
		Kasse_Serie_3.renderer.material = Weiss;
		Kasse_Serie_4.renderer.material = Weiss;
		
		yield return new WaitForSeconds(0.1f);
		


		// This is cleared only after the final wait, so the (5,1) frame stays visible for 0.1 s
		// while the flag still reads 1.
		Lauflicht_Kasse_Rotine = 0;
	
	}
	
	IEnumerator Lauflicht_Rueckwand()
	{
		Lauflicht_Rueckwand_Rotine = 1;

		// A single blue segment runs 1, 2, 3, 4, 5, 4, 3, 2 over eight steps (0.8 s). Each step
		// whitens only the previously lit segment, so any segment not touched keeps its material.
		Rueckwand_Serie_2.renderer.material = Weiss;
		// The run ends with segment 2 blue, so this first step turns it off and moves the light
		// back to 1. Repeated runs therefore bounce without a break.
		Rueckwand_Serie_1.renderer.material = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
		Rueckwand_Serie_1.renderer.material = Weiss;
		Rueckwand_Serie_2.renderer.material = Blau;
		
		yield return new WaitForSeconds(0.1f);
				
		Rueckwand_Serie_2.renderer.material = Weiss;
		Rueckwand_Serie_3.renderer.material = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
		Rueckwand_Serie_3.renderer.material = Weiss;
		Rueckwand_Serie_4.renderer.material = Blau;
		
		yield return new WaitForSeconds(0.1f);	
		
		Rueckwand_Serie_4.renderer.material = Weiss;
		Rueckwand_Serie_5.renderer.material = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
		Rueckwand_Serie_5.renderer.material = Weiss;
		Rueckwand_Serie_4.renderer.material = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
		Rueckwand_Serie_4.renderer.material = Weiss;
		Rueckwand_Serie_3.renderer.material = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
		Rueckwand_Serie_3.renderer.material = Weiss;
		Rueckwand_Serie_2.renderer.material = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
	Lauflicht_Rueckwand_Rotine = 0;

	}

	/// <summary>
	/// Runs one light along the pillar lamps 1 to 8, one 0.1 s step each, about 0.8 s per run; it
	/// only sets the Stuetzen_ materials, which FixedUpdate puts on the 64 pillar lamps.
	/// </summary>
	IEnumerator Lauflicht_Stuetzen()
	{
		Lauflicht_Stuetzen_Rotine = 1;
		// The chaser strobe leaves the pillars in pairs (Modus 1); the running light needs one
		// material per lamp.
		Lauflicht_Stuetzen_Modus = 0;
		
		// Lamp 8 is the one the previous run left lit. Lamps 1 to 2 and 5 to 6 light blue, and 3
		// to 4 and 7 to 8 light white. Each lamp switches off to the matching _Aus material.
		Stuetzen_8 = Weiss_Aus;
		Stuetzen_1 = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
		Stuetzen_1 = Blau_Aus;
		Stuetzen_2 = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
		Stuetzen_2 = Blau_Aus;
		Stuetzen_3 = Weiss;
		
		yield return new WaitForSeconds(0.1f);
		
		Stuetzen_3 = Weiss_Aus;
		Stuetzen_4 = Weiss;
		
		yield return new WaitForSeconds(0.1f);
		
		Stuetzen_4 = Weiss_Aus;
		Stuetzen_5 = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
		Stuetzen_5 = Blau_Aus;
		Stuetzen_6 = Blau;
		
		yield return new WaitForSeconds(0.1f);
		
		Stuetzen_6 = Blau_Aus;
		Stuetzen_7 = Weiss;
		
		yield return new WaitForSeconds(0.1f);
		
		Stuetzen_7 = Weiss_Aus;
		Stuetzen_8 = Weiss;
		
		yield return new WaitForSeconds(0.1f);
		
		// Lamp 8 is still lit when the flag drops. The next run turns it off first.
		Lauflicht_Stuetzen_Rotine = 0;
	}
}
