/*
 * Runs a vehicle-mounted crane. Every physics step, each hydraulic cylinder and its piston are
 * aimed at each other, whether or not crane mode is on. While driving input is enabled and
 * Fahrfunktionen.Motor_An is 2, key 9 turns crane mode on. Kran_On is static, and while it is 1
 * Fahrfunktionen ignores its keys, so both scripts can reuse q, w, s, a, d, r, f and x. In crane
 * mode the keys move two outriggers, slew the base, raise three booms, telescope two of them and
 * turn the hook. Each moving part has a counter, stepped together with its transform, that bounds
 * its travel.
 */
using UnityEngine;

public class Kran : MonoBehaviour
{
	public float Stuetze_L_Segmente;
	public float Stuetze_L_Kolben;

	public Transform Stuezte_L_Segement_1;
	public Transform Stuezte_L_Segement_2;
	public Transform Stuezte_L_Zylinder;
	public WheelCollider Stuetze_L_Collider;

	public float Stuetze_R_Segmente;
	public float Stuetze_R_Kolben;

	public Transform Stuezte_R_Segement_1;
	public Transform Stuezte_R_Segement_2;
	public Transform Stuezte_R_Zylinder;
	public WheelCollider Stuetze_R_Collider;

	public Transform Base;
	public Transform Zylinder_Base;

	public float Ausleger_1_Winkel;

	public Transform Ausleger_1;
	public Transform Zylinder_Ausleger_1;
	public Transform Kolben_Ausleger_1;

	public float Ausleger_2_Winkel;
	public float Ausleger_2_Segmente;

	public Transform Ausleger_2;
	public Transform Zylinder_Ausleger_2;
	public Transform Kolben_Ausleger_2;

	public Transform Ausleger_2_Segment_1;
	public Transform Ausleger_2_Segment_2;
	public Transform Ausleger_2_Segment_3;
	public Transform Ausleger_2_Segment_4;

	public float Ausleger_3_Winkel;
	public float Ausleger_3_Segmente;

	public Transform Ausleger_3;
	public Transform Kolben_Ausleger_3;

	public Transform Ausleger_3_Segment_1;
	public Transform Ausleger_3_Segment_2;
	public Transform Ausleger_3_Segment_3;
	public Transform Ausleger_3_Segment_4;

	public Transform Haken_Oben;
	public Transform Haken_Unten;

	public static int Kran_On = 0;

