/*
 * Runs once per physics step and acts as the control desk for the cash-booth lighting. While
 * Pult_Steuerung_Kasse.Pult_On is 1, it reads held keys into integer on/off flags, and on every
 * step it turns those flags into materials, light states and coroutines started by name. Each
 * effect has an _An flag set by the keys and a _Rotine flag checked before StartCoroutine. When an
 * effect is off, its _Rotine flag is cleared and StopCoroutine is called with the same string, so
 * the effect starts from its beginning when turned on again. Either Lauflicht strobe flag stops
 * most running lights without blanking them, and the Stuetzen_1 to Stuetzen_8 material fields are
 * copied onto the 64 pillar segments at the end of each step.
 */
using UnityEngine;

public partial class Licht_Steuerung_Kasse : MonoBehaviour
{
    private void FixedUpdate()
    {
        // Input.GetKey reports held state, so each assignment below repeats on every physics step
        // while the keys stay down. Holding LeftControl makes every setting branch false. Each
        // digit pairs a plain press (turn on) with Shift (turn off), so the two branches of one
        // key never both fire in the same step.
        if (Pult_Steuerung_Kasse.Pult_On == 1)
        {
            if (Input.GetKey(KeyCode.Alpha8) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Scheinwerfer_An = 1;
            }

            if (Input.GetKey(KeyCode.Alpha8) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Scheinwerfer_An = 0;
            }

            // Alpha9 only chooses automatic mode. It has an effect only while Scheinwerfer_An is 1
            // and no floodlight strobe is active, as checked in the floodlight section below.
            if (Input.GetKey(KeyCode.Alpha9) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Scheinwerfer_Auto_An = 1;
            }

            // Shift+9 also clears the Rotine flag, so the Automatik routine can restart when auto
            // mode is turned back on.
            if (Input.GetKey(KeyCode.Alpha9) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Scheinwerfer_Auto_An = 0;
                Scheinwerfer_Auto_Rotine = 0;
            }

            // Alpha0 picks white (0) and Shift+0 picks blue (1). Scheinwerfer_Farbe is read only
            // in manual mode, so these keys change nothing visible while auto mode is on.
            if (Input.GetKey(KeyCode.Alpha0) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Scheinwerfer_Farbe = 0;
            }

            if (Input.GetKey(KeyCode.Alpha0) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Scheinwerfer_Farbe = 1;
            }

            // There is no Shift check here, so Shift+Space also starts the floodlight strobe. The
            // flag holds only while Space is down, unless the panel button keeps it.
            if (Input.GetKey(KeyCode.Space) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Scheinwerfer_Strobo = 1;
            }

            // The flag is cleared only when Space is up and Button_Strobo.Knopf_Active is 0, so
            // either source alone keeps the strobe on. Clearing Scheinwerfer_Strobo_Rotine as well
            // means Flutlicht_Strobo is started fresh the next time the strobe is triggered.
            if (Input.GetKey(KeyCode.Space) == false && Button_Strobo.Knopf_Active == 0 && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Scheinwerfer_Strobo = 0;
                Scheinwerfer_Strobo_Rotine = 0;
            }

            if (Input.GetKey(KeyCode.Alpha1) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Schrift_An = 1;
            }

            // Turning the lettering off also clears its routine flag, so switching it on later
            // starts Lauflicht_Schrift again instead of assuming it is still running.
            if (Input.GetKey(KeyCode.Alpha1) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Schrift_An = 0;
                Lauflicht_Schrift_Rotine = 0;
            }

            if (Input.GetKey(KeyCode.Alpha2) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Ausleger_An = 1;
            }

            // The boom effect runs two coroutines, so Shift+2 clears both routine flags.
            if (Input.GetKey(KeyCode.Alpha2) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Ausleger_An = 0;
                Lauflicht_Ausleger_Rotine = 0;
                Lauflicht_Ausleger_U_Rotine = 0;
            }

            if (Input.GetKey(KeyCode.Alpha3) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Stuetzen_An = 1;
            }

            if (Input.GetKey(KeyCode.Alpha3) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Stuetzen_An = 0;
                Lauflicht_Stuetzen_Rotine = 0;
            }

            if (Input.GetKey(KeyCode.Alpha4) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Rueckwand_An = 1;
            }

            if (Input.GetKey(KeyCode.Alpha4) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Rueckwand_An = 0;
                Lauflicht_Rueckwand_Rotine = 0;
            }

            if (Input.GetKey(KeyCode.Alpha5) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Kasse_An = 1;
            }

            if (Input.GetKey(KeyCode.Alpha5) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Lauflicht_Kasse_An = 0;
                Lauflicht_Kasse_Rotine = 0;
            }

            if (Input.GetKey(KeyCode.Alpha6) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Licht_Kasse_An = 1;
            }

            if (Input.GetKey(KeyCode.Alpha6) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                Licht_Kasse_An = 0;
            }

            // The white Lauflicht strobe is set only while blue is 0, and blue is set only while
            // white is 0, so keys alone can never turn on both colours.
            if (Input.GetKey(KeyCode.Alpha7) && Input.GetKey(KeyCode.LeftShift) == false && Input.GetKey(KeyCode.LeftControl) == false)
            {
                if (Lauflicht_Strobo_Blau == 0)
                {
                    Lauflicht_Strobo_Weiss = 1;
                }
            }

            else if (Button_Strobo_Lauflicht_Weiss.Knopf_Active == 0)
            {
                Lauflicht_Strobo_Weiss = 0;
            }

            // Trace for Shift+7 with no buttons active: the white branch above fails, its else
            // sets Weiss to 0, so Blau becomes 1 here. If the white button keeps Weiss at 1, Blau
            // stays 0.
            if (Input.GetKey(KeyCode.Alpha7) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl) == false)
            {
                if (Lauflicht_Strobo_Weiss == 0)
                {
                    Lauflicht_Strobo_Blau = 1;
                }
            }

            else if (Button_Strobo_Lauflicht_Blau.Knopf_Active == 0)
            {
                Lauflicht_Strobo_Blau = 0;
            }
        }

