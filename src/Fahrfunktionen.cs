/*
 * Drives a six-wheeled vehicle from keyboard input. Update turns the rear-left wheel's rpm into a
 * rounded km/h value, and FixedUpdate uses that value to set gear limits, braking strength and
 * engine pitch, then writes torque and brake values to all six WheelColliders. Keys are read only
 * while Einsteigen.Fahrfunktionen_An is 1 and Kran.Kran_On is 0, so crane mode takes over the
 * shared keys. The static fields Motor_An, Bremse_An and Blinker_Aus are shared with other
 * scripts, and Kran needs Motor_An to be 2.
 */
using UnityEngine;

public class Fahrfunktionen : MonoBehaviour
{
	public float Winkel_Lenkung;
	public int Gang;
	public int Gang_Auf_Ab;
	public float Maximal_KmH;
	public float Soll_KmH;
	public float Aktuell_KmH;
	public float Speed;

	public static int Bremse_An;
	public static int Blinker_Aus;

	public Transform Lenkung_VL;
	public Transform Lenkung_VR;

	public Transform Reifen_VL;
	public Transform Reifen_VR;
	public Transform Reifen_HVL;
	public Transform Reifen_HVR;
	public Transform Reifen_HHL;
	public Transform Reifen_HHR;

	public WheelCollider WheelCollider_VL;
	public WheelCollider WheelCollider_VR;
	public WheelCollider WheelCollider_HVL;
	public WheelCollider WheelCollider_HVR;
	public WheelCollider WheelCollider_HHL;
	public WheelCollider WheelCollider_HHR;

	public Collider Bremslicht_Wagen;

	public AudioSource Audio_Motor;
	public AudioSource Audio_Motor_Leer;
	public AudioSource Audio_Motor_Last;
	public AudioSource Audio_Bremse;
	public AudioSource Audio_Horn;
	public AudioSource Audio_Gang;

	public AudioClip Motor_Start;
	public AudioClip Motor_Leer;
	public AudioClip Motor_Last;
	public AudioClip Motor_Ende;
	public AudioClip Bremse_Auf;
	public AudioClip Bremse_Zu;

	public float Anfarhtskraft = 8f;
	public float Bremskraft = 15f;
	public float Bremskraft_2 = 15f;
	public float Brake = 20f;
	public int Parkbremse_An = 1;

	public static int Motor_An = 0;

	void Update()
	{
		// The circumference (2πr metres) times rpm, times 60 for per hour, divided by 1000 for
		// kilometres. For radius 0.5 and 100 rpm this gives 18.85, which rounds to 19. Negative
		// rpm gives negative km/h, and the reverse logic relies on that.
		Aktuell_KmH = 2 * Mathf.PI * WheelCollider_HHL.radius * WheelCollider_HHL.rpm * 60f / 1000f;
		Aktuell_KmH = Mathf.Round(Aktuell_KmH);
	}

