/*
 * Drives a towed wagon's lights, brakes and wheel visuals from signals passed through a coupling.
 * OnTriggerEnter stores the coupling's signal colliders by tag into the *_Vor fields. Each
 * FixedUpdate picks either those colliders or Licht_Wagen_Aus, depending on
 * Deichsel_Wagen.Anhaengen, and reads each picked collider's isTrigger as an on/off signal. That
 * signal sets the *_An flags and is copied onto the wagon's own *_Wagen colliders. The flags then
 * choose materials, spin the yellow beacons, play brake sounds and set brake torque on all eight
 * wheel colliders. Last, each wheel mesh is spun from its collider's rpm.
 */
using UnityEngine;

public class Funktionen_Wagen : MonoBehaviour
{
	/// <summary>
	/// Brake torque written to all eight wheel colliders each physics step: 10 while the brake
	/// signal is on, 0 when coupled without it, 20 when uncoupled.
	/// </summary>
	public int Brake;
	public int BlinkerL_An;
	public int BlinkerR_An;
	public int Licht_An;
	public int Bremslicht_An;
	public int Gelblicht_An;
	/// <summary>
	/// Brems_Sound_Auf and Brems_Sound_Zu are three-state flags: 0 idle, 1 pending, 2 played.
	/// Setting one to 1 resets the other to 0, so each clip plays once per brake change.
	/// </summary>
	public int Brems_Sound_Auf;
	public int Brems_Sound_Zu;

	public Transform Blinker_L;
	public Transform Blinker_R;

	public Transform Licht_Weiss_1;
	public Transform Licht_Gelb_1;
	public Transform Ruecklicht_1;
	public Transform Licht_Weiss_2;
	public Transform Licht_Gelb_2;
	public Transform Ruecklicht_2;

	public Transform Bremslicht;

	public Transform Reifen_VVL;
	public Transform Reifen_VVR;
	public Transform Reifen_VHL;
	public Transform Reifen_VHR;
	public Transform Reifen_HVL;
	public Transform Reifen_HVR;
	public Transform Reifen_HHL;
	public Transform Reifen_HHR;

	public WheelCollider WheelCollider_VVL;
	public WheelCollider WheelCollider_VVR;
	public WheelCollider WheelCollider_VHL;
	public WheelCollider WheelCollider_VHR;
	public WheelCollider WheelCollider_HVL;
	public WheelCollider WheelCollider_HVR;
	public WheelCollider WheelCollider_HHL;
	public WheelCollider WheelCollider_HHR;

	public Transform Kamera;

	public Transform Gelblicht_1;
	public Transform Gelblicht_2;

	public LensFlare Gelblicht_1_Flare;
	public LensFlare Gelblicht_2_Flare;

	public AudioSource Audio_Bremse;
	public AudioClip Bremse_Auf;
	public AudioClip Bremse_Zu;

	/// <summary>
	/// The last collider seen for each coupling tag. These keep their values after uncoupling, so
	/// they are reused when Anhaengen returns to 1.
	/// </summary>
	public Collider Blinker_L_Collider_Vor;
	public Collider Blinker_R_Collider_Vor;
	public Collider Bremslicht_Collider_Vor;
	public Collider Gelblicht_Collider_Vor;
	public Collider Licht_Collider_Vor;

	public Collider Blinker_L_Collider;
	public Collider Blinker_R_Collider;
	public Collider Bremslicht_Collider;
	public Collider Gelblicht_Collider;
	public Collider Licht_Collider;

	public Collider Bremslicht_Wagen;
	public Collider Blinker_L_Wagen;
	public Collider Blinker_R_Wagen;
	public Collider Licht_Wagen;
	public Collider Gelblicht_Wagen;
	/// <summary>
	/// Used for all five signal slots while uncoupled. The Anhaengen == 1 checks in FixedUpdate
	/// keep its isTrigger from switching anything on.
	/// </summary>
	public Collider Licht_Wagen_Aus;

	public Material Rot_An;
	public Material Rot_Aus;

	public Material Gelb_An;
	public Material Gelb_Aus;

	public Material Weiss_An;
	public Material Weiss_Aus;
	
