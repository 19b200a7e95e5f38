/*
 * Console push button, the counterpart of the button that writes 2. While Pult_On is 1 and the
 * button is not held, a press sets Ausleger_Schwingen to 1 and clears the brake and
 * Ausleger_Speed_2 when the boom is idle, its pump state is 3, Ausleger_Teleskop is 3 and
 * automatic travel is off. Otherwise it sets Drehkranz_Vorruecken to 1 if the turntable is idle
 * with pump state 3.
 */
using UnityEngine;

public class Button_Ausleger_Rechts : MonoBehaviour {

    public Transform Knopf;

    public static int Knopf_Active = 0;

    void OnMouseDown()
    {
        if (Pult_Steuerung_Kasse.Pult_On == 1)
        {
            if (Knopf_Active == 0)
            {
                // Because Ausleger_Schwingen must be 0, a swing set to 2 by the other direction's
                // button has to end before this button can set 1.
                if (Pult_Steuerung_Kasse.Ausleger_Schwingen == 0 && Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Ausleger_Teleskop == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
                {
                    Pult_Steuerung_Kasse.Ausleger_Schwingen = 1;
                    Pult_Steuerung_Kasse.Ausleger_Bremse = 0;
                    Pult_Steuerung_Kasse.Ausleger_Speed_2 = 0;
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
        if (Knopf_Active == 1)
        {
            Knopf.localPosition = new Vector3(Knopf.localPosition.x, Knopf.localPosition.y + 0.003f, Knopf.localPosition.z);
            Knopf_Active = 0;
        }
    }
}
