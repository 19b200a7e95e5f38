using UnityEngine;

/// <summary>
/// Lets a player in the trigger start the booth hydraulics, then jog each support leg and the
/// wheels in 0.001 steps per physics tick and snap the booth to Kasse_Pos_Auf.
/// </summary>
public class Hydraulik_Steuerung_Kasse : MonoBehaviour {
	
	public Collider Player;
	public Collider Player_Fix;				
	public WheelCollider Stuetze_VL_Collider;	
	public WheelCollider Stuetze_VR_Collider;	
	public WheelCollider Stuetze_HL_Collider;	
	public WheelCollider Stuetze_HR_Collider;	
	/// <summary>
	/// Leg travel counts downward: 0 is fully raised, 0.42 fully lowered; each step moves the leg
	/// by 0.001 and shifts this value the opposite way.
	/// </summary>
	public float Stuetze_VL_Pos;
	public float Stuetze_VR_Pos;
	public float Stuetze_HL_Pos;
	public float Stuetze_HR_Pos;
	/// <summary>
	/// Wheel lift runs from 0 to 0.12, at 0.001 per tick, so full travel takes 120 physics ticks.
	/// </summary>
	public float Senkomat_Pos;
	public Transform Kasse;
	public Transform Kasse_Pos_Auf;
	public Transform Stuetze_VL;			
	public Transform Stuetze_VR;			
	public Transform Stuetze_HL;			
	public Transform Stuetze_HR;
	public Transform Reifen_VL;				
	public Transform Reifen_VR;				
	public Transform Reifen_HL;				
	public Transform Reifen_HR;
	public AudioSource Hydraulik_Start;		
	public AudioSource Hydraulik_An;		
	public AudioSource Hydraulik_Stop;		

