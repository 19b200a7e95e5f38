/*
 * Lets the player carry this fence panel and set it down at Pos_Auf (Ablege_Pos 1) or Pos_Ab
 * (Ablege_Pos 2). Trigger callbacks set the prompts and the drop spot. OnGUI handles H to lift and
 * Shift+H to drop while Einsteigen.Fahrfunktionen_An is 0. FixedUpdate places the panel at the
 * holder or at its spot in each physics step. Lifting is gated by the Ablege_Pos_Stat of
 * Zaun_5_Kasse and Zaun_7_Kasse.
 */
using UnityEngine;

public class Zaun_6_Kasse : MonoBehaviour {
    /// <summary>
    /// Copied from Ablege_Pos in every FixedUpdate, 0 while carried, so neighbouring panels can read
    /// it. Because it is static, all instances of this class share one value.
    /// </summary>
    public static int Ablege_Pos_Stat = 2;

    public Transform Pos_Auf;
    public Transform Pos_Ab;
    public Transform Spieler_Halterung;

    public int Ladung_Aufgenommen = 0;
    public bool Ladung_Aufnehmen_Show = false;
    public bool Ladung_Ablegen_Show = false;
    /// <summary>
    /// 1 when resting at Pos_Auf and 2 at Pos_Ab. It is set by whichever spot trigger was entered
    /// last, even while the panel is carried.
    /// </summary>
    public int Ablege_Pos = 2;

    void OnTriggerEnter(Collider Enter_Object)
    {
        if (Enter_Object.CompareTag("Spieler"))
        {
            // From spot 2 the panel can be lifted only if Zaun_5_Kasse reports spot 1. From spot 1
            // it can be lifted only if Zaun_7_Kasse reports spot 2. A carried neighbour reports 0
            // and blocks both.
            if (Zaun_5_Kasse.Ablege_Pos_Stat == 1 && Ablege_Pos == 2)
            {
               Ladung_Aufnehmen_Show = true;
            }
            if (Zaun_7_Kasse.Ablege_Pos_Stat == 2 && Ablege_Pos == 1)
            {
                Ladung_Aufnehmen_Show = true;
            }
        }

        if (Enter_Object.CompareTag(Pos_Auf.tag))
        {
            Ladung_Ablegen_Show = true;
            Ablege_Pos = 1;
        }

        if (Enter_Object.CompareTag("Zauene_Ab"))
        {
            Ladung_Ablegen_Show = true;
            Ablege_Pos = 2;
        }
    }


    void OnTriggerExit(Collider Exit_Object)
    {
        if (Exit_Object.CompareTag("Spieler"))
        {
            // The pick-up prompt is left alone while the panel is carried; pick-up clears it
            // instead.
            if (Ladung_Aufgenommen == 0)
            {
                Ladung_Aufnehmen_Show = false;
            }
        }

        if (Exit_Object.CompareTag(Pos_Auf.tag))
        {
            Ladung_Ablegen_Show = false;
        }

        if (Exit_Object.CompareTag("Zauene_Ab"))
        {
            Ladung_Ablegen_Show = false;
        }
    }

	void FixedUpdate () {
        // Written before the carried check so that the 0 below overrides it in the same step.
        Ablege_Pos_Stat = Ablege_Pos;
        if (Ladung_Aufgenommen == 1)
        {
            // Pos_Auf is made solid while carrying and is turned back into a trigger only when the
            // panel rests at spot 2.
            Pos_Auf.collider.isTrigger = false;
            // Neighbours see neither spot while the section is carried.
            Ablege_Pos_Stat = 0;
            transform.position = Spieler_Halterung.position;
            transform.rotation = Spieler_Halterung.rotation;
        }
        
	    if (Ladung_Aufgenommen == 0)
	    {
	        if (Ablege_Pos == 1)
	        {
	            transform.position = Pos_Auf.position;
                transform.rotation = Pos_Auf.rotation;
	        }

            if (Ablege_Pos == 2)
            {
                Pos_Auf.collider.isTrigger = true;
                transform.position = Pos_Ab.position;
                transform.rotation = Pos_Ab.rotation;
            }
	    } 
	}

   
    void OnGUI()
    {
        if (Einsteigen.Fahrfunktionen_An == 0)
        {
            if (Ladung_Aufnehmen_Show == true && Ladung_Aufgenommen == 0)
            {

                GUILayout.BeginArea(new Rect(10, 10, 300, 200));
                GUILayout.Box("Druecke -H- um den Zaun aufzunehmen!");
                GUILayout.EndArea();

                // Shift separates the two actions, so holding H after a pick-up does not drop the
                // panel at once. Dropping also needs the panel inside a spot trigger.
                if (Input.GetKey(KeyCode.H) && !Input.GetKey(KeyCode.LeftShift))
                {
                    Ladung_Aufgenommen = 1;
                    Ladung_Aufnehmen_Show = false;
                }
            }

            if (Ladung_Aufgenommen == 1 && Ladung_Ablegen_Show == true)
            {
                GUILayout.BeginArea(new Rect(10, 10, 300, 200));
                GUILayout.Box("Druecke -H- um den Zaun abzulegen!");
                GUILayout.EndArea();

                if (Input.GetKey(KeyCode.H) && Input.GetKey(KeyCode.LeftShift))
                {
                    Ladung_Aufgenommen = 0;
                    Ladung_Ablegen_Show = false;
                }
            }
        }
    }


}
