/*
 * Couples this hitch to a coupling collider through its HingeJoint and uncouples it again, all
 * from OnGUI while Einsteigen.Fahrfunktionen_An is 1. Entering a coupling trigger stores the
 * collider and a mode (1, or 2 for the _LKW tag) and shows a prompt; C snaps this object onto the
 * coupling and connects the joint. Rigidbody masses serve as state flags: a coupling with mass
 * from 501 to below 502 counts as coupled, and 500 counts as free.
 */
using UnityEngine;

public class Deichsel_Wagen : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances. Both uncouple paths need it to be 1.
    /// </summary>
    public static int Anhaengen = 0;

    public Collider New_Object;
    public Collider Kupplung;

    public Collider Leer_2;
    public Rigidbody Leer;
    public Rigidbody Anhaengepunkt;

    public int Text_Show = 0;
    /// <summary>
    /// Release latch: 1 or 3 while the uncouple keys are held, 2 or 4 after they are released, then
    /// 0 once uncoupled.
    /// </summary>
    public int Abhaengen = 0;
    public int Anhaengen_Mode = 0;

    void OnTriggerEnter(Collider Enter_Oject)
    {
        if (Enter_Oject.CompareTag("Anhaengerkupplung"))
        {
            New_Object = Enter_Oject;
            Text_Show = 1;
            Anhaengen_Mode = 1;
        }

        if (Enter_Oject.CompareTag("Anhaengerkupplung_LKW"))
        {
            New_Object = Enter_Oject;
            Text_Show = 1;
            Anhaengen_Mode = 2;
        }
    }

    /// <summary>
    /// Hides only the prompt. New_Object and Anhaengen_Mode keep their values.
    /// </summary>
    void OnTriggerExit()
    {
       Text_Show = 0;
    }
    void OnGUI()
    {
        if (Einsteigen.Fahrfunktionen_An == 1)
        {

            if (Text_Show == 1)
            {
                GUILayout.BeginArea(new Rect(10, 10, 300, 200));
                
                GUILayout.Box("Druecke -C- um anzuhaengen!");
                
                GUILayout.EndArea();
                if (Input.GetKey(KeyCode.C))
                {
                    Text_Show = 0;
                    Anhaengen = 1;
                    // The 501 mass marks the coupling as coupled for the range checks below.
                    transform.position = New_Object.transform.position;
                    New_Object.rigidbody.mass = 501f;
                    Kupplung = New_Object;

                    hingeJoint.connectedBody = New_Object.rigidbody;
                }
            }

            if (Anhaengen == 1 && Input.GetKey(KeyCode.C) && Input.GetKey(KeyCode.LeftShift))
            {
                if (Anhaengepunkt.mass < 501 && Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502)
                {
                    Abhaengen = 1;
                }
            }
            else if (Abhaengen == 1)
            {
                // Reached once the keys are no longer both held, so uncoupling takes effect on
                // release.
                Abhaengen = 2;
            }

            if (Abhaengen == 2)
            {
                Abhaengen = 0;
                Anhaengen = 0;
                Anhaengen_Mode = 0;
                hingeJoint.connectedBody = Leer;
                Kupplung.rigidbody.mass = 500f;
            }

            if (Anhaengen == 1 && Input.GetKey(KeyCode.V) && Input.GetKey(KeyCode.LeftShift))
            {
                // Only mode 2 couplings can be released with Shift+V.
                if (Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502 && Anhaengen_Mode == 2)
                {
                    Abhaengen = 3;
                }
            }
            else if (Abhaengen == 3)
            {
                Abhaengen = 4;
            }

            if (Abhaengen == 4)
            {
                Abhaengen = 0;
                Anhaengen = 0;
                Anhaengen_Mode = 0;
                hingeJoint.connectedBody = Leer;
                Kupplung.rigidbody.mass = 500f;

                // The two checks exclude each other. For example, a mass of 500 becomes 498 and a
                // mass of 501 becomes 503.
                if (Anhaengepunkt.mass < 501)
                {
                    Anhaengepunkt.mass = 498f;
                }

                if (Anhaengepunkt.mass >= 501)
                {
                    Anhaengepunkt.mass = 503f;
                }

                Kupplung = Leer_2;
            }

            // While coupled, the 498 and 503 set above are mapped back: 498 becomes 500 and 503
            // becomes 501.
            if (Kupplung.rigidbody.mass >= 501 && Kupplung.rigidbody.mass < 502)
            {
                if (Anhaengepunkt.mass < 499)
                {
                    Anhaengepunkt.mass = 500f;
                }

                if (Anhaengepunkt.mass >= 502)
                {
                    Anhaengepunkt.mass = 501f;
                }
            }

        }

    }
}
