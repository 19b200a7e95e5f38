/*
 * Console push button. While Pult_On is 1 and the button is not held, a press sets Ausleger_Bremse
 * to 4 when the boom pump state is 3, Ausleger_Teleskop is 3 and automatic travel is off.
 * Otherwise it sets Drehkranz_Vorruecken to 1 when the turntable is idle with pump state 3.
 */
using UnityEngine;

public class Button_Ausleger_Bremsen : MonoBehaviour {

    public Transform Knopf;

    public static int Knopf_Active = 0;

    void OnMouseDown()
    {
        if (Pult_Steuerung_Kasse.Pult_On == 1)
        {
            if (Knopf_Active == 0)
            {
                if (Pult_Steuerung_Kasse.Ausleger_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Ausleger_Teleskop == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
                {
                    Pult_Steuerung_Kasse.Ausleger_Bremse = 4;
                }
                else
                    if (Pult_Steuerung_Kasse.Drehkranz_Drehen == 0 && Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
                    {
                        Pult_Steuerung_Kasse.Drehkranz_Vorruecken = 1;
                    }  


                Knopf_Active = 1;

                // Release raises the knob by the same 0.003 units, so it returns exactly to its
                // rest position.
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
