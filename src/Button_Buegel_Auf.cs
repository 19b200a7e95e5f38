/*
 * Console push button. It acts only when Pult_On is 1, the button is not held, the Drehkranz pump
 * state is 3 and automatic travel is off. A press then sets Buegel_Auf to 1 when Ausleger_Teleskop
 * is 0, or Sitze_Auf to 0 when it is 3. Other values change nothing, but the knob still sinks
 * until release.
 */
using UnityEngine;

public class Button_Buegel_Auf : MonoBehaviour {

    public Transform Knopf;

    public static int Knopf_Active = 0;

    void OnMouseDown()
    {
        if (Pult_Steuerung_Kasse.Pult_On == 1)
        {
            if (Knopf_Active == 0)
            {

                if (Pult_Steuerung_Kasse.Drehkranz_Hydraulikpumpe_An == 3 && Pult_Steuerung_Kasse.Automatik_Fahrt == 0)
                {
                    // The two Ausleger_Teleskop checks exclude each other, so at most one of them
                    // fires per press.
                    if (Pult_Steuerung_Kasse.Ausleger_Teleskop == 0)
                    {
                        Pult_Steuerung_Kasse.Buegel_Auf = 1;
                    }

                    if (Pult_Steuerung_Kasse.Ausleger_Teleskop == 3)
                    {
                        Pult_Steuerung_Kasse.Sitze_Auf = 0;
                    }
                    
                }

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