	public bool Hydraulik_Enter_Show;
	/// <summary>
	/// Static, so every instance shares one on/off state, and other scripts can read it to keep
	/// their controls locked while this one is on.
	/// </summary>
	public static int Hydraulik_On = 0;
	
	
// Betritt ein Objekt den Trigger wird er mit der Variable "Player" gleich gesetzt
	void OnTriggerEnter(Collider Enter_Object)
	{
		// A player is only taken over while this hydraulics, the desk, the car hydraulics and
		// driving are all off, so two controls never run at once.
		if (Enter_Object.CompareTag ("Spieler") && Hydraulik_On == 0 && Pult_Steuerung_Kasse.Pult_On == 0 && Hydraulik_Steuerung_Wagen.Hydraulik_On == 0 && Einsteigen.Fahrfunktionen_An == 0)
		{
			Player = Enter_Object;
		}
	}
	
// Verlässt ein Objekt den Trigger wird die variable "player" null gesetzt und "Hydraulik_Enter_Show" wieder ausgeblendet
	void OnTriggerExit(Collider Exit_Object)
	{
		if (Exit_Object.CompareTag ("Spieler"))
		{
			Player = null;
			Hydraulik_Enter_Show = false;
		}
	}

// Mit der Taste "E" die Hydraulikanlage an - und ausschalten.
// Mit den Tasten "R,F,T,G,Y,H,U,J" die Stuetzen der Kasse in y Richtung verschieben.
// Mit der Taste "Q" die Kasse auf die Ausgansposition stellen.
	void FixedUpdate()
	{
// Befindet sich das Objekt im Trigger ->
// Hydraulik_Enter_Show Text wird eingeblendet.
		if (Player == Player_Fix)
		{
			Hydraulik_Enter_Show = true;
		}
		
// Ist die Hydraulikanlage an und die Taste "E" + "LeftShift" gedrückt ->
// Hydraulikanlage ausschalten.
		if (Hydraulik_On == 1 && Input.GetKey (KeyCode.E) && Input.GetKey (KeyCode.LeftShift))
		{
			Hydraulik_On = 0;
			Hydraulik_Start.Stop ();
			Hydraulik_An.Stop ();
			Hydraulik_Stop.Play ();
		}
		
		// The off check above runs first, so in the tick where Shift+E switches off, no leg or
		// wheel moves.
		if (Hydraulik_On == 1)
		{
// Ist die Startsequenz beendet und das Laufgeräusch spielt nicht -> Laufgeräusch abspielen.
			if (!Hydraulik_Start.isPlaying && !Hydraulik_An.isPlaying)
			{
				Hydraulik_An.Play ();
			}

// Die 4 Wheelcolider auf Bremsen einstellen.
			Stuetze_VL_Collider.brakeTorque = 100;
			Stuetze_VR_Collider.brakeTorque = 100;
			Stuetze_HL_Collider.brakeTorque = 100;
			Stuetze_HR_Collider.brakeTorque = 100;
			
// Mit den Tasten R,F + T,G die vorderen Stuetzen der Kasse heben oder senken.
			if (Input.GetKey (KeyCode.R) && Stuetze_VL_Pos > 0)
			{
				Stuetze_VL.Translate (0, 0.001f, 0);
				Stuetze_VL_Pos -= 0.001f;
			}
			// The limit is tested before the step, so float drift can let the value end one step
			// past 0.42 or below 0.
			if (Input.GetKey (KeyCode.F) && Stuetze_VL_Pos < 0.42f)
			{
				Stuetze_VL.Translate (0, -0.001f, 0);
				Stuetze_VL_Pos += 0.001f;
			}
			
			if (Input.GetKey (KeyCode.T) && Stuetze_VR_Pos > 0)
			{
				Stuetze_VR.Translate (0, 0.001f, 0);
				Stuetze_VR_Pos -= 0.001f;
			}
			if (Input.GetKey (KeyCode.G) && Stuetze_VR_Pos < 0.42f)
			{
				Stuetze_VR.Translate (0, -0.001f, 0);
				Stuetze_VR_Pos += 0.001f;
			}

// Mit den Tasten Y,H + U,J die hinteren Stuetzen der Kasse heben oder senken.
			if (Input.GetKey (KeyCode.Y) && Stuetze_HL_Pos > 0)
			{
				Stuetze_HL.Translate (0, 0.001f, 0);
				Stuetze_HL_Pos -= 0.001f;
			}
			if (Input.GetKey (KeyCode.H) && Stuetze_HL_Pos < 0.42f)
			{
				Stuetze_HL.Translate (0, -0.001f, 0);
				Stuetze_HL_Pos += 0.001f;
			}
			
			if (Input.GetKey (KeyCode.U) && Stuetze_HR_Pos > 0)
			{
				Stuetze_HR.Translate (0, 0.001f, 0);
				Stuetze_HR_Pos -= 0.001f;
			}
			if (Input.GetKey (KeyCode.J) && Stuetze_HR_Pos < 0.42f)
			{
				Stuetze_HR.Translate (0, -0.001f, 0);
				Stuetze_HR_Pos += 0.001f;
			}

// Mit den Tasten I + K die Reifen anheben oder senken.
			if (Input.GetKey (KeyCode.I) && Senkomat_Pos < 0.12f)
			{
				Reifen_VL.Translate (0, 0.001f, 0);				
				Reifen_VR.Translate (0, 0.001f, 0);				
				Reifen_HL.Translate (0, 0.001f, 0);				
				Reifen_HR.Translate (0, 0.001f, 0);
				Senkomat_Pos += 0.001f;
			}
			if (Input.GetKey (KeyCode.K) && Senkomat_Pos > 0)
			{
				Reifen_VL.Translate (0, -0.001f, 0);				
				Reifen_VR.Translate (0, -0.001f, 0);				
				Reifen_HL.Translate (0, -0.001f, 0);				
				Reifen_HR.Translate (0, -0.001f, 0);
				Senkomat_Pos -= 0.001f;
			}

// Die Kasse bewegt sich zur Ausgansposition wenn Taste "Q" gedrückt wird.
			if (Deichsel_Kasse.Kasse_Positioniert == 1 && Input.GetKey (KeyCode.Q))
			{
				// Only the yaw and the horizontal position are copied; tilt and height stay as the
				// legs have set them.
				Kasse.eulerAngles = new Vector3 (Kasse.eulerAngles.x, Kasse_Pos_Auf.eulerAngles.y, Kasse.eulerAngles.z);
				Kasse.position = new Vector3 (Kasse_Pos_Auf.position.x, Kasse.position.y, Kasse_Pos_Auf.position.z);
			}
		}
	}
	
	void OnGUI()
	{
// Die X-, Z- und Y-Achse werden angezeigt wenn die Hydraulikanlage an ist.
		GUILayout.BeginArea (new Rect (10, 10, 350, 200));
		if (Hydraulik_On == 1)
		{
			GUILayout.Box ("Hydraulikanlage aktiv!");
			GUILayout.Box ("X-Achse:" + (Mathf.Round(transform.eulerAngles.z * 100))/100);
			GUILayout.Box ("Z-Achse:" + (Mathf.Round(transform.eulerAngles.x * 100))/100);
			// Height relative to Kasse_Pos_Auf, rounded to two places and then offset by 0.55, so
			// a difference of 1.00 shows as 0.45.
			GUILayout.Box ("Y-Achse:" + ((Mathf.Round((Kasse_Pos_Auf.position.y-transform.position.y) * 100))/100-0.55f));
		}
// Der Text "Druecke -E- zum benutzen der Hydraulikanlage" wird eingeblendet wenn Spieler in Trigger ist.
		if (Hydraulik_Enter_Show)
		{
			GUILayout.Box ("Druecke -E- zum benutzen der Hydraulikanlage!");

// benutzen der Hydraulikanlage.
			if (Input.GetKey (KeyCode.E))
			{
				Player = null;
				Hydraulik_Enter_Show = false;
				Hydraulik_On = 1;
				Hydraulik_Start.Play ();
				Hydraulik_Stop.Stop ();
			}	
		}
		GUILayout.EndArea ();
	}
}
