/*
 * Console push button. While Pult_On is 1 and the button is not held, a press does one of two
 * things. It sets Ausleger_Teleskop to 4 when the boom is not swinging, its pump state is 3,
 * automatic travel is off and Sitze_Neigung is below 1. Otherwise it sets Drehkranz_Vorruecken to
 * 1 if the turntable's matching conditions hold. The knob sinks 0.003 units even if neither
 * applies, and release lifts it back.
 */
using UnityEngine;

public class Button_Ausleger_Ab : MonoBehaviour {

    public Transform Knopf;

    /// <summary>
    /// Static, so every instance of this class shares it: while one copy is held, presses on the
    /// others are ignored.
    /// </summary>
    public static int Knopf_Active = 0;

    void OnMouseDown()
    {
        if (Pult_Steuerung_Kasse.Pult_On == 1)
        {
            if (Knopf_Active == 0)
            {
                if (Pult_Steuerung_Kasse.Ausleger_Schwingen == 0 && Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0 && Pult_Steuerung_Kasse.Sitze_Neigung < 1f)
                {
                    Pult_Steuerung_Kasse.Ausleger_Teleskop = 4;
                }
                else
                    if (Pult_Steuerung_Kasse.Drehkranz_Drehen == 0 && Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0 && Pult_Steuerung_Kasse.Sitze_Neigung < 1f)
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
