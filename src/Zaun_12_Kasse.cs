/*
 * Lets the player carry one fence section between two rest spots, Pos_Ab and Pos_Auf, and holds it
 * at Spieler_Halterung while it is carried. The trigger callbacks choose which prompt is offered
 * and which spot a drop will use. OnGUI turns key presses into pick-up or drop. FixedUpdate snaps
 * the section into place and publishes its state to the neighbouring sections.
 */
using UnityEngine;

public class Zaun_12_Kasse : MonoBehaviour
{
	
	public Transform Pos_Auf;
	public Transform Pos_Ab;
	public Transform Spieler_Halterung;
	public int Ladung_Aufgenommen;
	public bool Ladung_Aufnehmen_Show;
	public bool Ladung_Ablegen_Show;

	public int Ablege_Pos = 2;
	public static int Ablege_Pos_Stat = 2;
	
	void OnTriggerEnter(Collider Enter_Object)
	{
		if(Enter_Object.CompareTag("Spieler"))
		{
			// Neighbours publish 1 or 2 for their resting spot and 0 while carried, so sections
			// are picked up in sequence. For example, this section at spot 2 may follow once
			// Zaun_11 rests at 1, and at spot 1 it may go back once Zaun_13 rests at 2.
			if(Zaun_11_Kasse.Ablege_Pos_Stat == 1 && Ablege_Pos == 2)
			{Ladung_Aufnehmen_Show = true;}
			
			if(Zaun_13_Kasse.Ablege_Pos_Stat == 2 && Ablege_Pos == 1)
			{Ladung_Aufnehmen_Show = true;}
		}
		
		if(Enter_Object.CompareTag(Pos_Auf.tag))
		{
			Ladung_Ablegen_Show = true;
			Ablege_Pos = 1;
		}
		
		if(Enter_Object.CompareTag("Zauene_Ab"))
		{
			Ladung_Ablegen_Show = true;
			Ablege_Pos = 2;
		}
		
		
	}
	
	void OnTriggerExit(Collider Exit_Object)
	{
		if(Exit_Object.CompareTag("Spieler") && Ladung_Aufgenommen == 0)
		{Ladung_Aufnehmen_Show = false;}

		if(Exit_Object.CompareTag(Pos_Auf.tag))
		{Ladung_Ablegen_Show = false;}
		
		if(Exit_Object.CompareTag("Zauene_Ab"))
		{Ladung_Ablegen_Show = false; Exit_Object = null;}
	}
	
	void FixedUpdate()
	{
		Ablege_Pos_Stat = Ablege_Pos;
		
		if(Ladung_Aufgenommen == 1)
		{
			// While the section is carried, Pos_Auf's collider is solid. It becomes a trigger
			// again only once the section rests at spot 2.
			Pos_Auf.collider.isTrigger = false;
			// Neighbours see neither spot while the section is carried.
			Ablege_Pos_Stat = 0;
			this.transform.position = Spieler_Halterung.position;
			this.transform.rotation = Spieler_Halterung.rotation;
		}
		
		if(Ladung_Aufgenommen == 0)
		{
			if(Ablege_Pos == 1)
			{
				this.transform.position = Pos_Auf.transform.position;
				this.transform.rotation = Pos_Auf.transform.rotation;
			}
			if(Ablege_Pos == 2)
			{
				
				Pos_Auf.collider.isTrigger = true;
				
				this.transform.position = Pos_Ab.transform.position;
				this.transform.rotation = Pos_Ab.transform.rotation;
			}
			
		}
		
		
	}
	
	void OnGUI()
	{
		if(Einsteigen.Fahrfunktionen_An == 0)
		{
			if(Ladung_Aufnehmen_Show && Ladung_Aufgenommen == 0)
			{
				GUILayout.BeginArea(new Rect(10,10, 300, 200));
				GUILayout.Box("Druecke -H- um den Zaun aufzunehmen!");
				GUILayout.EndArea();
				
				// Plain H picks up and Shift+H drops. This keeps an H that is still held after the
				// carried flag is set from passing the drop test below in the same call.
				if(Input.GetKey(KeyCode.H)&& !Input.GetKey(KeyCode.LeftShift))
				{Ladung_Aufgenommen = 1;Ladung_Aufnehmen_Show = false;}
			}
			
			if(Ladung_Aufgenommen == 1 && Ladung_Ablegen_Show)
			{
				GUILayout.BeginArea(new Rect(10,10, 300, 200));
				GUILayout.Box("Druecke -H- um den Zaun abzulegen!");
				GUILayout.EndArea();
				
				if(Input.GetKey(KeyCode.H)&& Input.GetKey(KeyCode.LeftShift))
				{Ladung_Aufgenommen = 0;Ladung_Ablegen_Show = false;}
			}
		}
	}
}