        else
        {
            // With the desk off, only the strobe flags are cleared. The _An flags keep their
            // values, so running lights and floodlights keep going, and they answer to the keys
            // again when the desk comes back on.
            Scheinwerfer_Strobo = 0;
            Scheinwerfer_Strobo_Rotine = 0;
            Lauflicht_Strobo_Weiss = 0;
            Lauflicht_Strobo_Blau = 0;
        }

        // This runs whether or not the desk is on. If Lauflicht_Strobo_Rotine stayed 0,
        // StartCoroutine would launch another copy on every physics step.
        if (Lauflicht_Strobo_Weiss == 1 || Lauflicht_Strobo_Blau == 1)
        {
            if (Lauflicht_Strobo_Rotine == 0)
            {
                StartCoroutine("Lauflicht_Strobo");
            }
        }

        else
        {
            // Guarded by the routine flag, this puts the pillar slots back to their unlit pattern:
            // slots 1, 2, 5 and 6 get Blau_Aus, and slots 3, 4, 7 and 8 get Weiss_Aus. This is the
            // same pattern the pillar section's off branch uses. Lauflicht_Stuetzen_Modus is not
            // reset here.
            if (Lauflicht_Strobo_Rotine == 1)
            {
                Stuetzen_1 = Blau_Aus;
                Stuetzen_2 = Blau_Aus;
                Stuetzen_3 = Weiss_Aus;
                Stuetzen_4 = Weiss_Aus;

                Stuetzen_5 = Blau_Aus;
                Stuetzen_6 = Blau_Aus;
                Stuetzen_7 = Weiss_Aus;
                Stuetzen_8 = Weiss_Aus;

                Lauflicht_Strobo_Rotine = 0;
            }

            // StopCoroutine with this name is called on every step while no Lauflicht strobe flag
            // is set.
            StopCoroutine("Lauflicht_Strobo");
        }

