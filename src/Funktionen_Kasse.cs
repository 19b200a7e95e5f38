/*
 * Drives the trailer's lamps, brakes and wheel visuals from the isTrigger flags of hitch
 * colliders, which serve as on/off signals. On trigger entry, the tagged hitch colliders are kept
 * as candidates. Each FixedUpdate uses the candidates only while Deichsel_Kasse.Anhaengen is 1,
 * and Licht_Wagen_Aus otherwise. It then sets each lamp flag, copies that flag to the trailer's
 * own signal collider, swaps materials, plays the brake sounds, applies brake torque and spins the
 * wheel meshes.
 */
using UnityEngine;

public class Funktionen_Kasse : MonoBehaviour {
	
	public int Brake;		
	public int BlinkerL_An;
	public int BlinkerR_An;
	public int Licht_An;
	public int Bremslicht_An;
	public int Gelblicht_An;
	public int Brems_Sound_Auf;
	public int Brems_Sound_Zu;
	public Transform Blinker_L;
	public Transform Blinker_R;
	public Transform Licht_Weiss_1;
	public Transform Licht_Gelb_1;
	public Transform Ruecklicht_1;
	public Transform Bremslicht;
	public Transform Reifen_VL;
	public Transform Reifen_VR;
	public Transform Reifen_HL;
	public Transform Reifen_HR;
	public WheelCollider WheelCollider_VL;
	public WheelCollider WheelCollider_VR;
	public WheelCollider WheelCollider_HL;
	public WheelCollider WheelCollider_HR;
	public Transform Kamera;
	public Transform Gelblicht_1;
	public Transform Gelblicht_2;
	public LensFlare Gelblicht_1_Flare;
	public LensFlare Gelblicht_2_Flare;
	public AudioSource Audio_Bremse;
	public AudioClip Bremse_Auf;
	public AudioClip Bremse_Zu;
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
	public Collider Licht_Wagen_Aus;
	public Material Rot_An;
	public Material Rot_Aus;
	public Material Gelb_An;
	public Material Gelb_Aus;
	public Material Weiss_An;
	public Material Weiss_Aus;
	
	void OnTriggerEnter (Collider Enter_Object){
		if (Enter_Object.CompareTag("Anhaengerkupplung_Blinker_L")){	//Vorauswahl-Kollisionskörper automatisch mit der Anhängevorrichtung kommunizieren
			Blinker_L_Collider_Vor = Enter_Object;}
		if (Enter_Object.CompareTag("Anhaengerkupplung_Blinker_R")){
			Blinker_R_Collider_Vor = Enter_Object;}	
		if (Enter_Object.CompareTag("Anhaengerkupplung_Bremse")){
			Bremslicht_Collider_Vor = Enter_Object;}	
		if (Enter_Object.CompareTag("Anhaengerkupplung_Licht")){
			Licht_Collider_Vor = Enter_Object;}	
		if (Enter_Object.CompareTag("Anhaengerkupplung_Gelblicht")){
			Gelblicht_Collider_Vor = Enter_Object;}
		// This is the same mapping that FixedUpdate starts with, applied at the moment of entry.
		if (Deichsel_Kasse.Anhaengen == 1){			//Vorauswahl-Kollisionskörper automatisch mit dem tatsächlichen Kollisionskörper kommunizieren
			Blinker_L_Collider = Blinker_L_Collider_Vor;
			Blinker_R_Collider = Blinker_R_Collider_Vor;
			Bremslicht_Collider = Bremslicht_Collider_Vor;
			Licht_Collider = Licht_Collider_Vor;
			Gelblicht_Collider = Gelblicht_Collider_Vor;
		} else {
			Blinker_L_Collider = Licht_Wagen_Aus;
			Blinker_R_Collider = Licht_Wagen_Aus;
			Bremslicht_Collider = Licht_Wagen_Aus;
			Licht_Collider = Licht_Wagen_Aus;
			Gelblicht_Collider = Licht_Wagen_Aus;}
	}
	
