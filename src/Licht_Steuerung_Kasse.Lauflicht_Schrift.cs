/*
 * Runs one fixed sequence of material swaps on eighteen Schrift_ renderers of
 * Licht_Steuerung_Kasse as a coroutine, pausing with WaitForSeconds between steps for 18.6 seconds
 * of scaled time in all. The renderers form two groups of nine. Schrift_B to Schrift_S2 alternate
 * Blau and Weiss and always switch to the matching Blau_Aus or Weiss_Aus. Schrift_G to Schrift_L
 * take Weiss, Blau or Aus. The sequence is linear, with no loops or branches: a one-by-one chase
 * through both groups, a refill, a single Blau spot bouncing along the second group, a wipe to
 * Aus, the first group stepping to its Aus materials, and eight whole-row flashes. Apart from the
 * materials, its only write is Lauflicht_Schrift_Rotine, which is held at 1 from the first step
 * until after the last pause.
 */
using UnityEngine;
using System.Collections;

public partial class Licht_Steuerung_Kasse : MonoBehaviour {

	



	/// <summary>
	/// Because this is an iterator, calling Lauflicht_Schrift runs none of its body. The returned
	/// IEnumerator only advances when Unity drives it, normally through StartCoroutine on this
	/// MonoBehaviour. Each yield return then hands back a WaitForSeconds that parks it until that
	/// much scaled time has passed. Every assignment between two yields lands in the same frame, so
	/// a run of lines with no yield between them shows as one change. The pauses add up to 18.6 s:
	/// 4.5 + 1.8 + 6.5 + 0.8 + 0.5 + 0.8 + 0.5 + 3.2 across the six phases below.
	/// </summary>
	IEnumerator Lauflicht_Schrift(){
		// This is written before the first yield, so under StartCoroutine the value is already 1
		// when that call returns. It goes back to 0 only when the final line is reached. If the
		// coroutine is stopped, if its GameObject is deactivated or destroyed part-way, or if any
		// renderer access throws, the value stays 1 and the Schrift_ renderers keep whichever
		// materials were set last.
		Lauflicht_Schrift_Rotine=1;//Verhindern dass die Lich Schrift ständig neu startet!

		// Phase one is a 45-step chase at 0.1 s per step (4.5 s). First the nine renderers from
		// Schrift_B to Schrift_S2 change one per step, alternating Blau and Weiss and starting
		// with Blau. So B, Y, I, C1 and S2 get Blau and A1, R, S1 and H1 get Weiss. Each keeps
		// whatever material it had before until its step is reached.
		Schrift_B.renderer.material=Blau;
		// WaitForSeconds measures scaled time. A Time.timeScale of 0.5 doubles each pause in real
		// time, and a timeScale of 0 holds the sequence at this point until it is raised again.
		// The coroutine resumes on a frame, so each step lasts at least its nominal time and can
		// run slightly longer at low frame rates. All t values in these comments are nominal
		// scaled times counted from the first assignment.
		yield return new WaitForSeconds(0.1f);
		Schrift_A1.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_Y.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_R.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_I.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_S1.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_C1.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_H1.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		// After the ninth step (t = 0.9 s) the second group starts. Schrift_G to Schrift_L switch
		// to Weiss one per step in that order, while the first group keeps its Blau/Weiss pattern.
		Schrift_G.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_S3.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_C2.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_H2.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_A2.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_U.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_K.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_E.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		// The same order runs again, now to Blau, so each renderer in the second group holds Weiss
		// for exactly nine steps. For example, Schrift_G goes Weiss at t = 0.9 s and Blau at t =
		// 1.8 s, and Schrift_L goes Weiss at 1.7 s and Blau at 2.6 s.
		Schrift_G.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_S3.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_C2.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_H2.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_A2.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_U.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_K.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_E.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_L.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		// The first group now takes its Aus materials in the original order. Each renderer gets
		// the _Aus partner of its own colour, Blau to Blau_Aus and Weiss to Weiss_Aus, and every
		// later block uses the same pairing. Schrift_B changes at t = 2.7 s after holding Blau for
		// 2.7 s.
		Schrift_B.renderer.material=Blau_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_A1.renderer.material=Weiss_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_Y.renderer.material=Blau_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_R.renderer.material=Weiss_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_I.renderer.material=Blau_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_S1.renderer.material=Weiss_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_C1.renderer.material=Blau_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_H1.renderer.material=Weiss_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_S2.renderer.material=Blau_Aus;
		yield return new WaitForSeconds(0.1f);
		// Next the second group goes to Aus in the same G-to-L order. Schrift_L changes at t = 4.4
		// s, and the wait after it ends phase one at 4.5 s with all eighteen renderers on an Aus
		// material.
		Schrift_G.renderer.material=Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_S3.renderer.material=Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_C2.renderer.material=Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_H2.renderer.material=Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_A2.renderer.material=Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_U.renderer.material=Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_K.renderer.material=Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_E.renderer.material=Aus;
		yield return new WaitForSeconds(0.1f);
		// Schrift_L is the forty-fifth and last change of phase one. The wait after it gives this
		// step the same 0.1 s as every other step before phase two begins.
		Schrift_L.renderer.material=Aus;
		yield return new WaitForSeconds(0.1f);

		// Phase two has 18 steps (1.8 s), starting at t = 4.5 s. The first group is stepped back
		// to its alternating Blau/Weiss pattern one renderer at a time, exactly as at the start of
		// phase one.
		Schrift_B.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_A1.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_Y.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_R.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_I.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_S1.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_C1.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		Schrift_H1.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		// The second group is then stepped to Weiss from Schrift_G to Schrift_L. After the wait at
		// the end of this phase, at t = 6.3 s, all eighteen hold Blau or Weiss. The first-group
		// pattern set here is not touched again during phases three and four.
		Schrift_G.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_S3.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_C2.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_H2.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_A2.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_U.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_K.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_E.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_L.renderer.material=Weiss;
		// This wait closes phase two. It is the only 0.1 s slot in which the whole second row
		// shows Weiss, because the first block of phase three changes all nine of them in a single
		// frame.
		yield return new WaitForSeconds(0.1f);




		// Phase three has 65 steps of 0.1 s (6.5 s). Every step sets all nine second-group
		// renderers in one frame, with exactly one Blau and the rest Weiss, so the Blau spot moves
		// along the row. Only the old and new spot positions differ from the step before, but
		// writing all nine makes each step's result independent of what was showing. The spot runs
		// G to L and back four times and ends on G.
		Schrift_G.renderer.material=Blau;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		// Step two (t = 6.4 s) moves the spot from Schrift_G to Schrift_S3. Schrift_G returns to
		// Weiss in the same frame, so no frame shows two Blau renderers in this group.
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		
		// Step nine (t = 7.1 s) puts the spot on Schrift_L, the far end. The next step turns back
		// to Schrift_E instead of repeating Schrift_L. So each end holds the spot for one step per
		// round trip, while the seven inner renderers get it twice: 1 + 1 + 7 × 2 = 16 steps per
		// trip.
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);