	void FixedUpdate()
	{
		// Mutual LookAt calls with transform.right as the up vector keep each cylinder and piston
		// on one line as the booms pivot. Each pair looks from both ends.
		Zylinder_Base.LookAt(Kolben_Ausleger_1, transform.right);
		Kolben_Ausleger_1.LookAt(Zylinder_Base, transform.right);
		Zylinder_Ausleger_1.LookAt(Kolben_Ausleger_2, transform.right);
		Kolben_Ausleger_2.LookAt(Zylinder_Ausleger_1, transform.right);
		Zylinder_Ausleger_2.LookAt(Kolben_Ausleger_3, transform.right);
		Kolben_Ausleger_3.LookAt(Zylinder_Ausleger_2, transform.right);

		if (Einsteigen.Fahrfunktionen_An == 1 && Fahrfunktionen.Motor_An == 2)
		{
			if (Input.GetKey("9"))
			{
				Kran_On = 1;
			}

			// Shift+9 also meets the check above, so this check must come second for shift to turn
			// crane mode off.
			if (Input.GetKey("9") && Input.GetKey("left shift"))
			{
				Kran_On = 0;
			}

			if (Kran_On == 1)
			{
				// The outrigger wheels are braked with 100 while crane mode is on; nothing in this
				// script releases them.
				Stuetze_L_Collider.brakeTorque = 100;
				Stuetze_R_Collider.brakeTorque = 100;

				// Extension goes from 0 to 2.4 in 0.005 steps. Segment 1 moves while the counter
				// is strictly between 0 and 1.2 (240 steps), and segment 2 moves between 1.2 and
				// 2.4. A step that starts exactly at 0 or on a boundary advances only the counter.
				if (Input.GetKey("v") && Stuetze_L_Segmente < 2.4f)
				{
					if (Stuetze_L_Segmente > 0 && Stuetze_L_Segmente < 1.2f)
					{
						Stuezte_L_Segement_1.Translate(
							0.005f,
							0,
							0
						);
					}
					if (Stuetze_L_Segmente > 1.2f && Stuetze_L_Segmente < 2.4f)
					{
						Stuezte_L_Segement_2.Translate(
							0.005f,
							0,
							0
						);
					}
					Stuetze_L_Segmente += 0.005f;
				}

				// Retracting walks the same ranges downward, so segment 2 retracts before segment
				// 1.
				if (Input.GetKey("b") && Stuetze_L_Segmente > 0)
				{
					if (Stuetze_L_Segmente > 0 && Stuetze_L_Segmente < 1.2f)
					{
						Stuezte_L_Segement_1.Translate(
							-0.005f,
							0,
							0
						);
					}
					if (Stuetze_L_Segmente > 1.2f && Stuetze_L_Segmente < 2.4f)
					{
						Stuezte_L_Segement_2.Translate(
							-0.005f,
							0,
							0
						);
					}
					Stuetze_L_Segmente -= 0.005f;
				}

				// Jack travel goes from 0 to 0.4 in 0.001 steps, 400 steps in all. Extending moves
				// the cylinder down along local y.
				if (Input.GetKey("j") && Stuetze_L_Kolben < 0.4f)
				{
					Stuezte_L_Zylinder.Translate(0, -0.001f, 0);
					Stuetze_L_Kolben += 0.001f;
				}

				if (Input.GetKey("u") && Stuetze_L_Kolben > 0)
				{
					Stuezte_L_Zylinder.Translate(0, 0.001f, 0);
					Stuetze_L_Kolben -= 0.001f;
				}

				// The right outrigger uses the same counters and ranges, with keys m and n for the
				// segments and k and i for the jack.
				if (Input.GetKey("m") && Stuetze_R_Segmente < 2.4f)
				{
					if (Stuetze_R_Segmente > 0 && Stuetze_R_Segmente < 1.2f)
					{
						Stuezte_R_Segement_1.Translate(
							0.005f,
							0,
							0
						);
					}
					if (Stuetze_R_Segmente > 1.2f && Stuetze_R_Segmente < 2.4f)
					{
						Stuezte_R_Segement_2.Translate(
							-0.005f,
							0,
							0
						);
					}
					Stuetze_R_Segmente += 0.005f;
				}

				if (Input.GetKey("n") && Stuetze_R_Segmente > 0)
				{
					if (Stuetze_R_Segmente > 0 && Stuetze_R_Segmente < 1.2f)
					{
						Stuezte_R_Segement_1.Translate(
							-0.005f,
							0,
							0
						);
					}
					if (Stuetze_R_Segmente > 1.2f && Stuetze_R_Segmente < 2.4f)
					{
						Stuezte_R_Segement_2.Translate(
							0.005f,
							0,
							0
						);
					}
					Stuetze_R_Segmente -= 0.005f;
				}

				if (Input.GetKey("k") && Stuetze_R_Kolben < 0.4f)
				{
					Stuezte_R_Zylinder.Translate(0, -0.001f, 0);
					Stuetze_R_Kolben += 0.001f;
				}

				if (Input.GetKey("i") && Stuetze_R_Kolben > 0)
				{
					Stuezte_R_Zylinder.Translate(0, 0.001f, 0);
					Stuetze_R_Kolben -= 0.001f;
				}

				// Slewing has no counter and no limit; the base turns 0.15 degrees per step.
				if (Input.GetKey("x"))
				{
					Base.Rotate(0, -0.15f, 0);
				}

				if (Input.GetKey("c"))
				{
					Base.Rotate(0, 0.15f, 0);
				}

				// Boom angles are counted in the same 0.15 degree steps as the rotations. Boom 1
				// runs from 0 to 120 (800 steps), boom 2 to 160 and boom 3 to 180.
				if (Input.GetKey("q") && Ausleger_1_Winkel < 120)
				{
					Ausleger_1.Rotate(0.15f, 0, 0);
					Ausleger_1_Winkel += 0.15f;
				}

				if (Input.GetKey("a") && Ausleger_1_Winkel > 0)
				{
					Ausleger_1.Rotate(-0.15f, 0, 0);
					Ausleger_1_Winkel -= 0.15f;
				}

				if (Input.GetKey("w") && Ausleger_2_Winkel < 160)
				{
					Ausleger_2.Rotate(0.15f, 0, 0);
					Ausleger_2_Winkel += 0.15f;
				}

				if (Input.GetKey("s") && Ausleger_2_Winkel > 0)
				{
					Ausleger_2.Rotate(-0.15f, 0, 0);
					Ausleger_2_Winkel -= 0.15f;
				}

				// Boom 3 turns about local z, and a negative rotation raises its counter.
				if (Input.GetKey("e") && Ausleger_3_Winkel < 180)
				{
					Ausleger_3.Rotate(0, 0, -0.15f);
					Ausleger_3_Winkel += 0.15f;
				}

				if (Input.GetKey("d") && Ausleger_3_Winkel > 0)
				{
					Ausleger_3.Rotate(0, 0, 0.15f);
					Ausleger_3_Winkel -= 0.15f;
				}

				// Boom 2 telescopes 7.2 in four sections of 1.8 along local -z. The ranges do not
				// overlap, so only one section moves per step: sections extend in order and
				// retract in reverse.
				if (Input.GetKey("r") && Ausleger_2_Segmente < 7.2f)
				{
					if (
						Ausleger_2_Segmente > 0 &&
						Ausleger_2_Segmente < 1.8f
					)
					{
						Ausleger_2_Segment_1.Translate(
							0,
							0,
							-0.005f
						);
					}
					if (
						Ausleger_2_Segmente > 1.8f &&
						Ausleger_2_Segmente < 3.6f
					)
					{
						Ausleger_2_Segment_2.Translate(
							0,
							0,
							-0.005f
						);
					}
					if (
						Ausleger_2_Segmente > 3.6f &&
						Ausleger_2_Segmente < 5.4f
					)
					{
						Ausleger_2_Segment_3.Translate(
							0,
							0,
							-0.005f
						);
					}
					if (
						Ausleger_2_Segmente > 5.4f &&
						Ausleger_2_Segmente < 7.2f
					)
					{
						Ausleger_2_Segment_4.Translate(
							0,
							0,
							-0.005f
						);
					}
					Ausleger_2_Segmente += 0.005f;
				}

				if (Input.GetKey("f") && Ausleger_2_Segmente > 0)
				{
					if (
						Ausleger_2_Segmente > 0 &&
						Ausleger_2_Segmente < 1.8f
					)
					{
						Ausleger_2_Segment_1.Translate(
							0,
							0,
							0.005f
						);
					}
					if (
						Ausleger_2_Segmente > 1.8f &&
						Ausleger_2_Segmente < 3.6f
					)
					{
						Ausleger_2_Segment_2.Translate(0, 0, 0.005f);
					}
					if (
						Ausleger_2_Segmente > 3.6f &&
						Ausleger_2_Segmente < 5.4f
					)
					{
						Ausleger_2_Segment_3.Translate(0, 0, 0.005f);
					}
					if (
						Ausleger_2_Segmente > 5.4f &&
						Ausleger_2_Segmente < 7.2f
					)
					{
						Ausleger_2_Segment_4.Translate(0, 0, 0.005f);
					}
					Ausleger_2_Segmente -= 0.005f;
				}

				// Boom 3 works the same way, with 6 in four sections of 1.5. For example, a
				// counter of 3.2 moves only section 3.
				if (Input.GetKey("t") && Ausleger_3_Segmente < 6f)
				{
					if (Ausleger_3_Segmente > 0 && Ausleger_3_Segmente < 1.5f)
					{
						Ausleger_3_Segment_1.Translate(0, 0, -0.005f);
					}
					if (
						Ausleger_3_Segmente > 1.5f &&
						Ausleger_3_Segmente < 3f
					)
					{
						Ausleger_3_Segment_2.Translate(0, 0, -0.005f);
					}
					if (
						Ausleger_3_Segmente > 3f &&
						Ausleger_3_Segmente < 4.5f
					)
					{
						Ausleger_3_Segment_3.Translate(0, 0, -0.005f);
					}
					if (
						Ausleger_3_Segmente > 4.5f &&
						Ausleger_3_Segmente < 6f
					)
					{
						Ausleger_3_Segment_4.Translate(0, 0, -0.005f);
					}
					Ausleger_3_Segmente += 0.005f;
				}

				if (Input.GetKey("g") && Ausleger_3_Segmente > 0)
				{
					if (Ausleger_3_Segmente > 0 && Ausleger_3_Segmente < 1.5f)
					{
						Ausleger_3_Segment_1.Translate(
							0,
							0,
							0.005f
						);
					}
					if (
						Ausleger_3_Segmente > 1.5f &&
						Ausleger_3_Segmente < 3f
					)
					{
						Ausleger_3_Segment_2.Translate(0, 0, 0.005f);
					}
					if (
						Ausleger_3_Segmente > 3f &&
						Ausleger_3_Segmente < 4.5f
					)
					{
						Ausleger_3_Segment_3.Translate(0, 0, 0.005f);
					}
					if (
						Ausleger_3_Segmente > 4.5f &&
						Ausleger_3_Segmente < 6f
					)
					{
						Ausleger_3_Segment_4.Translate(0, 0, 0.005f);
					}
					Ausleger_3_Segmente -= 0.005f;
				}

				// The lower hook turns 0.25 degrees per step about local x, with no limit. Holding
				// left shift blocks both directions.
				if (Input.GetKey("p") && !Input.GetKey("left shift"))
				{
					Haken_Unten.Rotate(-0.25f, 0, 0);
				}

				if (Input.GetKey("o") && !Input.GetKey("left shift"))
				{
					Haken_Unten.Rotate(0.25f, 0, 0);
				}
			}
		}
	}
}
