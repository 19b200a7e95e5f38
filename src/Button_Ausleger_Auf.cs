/*
 * Console push button. While Pult_On is 1 and the button is not held, a press sets
 * Ausleger_Teleskop to 1 when the boom is idle, its pump state is 3, Buegel_Pos is at most 0.1 and
 * automatic travel is off. Otherwise it sets Drehkranz_Vorruecken to 1 when the turntable is idle
 * with pump state 3. The knob sinks 0.003 units until release.
 */
using UnityEngine;

public class Button_Ausleger_Auf : MonoBehaviour {

    public Transform Knopf;

    public static int Knopf_Active = 0;

    void OnMouseDown()
    {
        if (Pult_Steuerung_Kasse.Pult_On == 1)
        {
            if (Knopf_Active == 0)
            {
                if (Pult_Steuerung_Kasse.Ausleger_Schwingen == 0 && Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Buegel_Pos <= 0.1f && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
                {
                    Pult_Steuerung_Kasse.Ausleger_Teleskop = 1;
                }
                else
                    if (Pult_Steuerung_Kasse.Drehkranz_Drehen == 0 && Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
                    {
                        Pult_Steuerung_Kasse.Drehkranz_Vorruecken = 1;
                    }


                Knopf_Active = 1;

                Knopf.localPosition = new Vector3(Knopf.localPosition.x, Knopf.localPosition.y - 0.003f, Knopf.localPosition.z);
            }
        }
    }

    void OnMouseUp()
    {
        // Only a press that passed the Pult_On check set the flag, so the knob is raised only
        // after it was lowered.
        if (Knopf_Active == 1)
        {
            Knopf.localPosition = new Vector3(Knopf.localPosition.x, Knopf.localPosition.y + 0.003f, Knopf.localPosition.z);
            Knopf_Active = 0;
        }
    }
}
