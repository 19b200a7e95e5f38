using UnityEngine;

/// <summary>
/// Boarding trigger on the cab: E enters the vehicle when the player stands inside, Shift plus E
/// brings the player back.
/// </summary>
public class Einsteigen : MonoBehaviour 
{	
	public Transform NewPlayerPos;
	public Collider EnterObject;
	public Collider Spieler;		
	public Collider Leer;
	public int Text_Show;
		
	/// <summary>
	/// Static, so every instance and other scripts share one boarded state.
	/// </summary>
	public static int Fahrfunktionen_An = 0;					// Kontrollvariable

	void OnTriggerEnter ( Collider NewObject ) 						// Startet wenn Player im Bereich des BoxCollider vom Fahrerhaus ist
    {EnterObject = NewObject;}
	
	void OnTriggerExit()
	{
		// Leer may be left unassigned, which leaves EnterObject null; Update checks for null
		// first.
		EnterObject = Leer;											// Wenn Player den Bereich wieder verlaesst, variable auf Leer setzen
		Text_Show = 0;												// Text wird nicht mehr angezeigt
	}
		
	void Update()
	{		
		// The active check stops the prompt returning while the deactivated player is still
		// recorded in the trigger.
		if(EnterObject != null && EnterObject.CompareTag ("Spieler") && EnterObject.gameObject.active )				// wenn Player im Bereich steht und der Spieler aktiv ist,...
		{
			Text_Show = 1;																		// ..Text_Show auf 1 setzen
		}

		// GetKey fires every frame the key is held, so holding E keeps repeating this block while
		// Text_Show is 1.
		if (Text_Show == 1 && Input.GetKey(KeyCode.E))											// Wenn Text_Show auf 1 steht und E gedrueckt wird,...
		{Fahrfunktionen_An = 1;																	// ... Fahrfunktionen_An auf 1 setzen und...
		Player.Player_Active = 0;																// ...Player_Active auf 0 setzen		
		Spieler = EnterObject;																	// Objekt im Bereich wird als Spieler gemerkt										
		Spieler.gameObject.active = false;														// Player wird deaktivert
		Text_Show = 0;																			// Text_Show wird wieder auf 0 gesetzt												
		}

		// Plain E is also held here, so pressing Shift plus E right after boarding returns the
		// player at once; Spieler must be set before this runs.
		if (Fahrfunktionen_An != 0 && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.E))			// Dient zum zurueckholen des Players
		{
			Spieler.gameObject.active = true;
			Player.Player_Active = 1;	
			Fahrfunktionen_An = 0;
			// Placed at NewPlayerPos instead of where the player boarded, so the player does not
			// reappear inside the cab trigger.
			Spieler.transform.position = NewPlayerPos.position;
		}

	}
	 
	void OnGUI()
	{
		if (Text_Show == 1)														// wenn Text_Show auf 1 steht, wird der Text angezeigt
		{
		GUILayout.BeginArea(new Rect(10f,10f,200f,200f));
		GUILayout.Box("Druecke -E- zum einsteigen!");
		GUILayout.EndArea();
		}
	}
}