		// Step ten (t = 7.2 s) is the first on the way back. Schrift_L returns to Weiss and
		// Schrift_E takes Blau.
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		// Step seventeen (t = 7.9 s) brings the spot back to Schrift_G, completing the first round
		// trip. The blocks from here repeat the same sixteen-step pattern.
		Schrift_G.renderer.material=Blau;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		// Step twenty-five (t = 8.7 s) puts the spot on Schrift_L again, ending the outward half
		// of the second trip.
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		// Step thirty-three (t = 9.5 s) is back on Schrift_G, with two round trips done.
		Schrift_G.renderer.material=Blau;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		// Step forty-one (t = 10.3 s) is the third arrival at Schrift_L.
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		// Step forty-nine (t = 11.1 s) is back on Schrift_G, with three round trips done.
		Schrift_G.renderer.material=Blau;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		// Step fifty-seven (t = 11.9 s) is the last arrival at Schrift_L.
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		// Step sixty-five (t = 12.7 s) is the last of phase three. The spot ends on Schrift_G
		// after four full trips, and the wipe below picks up from this position.
		Schrift_G.renderer.material=Blau;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);

		// Phase four is a wipe of eight steps plus a final clear. The spot keeps moving from
		// Schrift_S3 toward Schrift_L, but every renderer it has passed is now set to Aus instead
		// of back to Weiss, while those ahead stay Weiss. At t = 12.8 s Schrift_G is the first to
		// take Aus.
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		// Each block writes the passed renderers as Aus again even though they already are, so the
		// number of Aus entries grows by one per step. Here there are two (G and S3), with
		// Schrift_C2 as the spot at t = 12.9 s.
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		// At t = 13.0 s, G, S3 and C2 are on Aus and the spot is on Schrift_H2.
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		// At t = 13.2 s, five renderers (G to A2) are on Aus, the spot is on Schrift_U, and three
		// are still Weiss ahead of it (K, E and L).
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		// At t = 13.4 s, seven are on Aus, the spot is on Schrift_E, and only Schrift_L is still
		// Weiss.
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Weiss;
		yield return new WaitForSeconds(0.1f);
		// At t = 13.5 s the spot reaches Schrift_L, with all eight before it on Aus.
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Blau;
		yield return new WaitForSeconds(0.1f);
		// At t = 13.6 s Schrift_L also takes Aus, so the whole second group is on Aus. The spot's
		// last position lasted one 0.1 s step like the others, and the longer pause below follows
		// straight on.
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Aus;


		// This is a 0.5 s hold, to t = 14.1 s. The first group still shows the Blau/Weiss pattern
		// set in phase two, because phases three and four never wrote to it.
		yield return new WaitForSeconds(0.5f);

		// Phase five steps the first group to its Aus materials in the original order, using the
		// same Blau to Blau_Aus and Weiss to Weiss_Aus pairing as in phase one. Eight 0.1 s waits
		// separate the nine changes, so Schrift_S2 changes at t = 14.9 s.
		Schrift_B.renderer.material=Blau_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_A1.renderer.material=Weiss_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_Y.renderer.material=Blau_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_R.renderer.material=Weiss_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_I.renderer.material=Blau_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_S1.renderer.material=Weiss_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_C1.renderer.material=Blau_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_H1.renderer.material=Weiss_Aus;
		yield return new WaitForSeconds(0.1f);
		Schrift_S2.renderer.material=Blau_Aus;


		// Schrift_S2 has no 0.1 s wait of its own. This 0.5 s hold follows straight on and keeps
		// all eighteen renderers on Aus materials until t = 15.4 s.
		yield return new WaitForSeconds(0.5f);

		// Phase six is eight flashes of 0.2 s each, separated by 0.2 s of Aus (3.2 s in all). Each
		// flash sets all eighteen renderers in one frame. The first group always gets its
		// alternating Blau/Weiss pattern. The second group gets Weiss on this flash and on the
		// third, fifth and seventh (t = 15.4, 16.2, 17.0 and 17.8 s).
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		Schrift_B.renderer.material=Blau;
		Schrift_A1.renderer.material=Weiss;
		Schrift_Y.renderer.material=Blau;
		Schrift_R.renderer.material=Weiss;
		Schrift_I.renderer.material=Blau;
		Schrift_S1.renderer.material=Weiss;
		Schrift_C1.renderer.material=Blau;
		Schrift_H1.renderer.material=Weiss;
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.2f);

		// At t = 15.6 s all eighteen go back to Aus materials in one frame, using the same
		// per-renderer pairing as phases one and five. Every off block in this phase is identical
		// to this one.
		Schrift_B.renderer.material=Blau_Aus;
		Schrift_A1.renderer.material=Weiss_Aus;
		Schrift_Y.renderer.material=Blau_Aus;
		Schrift_R.renderer.material=Weiss_Aus;
		Schrift_I.renderer.material=Blau_Aus;
		Schrift_S1.renderer.material=Weiss_Aus;
		Schrift_C1.renderer.material=Blau_Aus;
		Schrift_H1.renderer.material=Weiss_Aus;
		Schrift_S2.renderer.material=Blau_Aus;
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Aus;
		yield return new WaitForSeconds(0.2f);


		// The second flash, at t = 15.8 s, differs only in the second group, which gets Blau
		// instead of Weiss. The even-numbered flashes (t = 15.8, 16.6, 17.4 and 18.2 s) all use
		// this Blau version. So the second group alternates Weiss and Blau from flash to flash
		// while the first group repeats the same pattern.
		Schrift_G.renderer.material=Blau;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Blau;
		Schrift_B.renderer.material=Blau;
		Schrift_A1.renderer.material=Weiss;
		Schrift_Y.renderer.material=Blau;
		Schrift_R.renderer.material=Weiss;
		Schrift_I.renderer.material=Blau;
		Schrift_S1.renderer.material=Weiss;
		Schrift_C1.renderer.material=Blau;
		Schrift_H1.renderer.material=Weiss;
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.2f);

		// Off again at t = 16.0 s. Because every flash and every off block writes all eighteen
		// renderers, what each 0.2 s slot shows depends only on that block and not on the one
		// before.
		Schrift_B.renderer.material=Blau_Aus;
		Schrift_A1.renderer.material=Weiss_Aus;
		Schrift_Y.renderer.material=Blau_Aus;
		Schrift_R.renderer.material=Weiss_Aus;
		Schrift_I.renderer.material=Blau_Aus;
		Schrift_S1.renderer.material=Weiss_Aus;
		Schrift_C1.renderer.material=Blau_Aus;
		Schrift_H1.renderer.material=Weiss_Aus;
		Schrift_S2.renderer.material=Blau_Aus;
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Aus;
		yield return new WaitForSeconds(0.2f);




		// The third flash, Weiss version, at t = 16.2 s.
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		Schrift_B.renderer.material=Blau;
		Schrift_A1.renderer.material=Weiss;
		Schrift_Y.renderer.material=Blau;
		Schrift_R.renderer.material=Weiss;
		Schrift_I.renderer.material=Blau;
		Schrift_S1.renderer.material=Weiss;
		Schrift_C1.renderer.material=Blau;
		Schrift_H1.renderer.material=Weiss;
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.2f);
		
		// Off at t = 16.4 s.
		Schrift_B.renderer.material=Blau_Aus;
		Schrift_A1.renderer.material=Weiss_Aus;
		Schrift_Y.renderer.material=Blau_Aus;
		Schrift_R.renderer.material=Weiss_Aus;
		Schrift_I.renderer.material=Blau_Aus;
		Schrift_S1.renderer.material=Weiss_Aus;
		Schrift_C1.renderer.material=Blau_Aus;
		Schrift_H1.renderer.material=Weiss_Aus;
		Schrift_S2.renderer.material=Blau_Aus;
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Aus;
		yield return new WaitForSeconds(0.2f);




		// The fourth flash, Blau version, at t = 16.6 s.
		Schrift_G.renderer.material=Blau;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Blau;
		Schrift_B.renderer.material=Blau;
		Schrift_A1.renderer.material=Weiss;
		Schrift_Y.renderer.material=Blau;
		Schrift_R.renderer.material=Weiss;
		Schrift_I.renderer.material=Blau;
		Schrift_S1.renderer.material=Weiss;
		Schrift_C1.renderer.material=Blau;
		Schrift_H1.renderer.material=Weiss;
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.2f);
		
		// Off at t = 16.8 s.
		Schrift_B.renderer.material=Blau_Aus;
		Schrift_A1.renderer.material=Weiss_Aus;
		Schrift_Y.renderer.material=Blau_Aus;
		Schrift_R.renderer.material=Weiss_Aus;
		Schrift_I.renderer.material=Blau_Aus;
		Schrift_S1.renderer.material=Weiss_Aus;
		Schrift_C1.renderer.material=Blau_Aus;
		Schrift_H1.renderer.material=Weiss_Aus;
		Schrift_S2.renderer.material=Blau_Aus;
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Aus;
		yield return new WaitForSeconds(0.2f);

		// The fifth flash, Weiss version, at t = 17.0 s.
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		Schrift_B.renderer.material=Blau;
		Schrift_A1.renderer.material=Weiss;
		Schrift_Y.renderer.material=Blau;
		Schrift_R.renderer.material=Weiss;
		Schrift_I.renderer.material=Blau;
		Schrift_S1.renderer.material=Weiss;
		Schrift_C1.renderer.material=Blau;
		Schrift_H1.renderer.material=Weiss;
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.2f);

		// Off at t = 17.2 s.
		Schrift_B.renderer.material=Blau_Aus;
		Schrift_A1.renderer.material=Weiss_Aus;
		Schrift_Y.renderer.material=Blau_Aus;
		Schrift_R.renderer.material=Weiss_Aus;
		Schrift_I.renderer.material=Blau_Aus;
		Schrift_S1.renderer.material=Weiss_Aus;
		Schrift_C1.renderer.material=Blau_Aus;
		Schrift_H1.renderer.material=Weiss_Aus;
		Schrift_S2.renderer.material=Blau_Aus;
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Aus;
		yield return new WaitForSeconds(0.2f);

		// The sixth flash, Blau version, at t = 17.4 s.
		Schrift_G.renderer.material=Blau;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Blau;
		Schrift_B.renderer.material=Blau;
		Schrift_A1.renderer.material=Weiss;
		Schrift_Y.renderer.material=Blau;
		Schrift_R.renderer.material=Weiss;
		Schrift_I.renderer.material=Blau;
		Schrift_S1.renderer.material=Weiss;
		Schrift_C1.renderer.material=Blau;
		Schrift_H1.renderer.material=Weiss;
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.2f);

		// Off at t = 17.6 s.
		Schrift_B.renderer.material=Blau_Aus;
		Schrift_A1.renderer.material=Weiss_Aus;
		Schrift_Y.renderer.material=Blau_Aus;
		Schrift_R.renderer.material=Weiss_Aus;
		Schrift_I.renderer.material=Blau_Aus;
		Schrift_S1.renderer.material=Weiss_Aus;
		Schrift_C1.renderer.material=Blau_Aus;
		Schrift_H1.renderer.material=Weiss_Aus;
		Schrift_S2.renderer.material=Blau_Aus;
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Aus;
		yield return new WaitForSeconds(0.2f);

		// The seventh flash, Weiss version, at t = 17.8 s.
		Schrift_G.renderer.material=Weiss;
		Schrift_S3.renderer.material=Weiss;
		Schrift_C2.renderer.material=Weiss;
		Schrift_H2.renderer.material=Weiss;
		Schrift_A2.renderer.material=Weiss;
		Schrift_U.renderer.material=Weiss;
		Schrift_K.renderer.material=Weiss;
		Schrift_E.renderer.material=Weiss;
		Schrift_L.renderer.material=Weiss;
		Schrift_B.renderer.material=Blau;
		Schrift_A1.renderer.material=Weiss;
		Schrift_Y.renderer.material=Blau;
		Schrift_R.renderer.material=Weiss;
		Schrift_I.renderer.material=Blau;
		Schrift_S1.renderer.material=Weiss;
		Schrift_C1.renderer.material=Blau;
		Schrift_H1.renderer.material=Weiss;
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.2f);

		// Off at t = 18.0 s.
		Schrift_B.renderer.material=Blau_Aus;
		Schrift_A1.renderer.material=Weiss_Aus;
		Schrift_Y.renderer.material=Blau_Aus;
		Schrift_R.renderer.material=Weiss_Aus;
		Schrift_I.renderer.material=Blau_Aus;
		Schrift_S1.renderer.material=Weiss_Aus;
		Schrift_C1.renderer.material=Blau_Aus;
		Schrift_H1.renderer.material=Weiss_Aus;
		Schrift_S2.renderer.material=Blau_Aus;
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Aus;
		yield return new WaitForSeconds(0.2f);

		// The eighth and last flash, Blau version, at t = 18.2 s.
		Schrift_G.renderer.material=Blau;
		Schrift_S3.renderer.material=Blau;
		Schrift_C2.renderer.material=Blau;
		Schrift_H2.renderer.material=Blau;
		Schrift_A2.renderer.material=Blau;
		Schrift_U.renderer.material=Blau;
		Schrift_K.renderer.material=Blau;
		Schrift_E.renderer.material=Blau;
		Schrift_L.renderer.material=Blau;
		Schrift_B.renderer.material=Blau;
		Schrift_A1.renderer.material=Weiss;
		Schrift_Y.renderer.material=Blau;
		Schrift_R.renderer.material=Weiss;
		Schrift_I.renderer.material=Blau;
		Schrift_S1.renderer.material=Weiss;
		Schrift_C1.renderer.material=Blau;
		Schrift_H1.renderer.material=Weiss;
		Schrift_S2.renderer.material=Blau;
		yield return new WaitForSeconds(0.2f);

		// This last off block, at t = 18.4 s, is also the final state of the sequence. All
		// eighteen renderers are left on Aus materials, and nothing after this sets Blau or Weiss
		// again.
		Schrift_B.renderer.material=Blau_Aus;
		Schrift_A1.renderer.material=Weiss_Aus;
		Schrift_Y.renderer.material=Blau_Aus;
		Schrift_R.renderer.material=Weiss_Aus;
		Schrift_I.renderer.material=Blau_Aus;
		Schrift_S1.renderer.material=Weiss_Aus;
		Schrift_C1.renderer.material=Blau_Aus;
		Schrift_H1.renderer.material=Weiss_Aus;
		Schrift_S2.renderer.material=Blau_Aus;
		Schrift_G.renderer.material=Aus;
		Schrift_S3.renderer.material=Aus;
		Schrift_C2.renderer.material=Aus;
		Schrift_H2.renderer.material=Aus;
		Schrift_A2.renderer.material=Aus;
		Schrift_U.renderer.material=Aus;
		Schrift_K.renderer.material=Aus;
		Schrift_E.renderer.material=Aus;
		Schrift_L.renderer.material=Aus;
		// This final 0.2 s passes with the materials already set, so the flag below clears at t =
		// 18.6 s, 0.2 s after the last visible change. Anything that reads the flag during that
		// gap still sees 1.
		yield return new WaitForSeconds(0.2f);
		// This line is reached only after every step above has run, and the coroutine finishes
		// right after it. A fresh StartCoroutine call on a new Lauflicht_Schrift() plays the whole
		// sequence again, starting with Blau on Schrift_B.
		Lauflicht_Schrift_Rotine=0;//Verhindern dass die Lich Schrift ständig neu startet!
	}

}
