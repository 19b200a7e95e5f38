/*
 * Console push button that, while Pult_On is 1 and the button is not held, turns Automatik_Fahrt
 * from 1 back to 0 on a press. Any other value is left as it is. The knob sinks 0.003 units until
 * release.
 */
using UnityEngine;

public class Button_Automatik_Aus : MonoBehaviour {

    public Transform Knopf;

    public static int Knopf_Active = 0;

    void OnMouseDown()
    {
        if (Pult_Steuerung_Kasse.Pult_On == 1)
        {
            if (Knopf_Active == 0)
            {
                if (Pult_Steuerung_Kasse.Automatik_Fahrt == 1)
                {
                    Pult_Steuerung_Kasse.Automatik_Fahrt = 0;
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