	void FixedUpdate () {
		
		//Vorauswahl-Kollisionskörper automatisch mit dem tatsächlichen Kollisionskörper kommunizieren
			if (Deichsel_Kasse.Anhaengen == 1){			
				Blinker_L_Collider = Blinker_L_Collider_Vor;
				Blinker_R_Collider = Blinker_R_Collider_Vor;
				Bremslicht_Collider = Bremslicht_Collider_Vor;
				Licht_Collider = Licht_Collider_Vor;
				Gelblicht_Collider = Gelblicht_Collider_Vor;
			} else {
				// While uncoupled every lamp reads Licht_Wagen_Aus. The Anhaengen checks below
				// keep the lamps off whatever that collider's isTrigger is.
				Blinker_L_Collider = Licht_Wagen_Aus;
				Blinker_R_Collider = Licht_Wagen_Aus;
				Bremslicht_Collider = Licht_Wagen_Aus;
				Licht_Collider = Licht_Wagen_Aus;
				Gelblicht_Collider = Licht_Wagen_Aus;}


		//BLINKER_L
			if (Blinker_L_Collider.isTrigger && Deichsel_Kasse.Anhaengen == 1){ //Blinker links
				BlinkerL_An = 1;
				Blinker_L_Wagen.isTrigger = true;
			} else {
				BlinkerL_An = 0;
				Blinker_L_Wagen.isTrigger = false;}
		//BLINKER_R
			if (Blinker_R_Collider.isTrigger && Deichsel_Kasse.Anhaengen == 1){ //Blinker rechts
				BlinkerR_An = 1;
				Blinker_R_Wagen.isTrigger = true;
			} else {
				BlinkerR_An = 0;
				Blinker_R_Wagen.isTrigger = false;}
		//BREMSLICHT
			if (Bremslicht_Collider.isTrigger && Deichsel_Kasse.Anhaengen == 1){ //Bremslicht
				Bremslicht_An = 1;
				Bremslicht_Wagen.isTrigger = true;
			} else {
				Bremslicht_An = 0;
				Bremslicht_Wagen.isTrigger = false;}
		//LICHT
			if (Licht_Collider.isTrigger && Deichsel_Kasse.Anhaengen == 1){ //Frontlicht
				Licht_An = 1;
				Licht_Wagen.isTrigger = true;
			} else {
				Licht_An = 0;
				Licht_Wagen.isTrigger = false;}
		//GELBLICHT
			if (Gelblicht_Collider.isTrigger && Deichsel_Kasse.Anhaengen == 1){ //Gelblicht
				Gelblicht_An = 1;
				Gelblicht_Wagen.isTrigger = true;
			} else {
				Gelblicht_An = 0;
				Gelblicht_Wagen.isTrigger = false;}		
		
		//LICHTEFFEKTE
			//BLINKER_L
						if (BlinkerL_An == 1){
							Blinker_L.renderer.material = Gelb_An;
						} else {
							Blinker_L.renderer.material = Gelb_Aus;}
						
			//BLINKER_R
						if (BlinkerR_An == 1){
							Blinker_R.renderer.material = Gelb_An;
						} else {
							Blinker_R.renderer.material = Gelb_Aus;}
			//LICHT
						if (Licht_An == 1){
							Licht_Gelb_1.renderer.material = Gelb_An;
							Licht_Weiss_1.renderer.material = Weiss_An;
							Ruecklicht_1.renderer.material = Rot_An;
						} else {
							Licht_Gelb_1.renderer.material = Gelb_Aus;
							Licht_Weiss_1.renderer.material = Weiss_Aus;
							Ruecklicht_1.renderer.material = Rot_Aus;}		
			
			//BREMSLICHT		
						if (Bremslicht_An == 1){
							// Sound latches use 0 for ready, 1 for play now and 2 for played.
							// Light on arms Zu and resets Auf, and light off does the reverse, so
							// each change plays its clip once. Both latches start at 0, so the
							// first step with the light off plays Bremse_Auf.
							Bremslicht.renderer.material = Rot_An;
							if (Brems_Sound_Zu == 0){Brems_Sound_Zu = 1;Brems_Sound_Auf = 0;}
							Brake = 10;
						} else {
							Bremslicht.renderer.material = Rot_Aus;
							if (Brems_Sound_Auf == 0){Brems_Sound_Zu = 0;Brems_Sound_Auf = 1;}
							
							//Brake aus oder an, wenn Anhänger angekoppelt ist
							if (Deichsel_Kasse.Anhaengen == 1){Brake = 0;} else {Brake = 20;}}
						if (Brems_Sound_Auf == 1){Audio_Bremse.clip = Bremse_Auf; Audio_Bremse.Play(); Brems_Sound_Auf = 2;}
						if (Brems_Sound_Zu == 1){Audio_Bremse.clip = Bremse_Zu; Audio_Bremse.Play(); Brems_Sound_Zu = 2;}
			//GELBLICHT
						if (Gelblicht_An == 1){
							Gelblicht_1_Flare.gameObject.SetActive (true);
							// The beacons turn a fixed 15 and 11 degrees per physics step. Flare
							// brightness falls with camera distance, e.g. 5 / 10 units = 0.5.
							Gelblicht_1.Rotate(0.0f,15.0f,0.0f);
							Gelblicht_1_Flare.brightness = 5 / Vector3.Distance(Gelblicht_1_Flare.transform.position, Kamera.position);	
						
							Gelblicht_2_Flare.gameObject.SetActive (true);
							Gelblicht_2.Rotate(0.0f,11.0f,0.0f);
							Gelblicht_2_Flare.brightness = 5 / Vector3.Distance(Gelblicht_2_Flare.transform.position, Kamera.position);	
						} else {
							Gelblicht_1_Flare.gameObject.SetActive (false);
							Gelblicht_2_Flare.gameObject.SetActive (false);
						}
		
		//Feststellbremse
			WheelCollider_VL.brakeTorque = Brake;
			WheelCollider_VR.brakeTorque = Brake;
			WheelCollider_HL.brakeTorque = Brake;
			WheelCollider_HR.brakeTorque = Brake;
		
		//Reifen drehen
			Reifen_VL.Rotate((WheelCollider_VL.rpm/60)*360*Time.deltaTime,0.0f,0.0f);
			Reifen_VR.Rotate((WheelCollider_VR.rpm/60)*360*Time.deltaTime,0.0f,0.0f);
			Reifen_HL.Rotate((WheelCollider_HL.rpm/60)*360*Time.deltaTime,0.0f,0.0f);
			Reifen_HR.Rotate((WheelCollider_HR.rpm/60)*360*Time.deltaTime,0.0f,0.0f);
			
	}
	
	
}
