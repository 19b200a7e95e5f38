/*
 * Console push button that sets Automatik_Fahrt to 1 on a press. This needs Pult_On to be 1, the
 * button not held, and both Ausleger_Schwingen and Ausleger_Teleskop to be 0. The knob sinks 0.003
 * units until release.
 */
using UnityEngine;

public class Button_Automatik_An : MonoBehaviour {

    public Transform Knopf;

    public static int Knopf_Active = 0;

    void OnMouseDown()
    {
        if (Pult_Steuerung_Kasse.Pult_On == 1)
        {
            if (Knopf_Active == 0)
            {
                if (Pult_Steuerung_Kasse.Ausleger_Schwingen == 0 && Pult_Steuerung_Kasse.Ausleger_Teleskop == 0)
                {
                    Pult_Steuerung_Kasse.Automatik_Fahrt = 1;
                }

                // The knob moves even when the condition fails, so a press gives feedback without
                // any effect.
                Knopf.localPosition = new Vector3(Knopf.localPosition.x, Knopf.localPosition.y - 0.003f, Knopf.localPosition.z);

                Knopf_Active = 1;

            }
        }
    }

    void OnMouseUp()
    {
        if (Knopf_Active == 1)
        {
            Knopf.localPosition = new Vector3(Knopf.localPosition.x, Knopf.localPosition.y + 0.003f, Knopf.localPosition.z);
            Knopf_Active = 0;
        }
    }
}