	#region Trailerlicht
	void OnTriggerEnter(Collider Enter_Object)
	{
		// The tag checks are separate ifs, so each signal slot is filled on its own. An object
		// with any other tag stores nothing, but it still runs the selection below.
		if(Enter_Object.CompareTag("Anhaengerkupplung_Blinker_L"))
		{
			Blinker_L_Collider_Vor = Enter_Object;
		}
		if(Enter_Object.CompareTag("Anhaengerkupplung_Blinker_R"))
		{
			Blinker_R_Collider_Vor = Enter_Object;
		}
		if(Enter_Object.CompareTag("Anhaengerkupplung_Bremse"))
		{
			Bremslicht_Collider_Vor = Enter_Object;
		}
		if(Enter_Object.CompareTag("Anhaengerkupplung_Licht"))
		{
			Licht_Collider_Vor = Enter_Object;
		}
		if(Enter_Object.CompareTag("Anhaengerkupplung_Gelblicht"))
		{
			Gelblicht_Collider_Vor = Enter_Object;
		}
		// Makes the same selection as the start of FixedUpdate, so the slots change at the moment
		// of contact as well.
		if(Deichsel_Wagen.Anhaengen == 1)
		{
			Blinker_L_Collider = Blinker_L_Collider_Vor;
			Blinker_R_Collider = Blinker_R_Collider_Vor;
			Bremslicht_Collider = Bremslicht_Collider_Vor;
			Licht_Collider = Licht_Collider_Vor;
			Gelblicht_Collider = Gelblicht_Collider_Vor;
		}
		else
		{
			Blinker_L_Collider = Licht_Wagen_Aus;
			Blinker_R_Collider = Licht_Wagen_Aus;
			Bremslicht_Collider = Licht_Wagen_Aus;
			Licht_Collider = Licht_Wagen_Aus;
			Gelblicht_Collider = Licht_Wagen_Aus;
		}
	}

