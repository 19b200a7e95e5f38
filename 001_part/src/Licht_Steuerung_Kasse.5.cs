using UnityEngine;
using System.Collections;




public partial class Licht_Steuerung_Kasse : MonoBehaviour {

	/// <summary>
	/// One pass of four 0.1 s steps, about 0.4 s in total; each step shifts a two-segment blue pair
	/// one place along, wrapping from segment 4 back to 1.
	/// </summary>
	IEnumerator Lauflicht_Ausleger_U() {
		// Set to 1 for the whole pass and back to 0 only after the last step's wait.
		Lauflicht_Ausleger_U_Rotine = 1;
		
		AuslegerU_Serie_1.renderer.material = Blau;
		AuslegerU_Serie_2.renderer.material = Weiss;
		AuslegerU_Serie_3.renderer.material = Weiss;
		AuslegerU_Serie_4.renderer.material = Blau;
		yield return new WaitForSeconds(0.1f);
		AuslegerU_Serie_1.renderer.material = Blau;
		AuslegerU_Serie_2.renderer.material = Blau;
		AuslegerU_Serie_3.renderer.material = Weiss;
		AuslegerU_Serie_4.renderer.material = Weiss;
		yield return new WaitForSeconds(0.1f);
		AuslegerU_Serie_1.renderer.material = Weiss;
		AuslegerU_Serie_2.renderer.material = Blau;
		AuslegerU_Serie_3.renderer.material = Blau;
		AuslegerU_Serie_4.renderer.material = Weiss;
		yield return new WaitForSeconds(0.1f);
		AuslegerU_Serie_1.renderer.material = Weiss;
		AuslegerU_Serie_2.renderer.material = Weiss;
		AuslegerU_Serie_3.renderer.material = Blau;
		AuslegerU_Serie_4.renderer.material = Blau;
		yield return new WaitForSeconds(0.1f);
		
		Lauflicht_Ausleger_U_Rotine = 0;
	}
}