	void FixedUpdate()
	{
		if (Einsteigen.Fahrfunktionen_An == 1 && Kran.Kran_On == 0)
		{
			// Gang / 8 is integer division, so gears -2 to 7 give 15 and gears 8 to 14 give the
			// integer 15 / 2 = 7. This value caps the drive torque.
			Anfarhtskraft = 15 / (Mathf.Abs(Gang / 8) + 1);

			if (Gang >= 0)
			{
				// Braking force falls as speed rises: at 20 km/h it is 10 / 2 + 8 = 13. In reverse
				// the divisor is negated, so negative km/h still gives a positive value.
				Bremskraft_2 = 10f / (Aktuell_KmH / 10f) + 8f;
			}
			else
			{
				Bremskraft_2 = 10f / (Aktuell_KmH / -10f) + 8f;
			}

			// Only values strictly between 0 and 20 are used. Low speeds (5 km/h gives 28),
			// standstill (division by zero gives infinity) and travel against the gear direction
			// fall back to 14.
			if (Bremskraft_2 < 20f && Bremskraft_2 > 0)
			{
				Bremskraft = Bremskraft_2;
			}
			else
			{
				Bremskraft = 14f;
			}

			if (Input.GetKey("h") && !Audio_Horn.isPlaying)
			{
				Audio_Horn.Play();
			}

			if (!Input.GetKey("h"))
			{
				Audio_Horn.Stop();
			}

			// Motor_An goes 0 off, 1 started, 2 running, 3 stopping. State 1 becomes 2 later in
			// this same step.
			if (Input.GetKey("q") && Motor_An == 0)
			{
				Motor_An = 1;
				Audio_Motor.clip = Motor_Start;
				Audio_Motor.Play();
			}

			if (Motor_An == 1)
			{
				Motor_An = 2;
				Audio_Motor_Leer.clip = Motor_Leer;
				Audio_Motor_Last.clip = Motor_Last;
				Audio_Motor_Leer.Play();
				Audio_Motor_Last.Play();
				// The idle and load sounds start together. The load track starts silent and is
				// faded in by the throttle.
				Audio_Motor_Last.volume = 0;
			}

			if (Input.GetKey("q") && Input.GetKey("left shift") && Motor_An == 2)
			{
				Motor_An = 3;
				Audio_Motor.clip = Motor_Ende;
				Audio_Motor.Play();
				Audio_Motor_Leer.Stop();
				Audio_Motor_Last.Stop();
			}

			// The engine can restart only after the stop clip ends.
			if (Motor_An == 3 && !Audio_Motor.isPlaying)
			{
				Motor_An = 0;
			}

			if (Gang != 0)
			{
				// Pitch rises with the share of the gear's top speed. At top speed, idle pitch is
				// 1.25 and load pitch is 1.45.
				Audio_Motor_Leer.pitch = Mathf.Abs(Aktuell_KmH) / Mathf.Abs(Maximal_KmH) / 4f + 1f;
				Audio_Motor_Last.pitch = Mathf.Abs(Aktuell_KmH) / Mathf.Abs(Maximal_KmH) / 4f + 1.2f;
			}
			else
			{
				Audio_Motor_Leer.pitch = 1f;
			}

			// A held key only records the direction in Gang_Auf_Ab. The gear changes once r and f
			// are both released, so each press shifts one gear, within -2 to 14.
			if (Input.GetKey("r") && Gang_Auf_Ab == 0 && Gang < 14)
			{
				Gang_Auf_Ab = 1;
			}

			if (Input.GetKey("f") && Gang_Auf_Ab == 0 && Gang > -2)
			{
				Gang_Auf_Ab = -1;
			}

			if (Gang_Auf_Ab == 1 && !Input.GetKey("r") && !Input.GetKey("f"))
			{
				Gang++;
				Audio_Gang.Play();
				Gang_Auf_Ab = 0;
			}

			if (Gang_Auf_Ab == -1 && !Input.GetKey("r") && !Input.GetKey("f"))
			{
				Gang--;
				Audio_Gang.Play();
				Gang_Auf_Ab = 0;
			}

			if (Gang > 0)
			{
				// Gear 1 gives 5 + 1 × 0.45 = 5.45 km/h, and gear 14 gives about 94.1. Reverse
				// negates the formula, so gear -2 gives -6.82.
				Maximal_KmH = 5f + Gang * (Gang / 2.2f);
				Lichter.Rueckfahrlicht_An = 0;
			}
			else if (Gang < 0)
			{
				Lichter.Rueckfahrlicht_An = 1;
				Maximal_KmH = -(5f + Gang * (Gang / 2.2f));
			}
			else
			{
				Maximal_KmH = 0;
				Lichter.Rueckfahrlicht_An = 0;
			}

			// The parking brake sound is skipped while the service brake is held.
			if (Input.GetKey("space") && !Input.GetKey("left shift") && Parkbremse_An == 0)
			{
				Parkbremse_An = 1;
				Brake = 20f;
				if (Bremse_An == 0)
				{
					Audio_Bremse.clip = Bremse_Zu;
					Audio_Bremse.Play();
				}
			}

			if (Input.GetKey("space") && Input.GetKey("left shift") && Parkbremse_An == 1)
			{
				Parkbremse_An = 0;
				Brake = 0;
				if (Bremse_An == 0)
				{
					Audio_Bremse.clip = Bremse_Auf;
					Audio_Bremse.Play();
				}
			}

			// Speed is the motor torque and ramps by 0.5 per step up to Anfarhtskraft. Soll_KmH
			// records the speed reached while w is held. The two branches after this block add
			// torque again whenever the speed drops below that value.
			if (Input.GetKey("w") && Motor_An == 2)
			{
				if (Gang > 0 && Aktuell_KmH < Maximal_KmH)
				{
					if (Speed < Anfarhtskraft)
					{
						Speed += 0.5f;
					}
					Soll_KmH = Aktuell_KmH;
					if (Audio_Motor_Last.volume < 1f)
					{
						Audio_Motor_Last.volume += 0.03f;
					}
				}
				else if (Gang < 0 && Aktuell_KmH > Maximal_KmH)
				{
					if (Speed > -Anfarhtskraft)
					{
						Speed -= 0.5f;
					}
					Soll_KmH = Aktuell_KmH;
					if (Audio_Motor_Last.volume < 1f)
					{
						Audio_Motor_Last.volume += 0.03f;
					}
				}
				else
				{
					// At top speed, in neutral, or against the gear, torque drops to zero at once
					// and the load sound fades by 0.03 per step.
					Speed = 0;
					if (Audio_Motor_Last.volume > 0)
					{
						Audio_Motor_Last.volume -= 0.03f;
					}
				}
			}
			else if (Motor_An == 2 && Gang > 0 && Aktuell_KmH < Soll_KmH)
			{
				if (Speed < Anfarhtskraft)
				{
					Speed += 0.5f;
				}
				if (Audio_Motor_Last.volume < 1f)
				{
					Audio_Motor_Last.volume += 0.03f;
				}
			}
			else if (Motor_An == 2 && Gang < 0 && Aktuell_KmH > Soll_KmH)
			{
				if (Speed > -Anfarhtskraft)
				{
					Speed -= 0.5f;
				}
				if (Audio_Motor_Last.volume < 1f)
				{
					Audio_Motor_Last.volume += 0.03f;
				}
			}
			else
			{
				Speed = 0;
				if (Audio_Motor_Last.volume > 0)
				{
					Audio_Motor_Last.volume -= 0.03f;
				}
			}

			// While braking without the parking brake, Brake ramps by 0.5 per step up to
			// Bremskraft. Soll_KmH follows the current speed, so speed hold resumes at the speed
			// where braking ended.
			if (Input.GetKey("s") && Bremse_An == 0)
			{
				Bremse_An = 1;
				if (Parkbremse_An == 0)
				{
					Audio_Bremse.clip = Bremse_Zu;
					Audio_Bremse.Play();
				}
			}

			if (Bremse_An == 1)
			{
				if (Parkbremse_An == 0)
				{
					Bremslicht_Wagen.isTrigger = true;
					if (Brake < Bremskraft)
					{
						Brake += 0.5f;
					}
					Soll_KmH = Aktuell_KmH;
				}
			}
			else
			{
				Bremslicht_Wagen.isTrigger = false;
			}

			// Brake returns to 0 only if the parking brake is off; otherwise it keeps the parking
			// value.
			if (!Input.GetKey("s") && Bremse_An == 1)
			{
				if (Parkbremse_An == 0)
				{
					Bremse_An = 0;
					Brake = 0;
					Audio_Bremse.clip = Bremse_Auf;
					Audio_Bremse.Play();
				}
				else
				{
					Bremslicht_Wagen.isTrigger = false;
					Bremse_An = 0;
				}
			}

			// Steering moves one degree per step within ±45. The pivots take the body's yaw plus
			// 180.
			if (Input.GetKey("a") && Winkel_Lenkung > -45)
			{
				Winkel_Lenkung--;
			}

			if (Input.GetKey("d") && Winkel_Lenkung < 45)
			{
				Winkel_Lenkung++;
			}

			Lenkung_VL.eulerAngles = new Vector3(0, transform.localEulerAngles.y + Winkel_Lenkung + 180, 0);
			Lenkung_VR.eulerAngles = new Vector3(0, transform.localEulerAngles.y + Winkel_Lenkung + 180, 0);

			// The wheel is returned one degree per step and snaps to 0 within ±0.5, which also
			// sets Blinker_Aus.
			if (Input.GetKey("x"))
			{
				if (Winkel_Lenkung > 0.5)
				{
					Winkel_Lenkung--;
				}
				if (Winkel_Lenkung < -0.5)
				{
					Winkel_Lenkung++;
				}
				if (Winkel_Lenkung <= 0.5 && Winkel_Lenkung >= -0.5)
				{
					Winkel_Lenkung = 0;
					Blinker_Aus = 1;
				}
			}
		}

		// These lines run outside the input check, so the last Speed and Brake stay applied during
		// crane mode.
		WheelCollider_VL.motorTorque = Speed;
		WheelCollider_VR.motorTorque = Speed;
		WheelCollider_HVL.motorTorque = Speed;
		WheelCollider_HVR.motorTorque = Speed;
		WheelCollider_HHL.motorTorque = Speed;
		WheelCollider_HHR.motorTorque = Speed;

		WheelCollider_VL.brakeTorque = Brake;
		WheelCollider_VR.brakeTorque = Brake;
		WheelCollider_HVL.brakeTorque = Brake;
		WheelCollider_HVR.brakeTorque = Brake;
		WheelCollider_HHL.brakeTorque = Brake;
		WheelCollider_HHR.brakeTorque = Brake;

		// rpm / 60 × 360 is degrees per second. For example, 60 rpm over a 0.02 s step turns the
		// wheel 7.2 degrees.
		Reifen_VL.Rotate(WheelCollider_VL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_VR.Rotate(WheelCollider_VR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_HVL.Rotate(WheelCollider_HVL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_HVR.Rotate(WheelCollider_HVR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_HHL.Rotate(WheelCollider_HHL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_HHR.Rotate(WheelCollider_HHR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
	}
}
