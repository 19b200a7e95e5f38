/*
 * Draws a centred start menu with a single start button, a key-binding list and a quit button,
 * using immediate-mode GUI. The key list has four sections (player, driving, light and special
 * functions), each shown while its int flag is 1. A button click flips a flag during the click
 * event, and that and later OnGUI calls draw or skip the matching boxes.
 */
using UnityEngine;
 
public class Hauptmenue_Abgespeckt : MonoBehaviour 
{
	
	// On-Off Fenster
	public int Tastenbelegung_On;
	public int Player_On;
	public int Mack_On;
	public int Wagen_On;
	public int Kasse_On;
	public int Fahrfunktionen_On;
	public int Lichtfunktionen_On;
	public int Sonderfunktionen_On;
	
	// Hauptfenster
	void OnGUI()
	{
		// Centres the 300-pixel column, e.g. 1920 / 2 - 150 = 810 for a 1920-pixel screen; the
		// 2300-pixel height lets open lists extend below the screen, where they are not visible.
		GUILayout.BeginArea(new Rect( Screen.width /2 -150 , 50f, 300f, 2300f));
		if (GUILayout.Button("Spiel starten"))
	    {
			// The scene is loaded by name and must be listed in the build settings.
			Application.LoadLevel("DalviVia_Abgespeckt");		
        }			
		
		// Toggle rule for every flag here: 0 becomes 1, any other value, including an Inspector
		// preset like 2, becomes 0.
		if (GUILayout.Button("Tastenbelegung"))
	    {
			if(Tastenbelegung_On==0)
			{
				Tastenbelegung_On=1;
			} else
			{
				Tastenbelegung_On=0;				
			}
        }		
		
		// Section flags are only read inside this block, so they keep their state while the list
		// is closed and reappear unchanged when it opens again.
		if (Tastenbelegung_On == 1)
		{	
			if (GUILayout.Button("--Spieler--"))
			{
				if(Player_On==0)
				{
					Player_On=1;
				} else
				{
					Player_On=0;				
				}
			}	
			
			if(Player_On==1)
			{
				GUILayout.Box("Spieler:");
				GUILayout.Box("Bewegen: W/S/A/D oder Pfeiltasten");
				GUILayout.Box("Kamera neigen: Punkt/Komma");
				GUILayout.Box("Aktion: E (+ShiftLinks)");
			}
			
			if (GUILayout.Button("--Fahrfunktionen--"))
			{
				if(Fahrfunktionen_On==0)
				{
					Fahrfunktionen_On=1;
				} else
				{
					Fahrfunktionen_On=0;				
				}
			}	
			
			if(Fahrfunktionen_On==1)
			{
				GUILayout.Box("Fahrfunktionen:");
				GUILayout.Box("NOTAUS: ShiftRechts");
				GUILayout.Box("Automatikfahrt: B/V");
				GUILayout.Box("Nebel: N");
				GUILayout.Box("Hydraulikpumpe Ausleger: ShiftLinks+ Q/W");
				GUILayout.Box("Hydraulikpumpe Gondel: ShiftLinks+ A/S");
				GUILayout.Box("Ausleger Heben/Senken: I/K");
				GUILayout.Box("Ausleger Winkel: Q/W");
				GUILayout.Box("Ausleger schwingen: E/T");
				GUILayout.Box("Ausleger bremsen: R");
				GUILayout.Box("Gondel Geschwindigkeit: A/S");
				GUILayout.Box("Gondel drehen: D/G");
				GUILayout.Box("Gondel bremsen: F");
				GUILayout.Box("Buegel/Sitze neigen: O/L");
			}
			
			if (GUILayout.Button("--Lichtfunktionen--"))
			{
				if(Lichtfunktionen_On==0)
				{
					Lichtfunktionen_On=1;
				} else
				{
					Lichtfunktionen_On=0;				
				}
			}	
			
			if(Lichtfunktionen_On==1)
			{
				GUILayout.Box("Lichtfunktionen:");
				GUILayout.Box("Lauflicht Schrift: 1 (+ShiftLinks)");
				GUILayout.Box("Lauflicht Ausleger: 2 (+ShiftLinks)");
				GUILayout.Box("Lauflicht Masten: 3 (+ShiftLinks)");
				GUILayout.Box("Lauflicht Rueckwand: 4 (+ShiftLinks)");
				GUILayout.Box("Lauflicht Kasse: 5 (+ShiftLinks)");
				GUILayout.Box("Licht Kasse: 6 (+ShiftLinks)");
				GUILayout.Box("Lauflicht Strobo: 7 (+ShiftLinks)");
				GUILayout.Box("Flutlicht: 8 (+ShiftLinks)");
				GUILayout.Box("Flutlicht Automatik: 9 (+ShiftLinks)");
				GUILayout.Box("Flutlicht Farbe: 0 (+ShiftLinks)");
				GUILayout.Box("Strobo: Space");
			}	
			
			if (GUILayout.Button("--Sonderfunktionen--"))
			{
				if(Sonderfunktionen_On==0)
				{
					Sonderfunktionen_On=1;
				} else
				{
					Sonderfunktionen_On=0;				
				}
			}	
			
			if(Sonderfunktionen_On==1)
			{
				GUILayout.Box("Signal: P");
				GUILayout.Box("Vorheriger Titel : F1 + ShiftLinks");
				GUILayout.Box("Musik play : F2 + ShiftLinks");
				GUILayout.Box("Musik pause: F4 + ShiftLinks");
				GUILayout.Box("Musik stop: F3 + ShiftLinks");
				GUILayout.Box("Naechster Titel: F5 + ShiftLinks");
				GUILayout.Box("Volume +: F7 + ShiftLinks");
				GUILayout.Box("Volume -: F6 + ShiftLinks");
				GUILayout.Box("Echo Verzoegerung -: F8 + ShiftLinks");
				GUILayout.Box("Echo Verzoegerung +: F9 + ShiftLinks");
				GUILayout.Box("Micro: Enter");
				GUILayout.Box("Micro(Echo): Backspace");
				GUILayout.Box("Jingles: F1-F12");
				// An empty box acts as a spacer row between the music and camera bindings.
				GUILayout.Box(string.Empty);
				GUILayout.Box("Camera1: 1 + CtrlLinks");
				GUILayout.Box("Camera2: 2 + CtrlLinks");
				GUILayout.Box("Camera3: 3 + CtrlLinks");
				GUILayout.Box("Camera4: 4 + CtrlLinks");
				GUILayout.Box("Camera5: 5 + CtrlLinks");
				GUILayout.Box("Camera6: 6 + CtrlLinks");
				
			}	
						
		}	
				
		// Drawn after the key list, so its position depends on how many sections are open;
		// Application.Quit has no effect in the editor.
		if (GUILayout.Button("Spiel verlassen"))
	      {
			  Application.Quit ();	
       	    }		
		
		// Must match BeginArea; no path through the method skips it.
		GUILayout.EndArea();
	}
}