        // The running-light sections below share one pattern. When an effect is on and no strobe
        // is active, its routine starts. Otherwise the routine is stopped and its flag cleared,
        // but its objects are blanked only when no strobe is active, so during a strobe they keep
        // the materials last assigned to them.
        if (Lauflicht_Kasse_An == 1 && Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
        {
            // The lettering material is reassigned to Rot on every step while the effect is on,
            // not only when the routine starts.
            Kasse_Schriften.GetComponent<Renderer>().material = Rot;

            if (Lauflicht_Kasse_Rotine == 0)
            {
                StartCoroutine("Lauflicht_Kasse");
            }
        }

        else
        {
            if (Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
            {
                Kasse_Schriften.GetComponent<Renderer>().material = Aus;
                Kasse_Serie_1.GetComponent<Renderer>().material = Aus;
                Kasse_Serie_2.GetComponent<Renderer>().material = Aus;
                Kasse_Serie_3.GetComponent<Renderer>().material = Aus;
                Kasse_Serie_4.GetComponent<Renderer>().material = Aus;
                Kasse_Serie_5.GetComponent<Renderer>().material = Aus;
            }

            // The flag is cleared even during a strobe, so Lauflicht_Kasse restarts from its
            // beginning once the strobe ends and the effect is still on.
            Lauflicht_Kasse_Rotine = 0;
            StopCoroutine("Lauflicht_Kasse");
        }

        // Unlike the other sections, the else branch here has no strobe check. During a Lauflicht
        // strobe the neon tube gets Aus and Kasse_Licht is disabled on every step.
        if (Licht_Kasse_An == 1 && Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
        {
            Kasse_Neonroehre.GetComponent<Renderer>().material = Blau;
            // The colour and active state are set again on every step, so any other change to
            // Kasse_Licht is overwritten while this branch holds.
            Kasse_Licht.color = Color.blue;
            Kasse_Licht.gameObject.SetActive(true);
        }

        else
        {
            Kasse_Neonroehre.GetComponent<Renderer>().material = Aus;
            Kasse_Licht.gameObject.SetActive(false);
        }

        if (Lauflicht_Rueckwand_An == 1 && Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
        {
            if (Lauflicht_Rueckwand_Rotine == 0)
            {
                StartCoroutine("Lauflicht_Rueckwand");
            }
        }

        else
        {
            // Only the five back-wall series are blanked here; during a strobe they are left as
            // they are.
            if (Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
            {
                Rueckwand_Serie_1.GetComponent<Renderer>().material = Aus;
                Rueckwand_Serie_2.GetComponent<Renderer>().material = Aus;
                Rueckwand_Serie_3.GetComponent<Renderer>().material = Aus;
                Rueckwand_Serie_4.GetComponent<Renderer>().material = Aus;
                Rueckwand_Serie_5.GetComponent<Renderer>().material = Aus;
            }

            Lauflicht_Rueckwand_Rotine = 0;
            StopCoroutine("Lauflicht_Rueckwand");
        }

        if (Lauflicht_Stuetzen_An == 1 && Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
        {
            if (Lauflicht_Stuetzen_Rotine == 0)
            {
                StartCoroutine("Lauflicht_Stuetzen");
            }
        }

        else
        {
            if (Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
            {
                // This resets the shared pillar slots to the unlit pattern and sets mode 0.
                // Because the copy below runs afterwards in the same step, the segments go dark
                // right away.
                Stuetzen_1 = Blau_Aus;
                Stuetzen_2 = Blau_Aus;
                Stuetzen_3 = Weiss_Aus;
                Stuetzen_4 = Weiss_Aus;

                Stuetzen_5 = Blau_Aus;
                Stuetzen_6 = Blau_Aus;
                Stuetzen_7 = Weiss_Aus;
                Stuetzen_8 = Weiss_Aus;

                Lauflicht_Stuetzen_Modus = 0;
            }

            // Clearing the flag during a strobe as well lets Lauflicht_Stuetzen restart cleanly
            // when the strobe ends.
            Lauflicht_Stuetzen_Rotine = 0;
            StopCoroutine("Lauflicht_Stuetzen");
        }

        // This runs on every step whatever the flags are. It copies eight slots onto eight pillar
        // groups of eight segments each. In mode 0, segment n of each group takes Stuetzen_n, so
        // all eight groups show the same sequence; for example, segment 5 of VRU and of HLO both
        // take Stuetzen_5.
        if (Lauflicht_Stuetzen_Modus == 0)
        {
            VLU_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            VLU_Serie_2.GetComponent<Renderer>().material = Stuetzen_2;
            VLU_Serie_3.GetComponent<Renderer>().material = Stuetzen_3;
            VLU_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            VLU_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            VLU_Serie_6.GetComponent<Renderer>().material = Stuetzen_6;
            VLU_Serie_7.GetComponent<Renderer>().material = Stuetzen_7;
            VLU_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;

            VLO_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            VLO_Serie_2.GetComponent<Renderer>().material = Stuetzen_2;
            VLO_Serie_3.GetComponent<Renderer>().material = Stuetzen_3;
            VLO_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            VLO_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            VLO_Serie_6.GetComponent<Renderer>().material = Stuetzen_6;
            VLO_Serie_7.GetComponent<Renderer>().material = Stuetzen_7;
            VLO_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;

            VRU_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            VRU_Serie_2.GetComponent<Renderer>().material = Stuetzen_2;
            VRU_Serie_3.GetComponent<Renderer>().material = Stuetzen_3;
            VRU_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            VRU_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            VRU_Serie_6.GetComponent<Renderer>().material = Stuetzen_6;
            VRU_Serie_7.GetComponent<Renderer>().material = Stuetzen_7;
            VRU_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;

            VRO_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            VRO_Serie_2.GetComponent<Renderer>().material = Stuetzen_2;
            VRO_Serie_3.GetComponent<Renderer>().material = Stuetzen_3;
            VRO_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            VRO_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            VRO_Serie_6.GetComponent<Renderer>().material = Stuetzen_6;
            VRO_Serie_7.GetComponent<Renderer>().material = Stuetzen_7;
            VRO_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;

            HLU_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            HLU_Serie_2.GetComponent<Renderer>().material = Stuetzen_2;
            HLU_Serie_3.GetComponent<Renderer>().material = Stuetzen_3;
            HLU_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            HLU_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            HLU_Serie_6.GetComponent<Renderer>().material = Stuetzen_6;
            HLU_Serie_7.GetComponent<Renderer>().material = Stuetzen_7;
            HLU_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;

            HLO_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            HLO_Serie_2.GetComponent<Renderer>().material = Stuetzen_2;
            HLO_Serie_3.GetComponent<Renderer>().material = Stuetzen_3;
            HLO_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            HLO_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            HLO_Serie_6.GetComponent<Renderer>().material = Stuetzen_6;
            HLO_Serie_7.GetComponent<Renderer>().material = Stuetzen_7;
            HLO_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;

            HRU_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            HRU_Serie_2.GetComponent<Renderer>().material = Stuetzen_2;
            HRU_Serie_3.GetComponent<Renderer>().material = Stuetzen_3;
            HRU_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            HRU_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            HRU_Serie_6.GetComponent<Renderer>().material = Stuetzen_6;
            HRU_Serie_7.GetComponent<Renderer>().material = Stuetzen_7;
            HRU_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;

            HRO_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            HRO_Serie_2.GetComponent<Renderer>().material = Stuetzen_2;
            HRO_Serie_3.GetComponent<Renderer>().material = Stuetzen_3;
            HRO_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            HRO_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            HRO_Serie_6.GetComponent<Renderer>().material = Stuetzen_6;
            HRO_Serie_7.GetComponent<Renderer>().material = Stuetzen_7;
            HRO_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;

        }

        else
        {
            // Any nonzero mode gives each pair of groups two slots, repeated two by two. VLU and
            // VLO use slots 1,1,2,2,1,1,2,2; VRU and VRO use slots 3 and 4; HLU and HLO use slots
            // 5 and 6; HRU and HRO use slots 7 and 8. For example, segment 3 of HRO takes
            // Stuetzen_8.
            VLU_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            VLU_Serie_2.GetComponent<Renderer>().material = Stuetzen_1;
            VLU_Serie_3.GetComponent<Renderer>().material = Stuetzen_2;
            VLU_Serie_4.GetComponent<Renderer>().material = Stuetzen_2;
            VLU_Serie_5.GetComponent<Renderer>().material = Stuetzen_1;
            VLU_Serie_6.GetComponent<Renderer>().material = Stuetzen_1;
            VLU_Serie_7.GetComponent<Renderer>().material = Stuetzen_2;
            VLU_Serie_8.GetComponent<Renderer>().material = Stuetzen_2;

            VLO_Serie_1.GetComponent<Renderer>().material = Stuetzen_1;
            VLO_Serie_2.GetComponent<Renderer>().material = Stuetzen_1;
            VLO_Serie_3.GetComponent<Renderer>().material = Stuetzen_2;
            VLO_Serie_4.GetComponent<Renderer>().material = Stuetzen_2;
            VLO_Serie_5.GetComponent<Renderer>().material = Stuetzen_1;
            VLO_Serie_6.GetComponent<Renderer>().material = Stuetzen_1;
            VLO_Serie_7.GetComponent<Renderer>().material = Stuetzen_2;
            VLO_Serie_8.GetComponent<Renderer>().material = Stuetzen_2;

            VRU_Serie_1.GetComponent<Renderer>().material = Stuetzen_3;
            VRU_Serie_2.GetComponent<Renderer>().material = Stuetzen_3;
            VRU_Serie_3.GetComponent<Renderer>().material = Stuetzen_4;
            VRU_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            VRU_Serie_5.GetComponent<Renderer>().material = Stuetzen_3;
            VRU_Serie_6.GetComponent<Renderer>().material = Stuetzen_3;
            VRU_Serie_7.GetComponent<Renderer>().material = Stuetzen_4;
            VRU_Serie_8.GetComponent<Renderer>().material = Stuetzen_4;

            VRO_Serie_1.GetComponent<Renderer>().material = Stuetzen_3;
            VRO_Serie_2.GetComponent<Renderer>().material = Stuetzen_3;
            VRO_Serie_3.GetComponent<Renderer>().material = Stuetzen_4;
            VRO_Serie_4.GetComponent<Renderer>().material = Stuetzen_4;
            VRO_Serie_5.GetComponent<Renderer>().material = Stuetzen_3;
            VRO_Serie_6.GetComponent<Renderer>().material = Stuetzen_3;
            VRO_Serie_7.GetComponent<Renderer>().material = Stuetzen_4;
            VRO_Serie_8.GetComponent<Renderer>().material = Stuetzen_4;

            HLU_Serie_1.GetComponent<Renderer>().material = Stuetzen_5;
            HLU_Serie_2.GetComponent<Renderer>().material = Stuetzen_5;
            HLU_Serie_3.GetComponent<Renderer>().material = Stuetzen_6;
            HLU_Serie_4.GetComponent<Renderer>().material = Stuetzen_6;
            HLU_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            HLU_Serie_6.GetComponent<Renderer>().material = Stuetzen_5;
            HLU_Serie_7.GetComponent<Renderer>().material = Stuetzen_6;
            HLU_Serie_8.GetComponent<Renderer>().material = Stuetzen_6;

            HLO_Serie_1.GetComponent<Renderer>().material = Stuetzen_5;
            HLO_Serie_2.GetComponent<Renderer>().material = Stuetzen_5;
            HLO_Serie_3.GetComponent<Renderer>().material = Stuetzen_6;
            HLO_Serie_4.GetComponent<Renderer>().material = Stuetzen_6;
            HLO_Serie_5.GetComponent<Renderer>().material = Stuetzen_5;
            HLO_Serie_6.GetComponent<Renderer>().material = Stuetzen_5;
            HLO_Serie_7.GetComponent<Renderer>().material = Stuetzen_6;
            HLO_Serie_8.GetComponent<Renderer>().material = Stuetzen_6;

            HRU_Serie_1.GetComponent<Renderer>().material = Stuetzen_7;
            HRU_Serie_2.GetComponent<Renderer>().material = Stuetzen_7;
            HRU_Serie_3.GetComponent<Renderer>().material = Stuetzen_8;
            HRU_Serie_4.GetComponent<Renderer>().material = Stuetzen_8;
            HRU_Serie_5.GetComponent<Renderer>().material = Stuetzen_7;
            HRU_Serie_6.GetComponent<Renderer>().material = Stuetzen_7;
            HRU_Serie_7.GetComponent<Renderer>().material = Stuetzen_8;
            HRU_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;

            HRO_Serie_1.GetComponent<Renderer>().material = Stuetzen_7;
            HRO_Serie_2.GetComponent<Renderer>().material = Stuetzen_7;
            HRO_Serie_3.GetComponent<Renderer>().material = Stuetzen_8;
            HRO_Serie_4.GetComponent<Renderer>().material = Stuetzen_8;
            HRO_Serie_5.GetComponent<Renderer>().material = Stuetzen_7;
            HRO_Serie_6.GetComponent<Renderer>().material = Stuetzen_7;
            HRO_Serie_7.GetComponent<Renderer>().material = Stuetzen_8;
            HRO_Serie_8.GetComponent<Renderer>().material = Stuetzen_8;
        }

        // The three coat-of-arms objects get the lit Wappen material on every step while the
        // lettering effect is on.
        if (Lauflicht_Schrift_An == 1 && Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
        {
            Lichtkorb_L_Wappen.GetComponent<Renderer>().material = Wappen;
            Lichtkorb_R_Wappen.GetComponent<Renderer>().material = Wappen;
            Schrift_Wappen.GetComponent<Renderer>().material = Wappen;

            if (Lauflicht_Schrift_Rotine == 0)
            {
                StartCoroutine("Lauflicht_Schrift");
            }
        }

        else
        {
            if (Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
            {
                Lichtkorb_L_Wappen.GetComponent<Renderer>().material = Wappen_Aus;
                Lichtkorb_R_Wappen.GetComponent<Renderer>().material = Wappen_Aus;
                Schrift_Wappen.GetComponent<Renderer>().material = Wappen_Aus;
                
                // Letters B through S2 alternate Blau_Aus and Weiss_Aus, starting with Blau_Aus on
                // B. The letters from G onward use plain Aus.
                Schrift_B.GetComponent<Renderer>().material = Blau_Aus;
                Schrift_A1.GetComponent<Renderer>().material = Weiss_Aus;
                Schrift_Y.GetComponent<Renderer>().material = Blau_Aus;
                Schrift_R.GetComponent<Renderer>().material = Weiss_Aus;
                Schrift_I.GetComponent<Renderer>().material = Blau_Aus;
                Schrift_S1.GetComponent<Renderer>().material = Weiss_Aus;
                Schrift_C1.GetComponent<Renderer>().material = Blau_Aus;
                Schrift_H1.GetComponent<Renderer>().material = Weiss_Aus;
                Schrift_S2.GetComponent<Renderer>().material = Blau_Aus;
                Schrift_G.GetComponent<Renderer>().material = Aus;
                Schrift_S3.GetComponent<Renderer>().material = Aus;
                Schrift_C2.GetComponent<Renderer>().material = Aus;
                Schrift_H2.GetComponent<Renderer>().material = Aus;
                Schrift_A2.GetComponent<Renderer>().material = Aus;
                Schrift_U.GetComponent<Renderer>().material = Aus;
                Schrift_K.GetComponent<Renderer>().material = Aus;
                Schrift_E.GetComponent<Renderer>().material = Aus;
                Schrift_L.GetComponent<Renderer>().material = Aus;
            }

            Lauflicht_Schrift_Rotine = 0;
            StopCoroutine("Lauflicht_Schrift");
        }

        // The boom uses two coroutines, each guarded by its own flag. If one flag is 0 while the
        // other is 1, only that one routine is started again.
        if (Lauflicht_Ausleger_An == 1 && Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
        {
            if (Lauflicht_Ausleger_U_Rotine == 0)
            {
                StartCoroutine("Lauflicht_Ausleger_U");
            }

            if (Lauflicht_Ausleger_Rotine == 0)
            {
                StartCoroutine("Lauflicht_Ausleger");
            }
        }

        else
        {
            if (Lauflicht_Strobo_Weiss == 0 && Lauflicht_Strobo_Blau == 0)
            {
                Ausleger_Serie_1.GetComponent<Renderer>().material = Aus;
                Ausleger_Serie_2.GetComponent<Renderer>().material = Aus;
                Ausleger_Serie_3.GetComponent<Renderer>().material = Aus;
                Ausleger_Serie_4.GetComponent<Renderer>().material = Aus;
                Ausleger_Serie_5.GetComponent<Renderer>().material = Aus;
                Ausleger_Serie_6.GetComponent<Renderer>().material = Aus;
                Ausleger_Serie_7.GetComponent<Renderer>().material = Aus;

                // The four lower boom series are blanked together with the seven upper series.
                AuslegerU_Serie_1.GetComponent<Renderer>().material = Aus;
                AuslegerU_Serie_2.GetComponent<Renderer>().material = Aus;
                AuslegerU_Serie_3.GetComponent<Renderer>().material = Aus;
                AuslegerU_Serie_4.GetComponent<Renderer>().material = Aus;

                // The boom letters use Rot_Aus rather than Aus when off.
                Ausleger_S.GetComponent<Renderer>().material = Rot_Aus;
                Ausleger_C1.GetComponent<Renderer>().material = Rot_Aus;
                Ausleger_H.GetComponent<Renderer>().material = Rot_Aus;
                Ausleger_M.GetComponent<Renderer>().material = Rot_Aus;
                Ausleger_A.GetComponent<Renderer>().material = Rot_Aus;
                Ausleger_C2.GetComponent<Renderer>().material = Rot_Aus;
                Ausleger_K.GetComponent<Renderer>().material = Rot_Aus;
            }

            // Both flags are cleared and both routines stopped together, so the two boom effects
            // always restart as a pair.
            Lauflicht_Ausleger_Rotine = 0;
            Lauflicht_Ausleger_U_Rotine = 0;
            StopCoroutine("Lauflicht_Ausleger");
            StopCoroutine("Lauflicht_Ausleger_U");
        }

        // The floodlights follow the keys only while the floodlight strobe flag is 0. When it is
        // 1, neither branch below runs, so the lights keep the last active state, colour and
        // material assigned to them.
        if (Scheinwerfer_An == 1 && Scheinwerfer_Strobo == 0)
        {
            Lichtkorb_L_Licht.gameObject.SetActive(true);
            Lichtkorb_R_Licht.gameObject.SetActive(true);

            // Auto mode needs Scheinwerfer_An to be 1 as well. Scheinwerfer_Auto_An alone does not
            // turn the lights on.
            if (Scheinwerfer_Auto_An == 1)
            {
                if (Scheinwerfer_Auto_Rotine == 0)
                {
                    StartCoroutine("Scheinwerfer_Automatik");
                }

                // In auto mode each side takes its colour from Scheinwerfer_L_Farbe and
                // Scheinwerfer_R_Farbe (0 is white, 1 is blue); no key handling here sets these
                // fields. Any other value leaves that side's colour and material unchanged.
                if (Scheinwerfer_L_Farbe == 0)
                {
                    Lichtkorb_L_Licht.color = Color.white;
                    Lichtkorb_L_Scheinwerfer.GetComponent<Renderer>().material = Weiss;
                }

                if (Scheinwerfer_L_Farbe == 1)
                {
                    Lichtkorb_L_Licht.color = Color.blue;
                    Lichtkorb_L_Scheinwerfer.GetComponent<Renderer>().material = Blau;
                }

                if (Scheinwerfer_R_Farbe == 0)
                {
                    Lichtkorb_R_Licht.color = Color.white;
                    Lichtkorb_R_Scheinwerfer.GetComponent<Renderer>().material = Weiss;
                }

                if (Scheinwerfer_R_Farbe == 1)
                {
                    Lichtkorb_R_Licht.color = Color.blue;
                    Lichtkorb_R_Scheinwerfer.GetComponent<Renderer>().material = Blau;
                }
            }

            else
            {
                // Clearing the flag lets the show start again when auto mode is turned back on.
                StopCoroutine("Scheinwerfer_Automatik");
                Scheinwerfer_Auto_Rotine = 0;

                // In manual mode both sides share Scheinwerfer_Farbe. Values other than 0 or 1
                // leave the previous colour in place.
                if (Scheinwerfer_Farbe == 0)
                {
                    Lichtkorb_L_Licht.color = Color.white;
                    Lichtkorb_R_Licht.color = Color.white;

                    Lichtkorb_L_Scheinwerfer.GetComponent<Renderer>().material = Weiss;
                    Lichtkorb_R_Scheinwerfer.GetComponent<Renderer>().material = Weiss;
                }

                if (Scheinwerfer_Farbe == 1)
                {
                    Lichtkorb_L_Licht.color = Color.blue;
                    Lichtkorb_R_Licht.color = Color.blue;

                    Lichtkorb_L_Scheinwerfer.GetComponent<Renderer>().material = Blau;
                    Lichtkorb_R_Scheinwerfer.GetComponent<Renderer>().material = Blau;
                }
            }
        }

        else if (Scheinwerfer_Strobo == 0)
        {
            // This is reached only when Scheinwerfer_An is 0 and no strobe is active. It disables
            // both lights and gives both floodlight bodies the Aus material.
            Lichtkorb_L_Licht.gameObject.SetActive(false);
            Lichtkorb_R_Licht.gameObject.SetActive(false);

            Lichtkorb_L_Scheinwerfer.GetComponent<Renderer>().material = Aus;
            Lichtkorb_R_Scheinwerfer.GetComponent<Renderer>().material = Aus;
        }

        // Flutlicht_Strobo starts whenever the strobe flag is 1, even if Scheinwerfer_An is 0. Its
        // routine flag guards against starting a second copy.
        if (Scheinwerfer_Strobo == 1)
        {
            if (Scheinwerfer_Strobo_Rotine == 0)
            {
                StartCoroutine("Flutlicht_Strobo");
            }

        }

        else
        {
            // This stop leaves Scheinwerfer_Strobo_Rotine as it is. That flag is cleared only
            // where the strobe flag itself is cleared: on Space release with the button inactive,
            // or with the desk off.
            StopCoroutine("Flutlicht_Strobo");
        }
    }
}
