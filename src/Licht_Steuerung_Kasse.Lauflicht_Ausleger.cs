/*
 * Two coroutines each run one pass of a chase-light animation by assigning the shared Blau, Weiss,
 * Rot and Rot_Aus materials to renderers in 0.1 s steps. Each one sets its own Rotine field to 1
 * on entry and back to 0 after its final wait, so that field reads 1 for the whole pass. Neither
 * loops, and the last step's materials stay in place until something assigns them again.
 */
using UnityEngine;
using System.Collections;




public partial class Licht_Steuerung_Kasse : MonoBehaviour {

	/// <summary>
	/// One pass of four 0.1 s steps, 0.4 s in total, over four segments. A two-segment blue band on
	/// white starts wrapped on segments 4 and 1, then moves to 1-2, 2-3 and 3-4. Segments 3 and 4
	/// stay blue after the pass ends.
	/// </summary>
	IEnumerator Lauflicht_Ausleger_U() {
		// Set before the first material change, so the flag already reads 1 while the first step
		// is showing.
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
		
		// Reached only after the fourth wait, so the band's last position is shown for its full
		// 0.1 s before the flag clears.
		Lauflicht_Ausleger_U_Rotine = 0;
	}

	/// <summary>
	/// One pass of seven 0.1 s steps, about 0.7 s in total: a two-segment blue band steps along the
	/// seven arm segments, wrapping from 7 back to 1, and the red letters light one after another.
	/// </summary>
	IEnumerator Lauflicht_Ausleger() {
		// Raised before any renderer changes, and stays 1 through all seven steps and their waits.
		Lauflicht_Ausleger_Rotine = 1;
		
		Ausleger_Serie_1.renderer.material = Blau;
		Ausleger_Serie_2.renderer.material = Blau;
		Ausleger_Serie_3.renderer.material = Weiss;
		Ausleger_Serie_4.renderer.material = Weiss;
		Ausleger_Serie_5.renderer.material = Weiss;
		Ausleger_Serie_6.renderer.material = Weiss;
		Ausleger_Serie_7.renderer.material = Weiss;
		// K is turned off here because the previous pass ends with K lit. Each step touches only
		// two letters, the one going off and the one coming on. Any letter this pass has not
		// reached yet keeps whatever material it had before.
		Ausleger_K.renderer.material = Rot_Aus;
		Ausleger_S.renderer.material = Rot;
		yield return new WaitForSeconds(0.1f);
		Ausleger_Serie_1.renderer.material = Weiss;
		Ausleger_Serie_2.renderer.material = Blau;
		Ausleger_Serie_3.renderer.material = Blau;
		Ausleger_Serie_4.renderer.material = Weiss;
		Ausleger_Serie_5.renderer.material = Weiss;
		Ausleger_Serie_6.renderer.material = Weiss;
		Ausleger_Serie_7.renderer.material = Weiss;
		Ausleger_S.renderer.material = Rot_Aus;
		Ausleger_C1.renderer.material = Rot;
		yield return new WaitForSeconds(0.1f);
		Ausleger_Serie_1.renderer.material = Weiss;
		Ausleger_Serie_2.renderer.material = Weiss;
		Ausleger_Serie_3.renderer.material = Blau;
		Ausleger_Serie_4.renderer.material = Blau;
		Ausleger_Serie_5.renderer.material = Weiss;
		Ausleger_Serie_6.renderer.material = Weiss;
		Ausleger_Serie_7.renderer.material = Weiss;
		Ausleger_C1.renderer.material = Rot_Aus;
		Ausleger_H.renderer.material = Rot;
		yield return new WaitForSeconds(0.1f);
		Ausleger_Serie_1.renderer.material = Weiss;
		Ausleger_Serie_2.renderer.material = Weiss;
		Ausleger_Serie_3.renderer.material = Weiss;
		Ausleger_Serie_4.renderer.material = Blau;
		Ausleger_Serie_5.renderer.material = Blau;
		Ausleger_Serie_6.renderer.material = Weiss;
		Ausleger_Serie_7.renderer.material = Weiss;
		Ausleger_H.renderer.material = Rot_Aus;
		Ausleger_M.renderer.material = Rot;
		yield return new WaitForSeconds(0.1f);
		Ausleger_Serie_1.renderer.material = Weiss;
		Ausleger_Serie_2.renderer.material = Weiss;
		Ausleger_Serie_3.renderer.material = Weiss;
		Ausleger_Serie_4.renderer.material = Weiss;
		Ausleger_Serie_5.renderer.material = Blau;
		Ausleger_Serie_6.renderer.material = Blau;
		Ausleger_Serie_7.renderer.material = Weiss;
		Ausleger_M.renderer.material = Rot_Aus;
		Ausleger_A.renderer.material = Rot;
		yield return new WaitForSeconds(0.1f);
		Ausleger_Serie_1.renderer.material = Weiss;
		Ausleger_Serie_2.renderer.material = Weiss;
		Ausleger_Serie_3.renderer.material = Weiss;
		Ausleger_Serie_4.renderer.material = Weiss;
		Ausleger_Serie_5.renderer.material = Weiss;
		Ausleger_Serie_6.renderer.material = Blau;
		Ausleger_Serie_7.renderer.material = Blau;
		Ausleger_A.renderer.material = Rot_Aus;
		Ausleger_C2.renderer.material = Rot;
		yield return new WaitForSeconds(0.1f);
		Ausleger_Serie_1.renderer.material = Blau;
		Ausleger_Serie_2.renderer.material = Weiss;
		Ausleger_Serie_3.renderer.material = Weiss;
		Ausleger_Serie_4.renderer.material = Weiss;
		Ausleger_Serie_5.renderer.material = Weiss;
		Ausleger_Serie_6.renderer.material = Weiss;
		Ausleger_Serie_7.renderer.material = Blau;
		Ausleger_C2.renderer.material = Rot_Aus;
		// K is relit on the last step and stays red after the pass, together with blue segments 1
		// and 7, until the next pass's first step changes them.
		Ausleger_K.renderer.material = Rot;
		yield return new WaitForSeconds(0.1f);
		
		// Cleared only after the seventh wait, so the full pass of about 0.7 s has played before
		// the flag reads 0.
		Lauflicht_Ausleger_Rotine = 0;
	}
}