	void FixedUpdate()
	{
		// Each selected collider must be assigned, because its isTrigger is read just below.
		if(Deichsel_Wagen.Anhaengen == 1)
		{
			Blinker_L_Collider = Blinker_L_Collider_Vor;
			Blinker_R_Collider = Blinker_R_Collider_Vor;
			Bremslicht_Collider = Bremslicht_Collider_Vor;
			Licht_Collider = Licht_Collider_Vor;
			Gelblicht_Collider = Gelblicht_Collider_Vor;
		}
		else
		{
			Blinker_L_Collider = Licht_Wagen_Aus;
			Blinker_R_Collider = Licht_Wagen_Aus;
			Bremslicht_Collider = Licht_Wagen_Aus;
			Licht_Collider = Licht_Wagen_Aus;
			Gelblicht_Collider = Licht_Wagen_Aus;
		}
		// isTrigger true on the coupling collider means the signal is on. It counts only while
		// coupled.
		if(Blinker_L_Collider.isTrigger == true && Deichsel_Wagen.Anhaengen == 1)
		{
			BlinkerL_An = 1;
			Blinker_L_Wagen.isTrigger = true;
		}
		else
		{
			BlinkerL_An = 0;
			Blinker_L_Wagen.isTrigger = false;
		}
		if(Blinker_R_Collider.isTrigger == true && Deichsel_Wagen.Anhaengen == 1)
		{
			BlinkerR_An = 1;
			Blinker_R_Wagen.isTrigger = true;
		}
		else
		{
			BlinkerR_An = 0;
			Blinker_R_Wagen.isTrigger = false;
		}
		if(Bremslicht_Collider.isTrigger == true && Deichsel_Wagen.Anhaengen == 1)
		{
			Bremslicht_An = 1;
			Bremslicht_Wagen.isTrigger = true;
		}
		else
		{
			Bremslicht_An = 0;
			Bremslicht_Wagen.isTrigger = false;
		}
		if(Licht_Collider.isTrigger == true && Deichsel_Wagen.Anhaengen == 1)
		{
			Licht_An = 1;
			Licht_Wagen.isTrigger = true;
		}
		else
		{
			Licht_An = 0;
			Licht_Wagen.isTrigger = false;
		}
		if(Gelblicht_Collider.isTrigger == true && Deichsel_Wagen.Anhaengen == 1)
		{
			Gelblicht_An = 1;
			Gelblicht_Wagen.isTrigger = true;
		}
		else
		{
			Gelblicht_An = 0;
			Gelblicht_Wagen.isTrigger = false;
		}
	#endregion
		// Each lamp swaps between its lit and unlit material every step, whatever its previous
		// state.
		if(BlinkerL_An == 1)
		{
			Blinker_L.renderer.material = Gelb_An;
		}
		else
		{
			Blinker_L.renderer.material = Gelb_Aus;
		}
		if(BlinkerR_An == 1)
		{
			Blinker_R.renderer.material = Gelb_An;
		}
		else
		{
			Blinker_R.renderer.material = Gelb_Aus;
		}
		if(Licht_An == 1)
		{
			Licht_Gelb_1.renderer.material = Gelb_An;
			Licht_Weiss_1.renderer.material = Weiss_An;
			Ruecklicht_1.renderer.material = Rot_An;
			Licht_Gelb_2.renderer.material = Gelb_An;
			Licht_Weiss_2.renderer.material = Weiss_An;
			Ruecklicht_2.renderer.material = Rot_An;
		}
		else
		{
			Licht_Gelb_1.renderer.material = Gelb_Aus;
			Licht_Weiss_1.renderer.material = Weiss_Aus;
			Ruecklicht_1.renderer.material = Rot_Aus;
			Licht_Gelb_2.renderer.material = Gelb_Aus;
			Licht_Weiss_2.renderer.material = Weiss_Aus;
			Ruecklicht_2.renderer.material = Rot_Aus;
		}
		if(Bremslicht_An == 1)
		{
			Bremslicht.renderer.material = Rot_An;
			// Zu is 0 only on the first braking step after a release, so it becomes 1 once. Later
			// steps see 2 and skip. Trace: brake on gives Zu 0→1 and Auf→0, Bremse_Zu plays, and
			// Zu→2. On release, Auf 0→1 and Zu→0, Bremse_Auf plays, and Auf→2.
			if(Brems_Sound_Zu == 0)
			{
				Brems_Sound_Zu = 1;
				Brems_Sound_Auf = 0;
			}
			Brake = 10;
		}
		else
		{
			Bremslicht.renderer.material = Rot_Aus;
			// Both flags start at 0, so Bremse_Auf plays on the first step if the brake signal is
			// off.
			if(Brems_Sound_Auf == 0)
			{
				Brems_Sound_Zu = 0;
				Brems_Sound_Auf = 1;
			}
			// An uncoupled wagon holds itself with 20, which is more than the braking value of 10.
			if(Deichsel_Wagen.Anhaengen == 1)
			{
				Brake = 0;
			}
			else
			{
				Brake = 20;
			}
		}
		if(Brems_Sound_Auf == 1)
		{
			Audio_Bremse.clip = Bremse_Auf;
			Audio_Bremse.Play();
			Brems_Sound_Auf = 2;
		}
		if(Brems_Sound_Zu == 1)
		{
			Audio_Bremse.clip = Bremse_Zu;
			Audio_Bremse.Play();
			Brems_Sound_Zu = 2;
		}
		if(Gelblicht_An == 1)
		{
			Gelblicht_1_Flare.gameObject.active = true;
			// The two beacons turn 12 and 14 degrees per physics step, so they slowly drift out of
			// phase.
			Gelblicht_1.Rotate(0f,12f,0f);
			// Brightness falls inversely with distance to Kamera: 0.5 at 10 units and 2 at 2.5
			// units.
			Gelblicht_1_Flare.brightness = 5f/Vector3.Distance(Gelblicht_1_Flare.transform.position, Kamera.position);
			
			Gelblicht_2_Flare.gameObject.active = true;
			Gelblicht_2.Rotate(0f,14f,0f);
			Gelblicht_2_Flare.brightness = 5f/Vector3.Distance(Gelblicht_2_Flare.transform.position, Kamera.position);	
		}
		else
		{
			// Only the flare objects are hidden; the beacon transforms keep the angle they
			// reached.
			Gelblicht_1_Flare.gameObject.active = false;
			Gelblicht_2_Flare.gameObject.active = false;
		}
		// Written every step, so any brakeTorque set elsewhere on these colliders is overwritten
		// here.
		WheelCollider_VVL.brakeTorque = Brake;
		WheelCollider_VVR.brakeTorque = Brake;
		WheelCollider_VHL.brakeTorque = Brake;
		WheelCollider_VHR.brakeTorque = Brake;
		WheelCollider_HVL.brakeTorque = Brake;
		WheelCollider_HVR.brakeTorque = Brake;
		WheelCollider_HHL.brakeTorque = Brake;
		WheelCollider_HHR.brakeTorque = Brake;

		// rpm/60 gives revolutions per second, *360 gives degrees per second, and *deltaTime gives
		// degrees for this step. Example: 120 rpm with a 0.02 s step gives 2*360*0.02 = 14.4
		// degrees about local X.
		Reifen_VVL.Rotate(WheelCollider_VVL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_VVR.Rotate(WheelCollider_VVR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_VHL.Rotate(WheelCollider_VHL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_VHR.Rotate(WheelCollider_VHR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_HVL.Rotate(WheelCollider_HVL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_HVR.Rotate(WheelCollider_HVR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_HHL.Rotate(WheelCollider_HHL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		Reifen_HHR.Rotate(WheelCollider_HHR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
	}
}
