/*
 * Couples and uncouples a hitch through this object's HingeJoint while driving mode is on. Trigger
 * contacts with tagged hitch colliders store the candidate and raise a prompt; OnGUI then reads
 * the keys, sets the static Anhaengen flag and swaps the joint's connected body. Rigidbody masses
 * between 498 and 503 double as state markers and are checked by ranges.
 */
using UnityEngine;

public class Deichsel_2 : MonoBehaviour {

    public Collider New_Object;
    public Collider Kupplung;
    public Collider Leer_2;
    public Rigidbody Leer;
    public Rigidbody Anhaengepunkt;

    public int Text_Show;
    public int Abhaengen;
    /// <summary>
    /// Static, so one value is shared by every Deichsel_2 and read by Testwagen_2; 1 means coupled.
    /// </summary>
    static public int Anhaengen = 0;
    /// <summary>
    /// Set on trigger entry: 1 for a plain hitch, 2 for the LKW hitch; only mode 2 allows the
    /// Shift+V release.
    /// </summary>
    public int Anhaengen_Mode;

    void OnTriggerEnter(Collider Enter_Oject)
    {
        if (Enter_Oject.CompareTag("Anhaengerkupplung")) //Anhaengekupplung von Anhaengekupplung_LKW trennen
        {
            New_Object = Enter_Oject;
            Text_Show = 1;
            Anhaengen_Mode = 1;
        }
        if (Enter_Oject.CompareTag("Anhaengerkupplung_LKW")) //Anhaengekupplung von Anhaengekupplung_LKW trennen
        {
            New_Object = Enter_Oject;
            Text_Show = 1;
            Anhaengen_Mode = 2;
        }
    }
    void OnTriggerExit()
    {
        Text_Show = 0; //Text aus
    }
    /// <summary>
    /// Unity calls OnGUI once per GUI event, so the key checks and state steps below can run more
    /// than once per frame; nothing here runs unless Einsteigen.Fahrfunktionen_An is 1.
    /// </summary>
    void OnGUI()
    {
        if (Einsteigen.Fahrfunktionen_An == 1) //Anhaengen nur im Fahrzeug!
        {
            if (Text_Show == 1) //Bei Kollision mit Kupplung
            {
                GUILayout.BeginArea(new Rect(10, 10, 300, 200)); //Ausgabe Text
                GUILayout.Box("Druecke -C- um anzuhaengen!");
                GUILayout.EndArea();
                if (Input.GetKey(KeyCode.C)) //Haken am Wagen
                {
                    // Clearing Text_Show hides the prompt and blocks a second coupling until a new
                    // trigger entry; the body is moved onto the hitch before the joint takes it,
                    // and mass 501 marks the hitch as coupled.
                    Text_Show = 0;
                    Anhaengen = 1;
                    transform.position = New_Object.transform.position; //Anhaengemasse belegen
                    New_Object.rigidbody.mass = 501;
                    Kupplung = New_Object;
                    hingeJoint.connectedBody = New_Object.rigidbody;
                }
            }
            // Release takes two steps: holding Shift+C arms Abhaengen as 1, and the first call in
            // which the combination is no longer held moves it to 2, so the joint is freed on key
            // release. Arming needs Anhaengepunkt below 501 and the hitch at 501 to under 502.
            if (Anhaengen == 1 && Input.GetKey(KeyCode.C) && Input.GetKey(KeyCode.LeftShift)) //Abhaengen Modi
            {
                if (Anhaengepunkt.mass < 501 && Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502)
                {
                    Abhaengen = 1;
                }
            }
           else if (Abhaengen == 1)
            {
                       Abhaengen = 2;
            }
            // The joint is handed to the placeholder Leer, and mass 500 clears the coupled marker
            // from the hitch.
            if (Abhaengen == 2) //Joint loesen
            {
                Abhaengen = 0;
                Anhaengen = 0;
                Anhaengen_Mode = 0;
                hingeJoint.connectedBody = Leer;
                Kupplung.rigidbody.mass = 500;
            }
            if (Anhaengen == 1 && Input.GetKey(KeyCode.V) && Input.GetKey(KeyCode.LeftShift))
            {
                if (Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502 && Anhaengen_Mode == 2)
                {
                    Abhaengen = 3;
                }
            }
            else if (Abhaengen == 3)
            {
                Abhaengen = 4;
            }
            if (Abhaengen == 4) //Joint loesen
            {
                Abhaengen = 0;
                Anhaengen = 0;
                Anhaengen_Mode = 0;
                hingeJoint.connectedBody = Leer;
                Kupplung.rigidbody.mass = 500;
                // Anhaengepunkt is pushed out of the middle range by side: below 501 becomes 498,
                // 501 or more becomes 503; the second check cannot refire because 498 fails it.
                if (Anhaengepunkt.mass < 501)
                {
                    Anhaengepunkt.mass = 498;
                }
                if (Anhaengepunkt.mass >= 501)
                {
                    Anhaengepunkt.mass = 503;
                }
                Kupplung = Leer_2;
            }
            // While the hitch carries the 501 marker, 498 maps back to 500 and 503 back to 501, so
            // a later coupling restores the values set by a V release.
            if (Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502)
            {
                if (Anhaengepunkt.mass < 499)
                {
                    Anhaengepunkt.mass = 500;
                }
                if (Anhaengepunkt.mass >= 502)
                {
                    Anhaengepunkt.mass = 501;
                }
            }

        }
    }
}
