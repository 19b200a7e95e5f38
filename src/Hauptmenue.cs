/*
 * Draws the main menu as a centred column of immediate-mode GUI controls: two buttons load a scene
 * by name, one quits the application, and one opens a list of key bindings split into sections.
 * Each int field is a 0/1 visibility flag that one button flips and that decides, on that and
 * every later OnGUI call, whether the matching block of text boxes is drawn. The section flags are
 * only read while Tastenbelegung_On is 1, but they keep their values while the list is closed.
 */
using UnityEngine;
 
public class Hauptmenue : MonoBehaviour 
{
	// On-Off Fenster
	public int Tastenbelegung_On;
	/// <summary>
	/// Being public, these flags are serialized and can be preset in the Inspector. A section shows
	/// only at exactly 1, and the buttons turn 0 into 1 and any other value into 0, so a preset of
	/// 2 starts hidden and needs two clicks to appear.
	/// </summary>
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
		// The left edge Screen.width / 2 - 150 centres the 300-pixel-wide area, e.g. a 1920-pixel
		// screen gives 960 - 150 = 810; integer division drops the half pixel on odd widths. The
		// 2300-pixel height lets long expanded lists run past the bottom of the screen instead of
		// being cut at the area edge, and with no scroll view those rows are simply off-screen.
		GUILayout.BeginArea(new Rect( Screen.width /2 -150 , 50f, 300f, 2300f));
		// GUILayout.Button returns true only while handling the click's input event, so although
		// OnGUI runs several times per frame, each click acts once.
		if (GUILayout.Button("Spiel starten(Aufgebaut)"))
	    {
			// The scene is loaded by its name, which has to match a scene added to the build
			// settings.
			Application.LoadLevel("DalviVia_Aufgebaut");		
        }
		
		if (GUILayout.Button("Spiel starten(Abgebaut)"))
	    {
			Application.LoadLevel("DalviVia");		
        }		
		
		// Every flag uses this toggle: 0 becomes 1, any other value becomes 0.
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
		
		// All sections below depend on this flag, so closing the key list hides them at once, and
		// reopening it restores whichever sections were expanded before.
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
			
			if (GUILayout.Button("--Mack(LKW)--"))
			{
				if(Mack_On==0)
				{
					Mack_On=1;
				} else
				{
					Mack_On=0;				
				}
			}	
			
			if(Mack_On==1)
			{
				GUILayout.Box("Mack-LKW:");
				GUILayout.Box("Motor: Q (+ShiftLinks)");
				GUILayout.Box("Gang Auf/Ab: R/F");
				GUILayout.Box("Fahren: W/S/A/D");
				GUILayout.Box("Parkbremse: Space (+ShiftLinks)");
				GUILayout.Box("Lenkung auf 0: X");
				GUILayout.Box("Blinker: 1/2/3 (+ShiftLinks)");
				GUILayout.Box("Licht: 4 (+ShiftLinks)");
				GUILayout.Box("Fernlicht: 5 (+ShiftLinks)");
				GUILayout.Box("Gelblicht: 6 (+ShiftLinks)");
				GUILayout.Box("Frontblitzer: 7 (+ShiftLinks)");
				GUILayout.Box("Arbeitslicht: 8 (+ShiftLinks)");
				// Empty boxes serve as spacer rows between the groups of bindings.
				GUILayout.Box(string.Empty);
				GUILayout.Box("Mack-Kran:");
				GUILayout.Box("Kran: 9 (+ShiftLinks)");
				GUILayout.Box("Drehen: X/C");
				GUILayout.Box("Ausleger1: Q/A");
				GUILayout.Box("Ausleger2: W/S");
				GUILayout.Box("Ausleger3: E/D");
				GUILayout.Box("Teleskop1: R/F");
				GUILayout.Box("Teleskop2: T/G");
				GUILayout.Box("Haken drehen: O/P (+ShiftLinks)");
				GUILayout.Box("Ladung: H (+ShiftLinks)");
				GUILayout.Box(string.Empty);
				GUILayout.Box("Camera1: F1 + ShiftLinks");
				GUILayout.Box("Camera2: F2 + ShiftLinks");
				GUILayout.Box("Camera3: F3 + ShiftLinks");
				GUILayout.Box("Camera4: F4 + ShiftLinks");
				GUILayout.Box("Camera5: F5 + ShiftLinks");
				GUILayout.Box("Camera6: F6 + ShiftLinks");
				GUILayout.Box("Camera7: F7 + ShiftLinks");			
			}
			
			if (GUILayout.Button("--Mittelbau(Auf- und Abbau)--"))
			{
				if(Wagen_On==0)
				{
					Wagen_On=1;
				} else
				{
					Wagen_On=0;				
				}
			}	
			
			if(Wagen_On==1)
			{
				GUILayout.Box("Mittelbau(Auf- und Abbau):");
				GUILayout.Box("Hilfsstuetzen: R/F T/G");
				GUILayout.Box("Abstuetzungen: Z/H U/J");	
				GUILayout.Box("Schienen: I/K O/L");
				GUILayout.Box("Podium: V/B N/M");
				GUILayout.Box("Base: 9/0");
				GUILayout.Box("Masten: 1/2 3/4 5/6 7/8");
				GUILayout.Box("Ausleger: ShiftLinks+ 1/2 3/4");
				GUILayout.Box("Gondel drehen: 5/6");
				GUILayout.Box("Gondel auf 0: 7");
			}
			
			if (GUILayout.Button("--Kasse(Auf- und Abbau)--"))
			{
				if(Kasse_On==0)
				{
					Kasse_On=1;
				} else
				{
					Kasse_On=0;				
				}
			}	
			
			if(Kasse_On==1)
			{
				GUILayout.Box("Kasse(Auf- und Abbau):");
				GUILayout.Box("Stuetzen: R/F T/G Z/H U/J");
				GUILayout.Box("Senkomat: I/K");
				GUILayout.Box("Positionieren: Q");			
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
				GUILayout.Box(string.Empty);
				GUILayout.Box("Camera1: 1 + CtrlLinks");
				GUILayout.Box("Camera2: 2 + CtrlLinks");
				GUILayout.Box("Camera3: 3 + CtrlLinks");
				GUILayout.Box("Camera4: 4 + CtrlLinks");
				GUILayout.Box("Camera5: 5 + CtrlLinks");
				GUILayout.Box("Camera6: 6 + CtrlLinks");
				
			}	
						
		}	
				
		// Laid out after the key list, so this button moves down as sections are expanded.
		if (GUILayout.Button("Spiel verlassen"))
	      {
			  // Application.Quit does nothing while running inside the Unity editor.
			  Application.Quit ();	
       	    }		
		
		// Closes the area opened by BeginArea; the buttons above only set flags or call load and
		// quit, so every call reaches this line and the pair stays balanced.
		GUILayout.EndArea();
	}
}
