/*
 * Drives the left and right floodlight baskets. Scheinwerfer_Automatik is a timed colour show of
 * about three minutes that only writes Scheinwerfer_L_Farbe and Scheinwerfer_R_Farbe.
 * Flutlicht_Strobo reads those values, or the single Scheinwerfer_Farbe when Scheinwerfer_Auto_An
 * is not 1, and turns them into six short white or blue flashes with matching lamp materials. Both
 * are coroutines, so they must be started with StartCoroutine and run across frames; each sets its
 * own flag to 1 on starting and back to 0 on finishing. The strobe re-reads the colour before
 * every flash, so a show step that lands mid-strobe appears on the next flash.
 */
using UnityEngine;
using System.Collections;

public partial class Licht_Steuerung_Kasse : MonoBehaviour {

    /// <summary>
    /// Three fixed phases of colour steps with no loop: 1.5 s steps changing one side at a time,
    /// 2.5 s steps with both sides equal, then 3.5 s steps with the sides opposite. The waits add
    /// up to 61.5 + 50 + 70 = 181.5 s before the flag clears. WaitForSeconds resumes on the first
    /// frame after the time is up, so real runs are slightly longer.
    /// </summary>
    IEnumerator Scheinwerfer_Automatik()
    {
        // Scheinwerfer_Auto_Rotine stays 1 for the whole run and goes back to 0 only at the very
        // end. A caller can test it so the show is not started twice; when the show is stopped
        // early, FixedUpdate clears it where it stops the routine.
        Scheinwerfer_Auto_Rotine = 1;

        // The first change comes only after 1.5 s, so whatever colours were set before the show
        // stay visible that long.
        yield return new WaitForSeconds(1.5F);

        // Phase one changes one side per step in the order L 0, R 0, L 1, R 1, so the right side
        // follows the left one step (1.5 s) later. Ten such four-step cycles of 6 s each follow,
        // ending with both sides at 1.
        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        // This is the start of the seventh of the ten identical cycles. Adding or removing a whole
        // four-step group moves the phase's length by 6 s. A partial group would change which
        // colours the phase ends on.
        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_L_Farbe = 1;

        yield return new WaitForSeconds(1.5F);

        Scheinwerfer_R_Farbe = 1;

        // Last of 41 waits of 1.5 s in phase one: 40 steps plus the opening delay, 61.5 s in
        // total.
        yield return new WaitForSeconds(1.5F);

        // Phase two gives both sides the same value and toggles it every 2.5 s for 20 steps, 50 s
        // in total. There is no yield between the two assignments, so no frame shows the sides
        // apart. Phase one left both at 1, so this first step to 0 is a visible change.
        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        // Step 11 of 20 in phase two, the start of its second half; steps alternate 0 and 1,
        // beginning with 0.
        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(2.5F);

        // The last step of phase two sets both sides to 1, 50 s into this phase.
        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(2.5F);

        // Phase three keeps the sides at opposite values and swaps them every 3.5 s for 20 steps,
        // 70 s in total. Coming from both at 1, this first step visibly changes only the left
        // side.
        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        // Step 11 of 20 in phase three, the same pair as the first step; even-numbered steps give
        // L 1, R 0.
        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        Scheinwerfer_L_Farbe = 0;

        Scheinwerfer_R_Farbe = 1;

        yield return new WaitForSeconds(3.5F);

        // The final step leaves L at 1 and R at 0. Nothing here resets them, so that colour state
        // remains after the show until something else writes it.
        Scheinwerfer_L_Farbe = 1;

        Scheinwerfer_R_Farbe = 0;

        yield return new WaitForSeconds(3.5F);

        // Reached after 181.5 s of waits in total.
        Scheinwerfer_Auto_Rotine = 0;
    }


    /// <summary>
    /// Flashes the left lamp three times, then the right lamp three times, each flash 0.025 s lit
    /// and 0.025 s dark, so the waits total 6 × 0.05 = 0.3 s. Each wait ends on a frame, so at 60
    /// frames per second one wait lasts about two frames and the strobe takes longer than 0.3 s.
    /// </summary>
    IEnumerator Flutlicht_Strobo()
    {
        // Stays at 1 until the last dark period ends; inside this routine, only its last line sets
        // it back to 0.
        Scheinwerfer_Strobo_Rotine = 1;

        // With Scheinwerfer_Auto_An at 1, each side uses its own value as written by
        // Scheinwerfer_Automatik; otherwise both sides use Scheinwerfer_Farbe. A value of 0 gives
        // a white light with material Weiss, and any other value gives blue with Blau. For
        // example, show values L 0 and R 1 flash the left lamp white and the right one blue.
        if (Scheinwerfer_Auto_An == 1)
        {
           
            if (Scheinwerfer_L_Farbe == 0)
            {
                Lichtkorb_L_Licht.color = Color.white;

                Lichtkorb_L_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_L_Licht.color = Color.blue;

                Lichtkorb_L_Scheinwerfer.renderer.material = Blau;
            }

        }
        else
        {
            if (Scheinwerfer_Farbe == 0)
            {
                Lichtkorb_L_Licht.color = Color.white;

                Lichtkorb_L_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_L_Licht.color = Color.blue;

                Lichtkorb_L_Scheinwerfer.renderer.material = Blau;
            }
        }

        // The light is enabled only after its colour and material are set, so a flash never starts
        // in the colour of the previous one.
        Lichtkorb_L_Licht.gameObject.active = true;
        yield return new WaitForSeconds(0.025F);
        Lichtkorb_L_Licht.gameObject.active = false; 
        // Switching to material Aus darkens the lamp body as well as the light, so nothing looks
        // lit between flashes.
        Lichtkorb_L_Scheinwerfer.renderer.material = Aus;
        yield return new WaitForSeconds(0.025F);
        
        // The colour is chosen again before each flash rather than once, so a value written
        // between flashes shows from the next flash on.
        if (Scheinwerfer_Auto_An == 1)
        {

            if (Scheinwerfer_L_Farbe == 0)
            {
                Lichtkorb_L_Licht.color = Color.white;

                Lichtkorb_L_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_L_Licht.color = Color.blue;

                Lichtkorb_L_Scheinwerfer.renderer.material = Blau;
            }

        }
        else
        {
            if (Scheinwerfer_Farbe == 0)
            {
                Lichtkorb_L_Licht.color = Color.white;

                Lichtkorb_L_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_L_Licht.color = Color.blue;

                Lichtkorb_L_Scheinwerfer.renderer.material = Blau;
            }
        }

        Lichtkorb_L_Licht.gameObject.active = true; 
        yield return new WaitForSeconds(0.025F);
        Lichtkorb_L_Licht.gameObject.active = false; 
        Lichtkorb_L_Scheinwerfer.renderer.material = Aus;
        yield return new WaitForSeconds(0.025F);

        // Third and last flash of the left lamp.
        if (Scheinwerfer_Auto_An == 1)
        {

            if (Scheinwerfer_L_Farbe == 0)
            {
                Lichtkorb_L_Licht.color = Color.white;

                Lichtkorb_L_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_L_Licht.color = Color.blue;

                Lichtkorb_L_Scheinwerfer.renderer.material = Blau;
            }

        }
        else
        {
            if (Scheinwerfer_Farbe == 0)
            {
                Lichtkorb_L_Licht.color = Color.white;

                Lichtkorb_L_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_L_Licht.color = Color.blue;

                Lichtkorb_L_Scheinwerfer.renderer.material = Blau;
            }
        }

        Lichtkorb_L_Licht.gameObject.active = true; 
        yield return new WaitForSeconds(0.025F);
        Lichtkorb_L_Licht.gameObject.active = false; 
        Lichtkorb_L_Scheinwerfer.renderer.material = Aus;
        yield return new WaitForSeconds(0.025F);

        // The right lamp's three flashes begin, using the same choice as the left but reading
        // Scheinwerfer_R_Farbe.
        if (Scheinwerfer_Auto_An == 1)
        {

            if (Scheinwerfer_R_Farbe == 0)
            {
                Lichtkorb_R_Licht.color = Color.white;

                Lichtkorb_R_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_R_Licht.color = Color.blue;

                Lichtkorb_R_Scheinwerfer.renderer.material = Blau;
            }

        }
        else
        {
            if (Scheinwerfer_Farbe == 0)
            {
                Lichtkorb_R_Licht.color = Color.white;

                Lichtkorb_R_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_R_Licht.color = Color.blue;

                Lichtkorb_R_Scheinwerfer.renderer.material = Blau;
            }
        }

        Lichtkorb_R_Licht.gameObject.active = true; 
        yield return new WaitForSeconds(0.025F);
        Lichtkorb_R_Licht.gameObject.active = false; 
        Lichtkorb_R_Scheinwerfer.renderer.material = Aus;
        yield return new WaitForSeconds(0.025F);
        
        if (Scheinwerfer_Auto_An == 1)
        {

            if (Scheinwerfer_R_Farbe == 0)
            {
                Lichtkorb_R_Licht.color = Color.white;

                Lichtkorb_R_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_R_Licht.color = Color.blue;

                Lichtkorb_R_Scheinwerfer.renderer.material = Blau;
            }

        }
        else
        {
            if (Scheinwerfer_Farbe == 0)
            {
                Lichtkorb_R_Licht.color = Color.white;

                Lichtkorb_R_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_R_Licht.color = Color.blue;

                Lichtkorb_R_Scheinwerfer.renderer.material = Blau;
            }
        }

        Lichtkorb_R_Licht.gameObject.active = true; 
        yield return new WaitForSeconds(0.025F);
        Lichtkorb_R_Licht.gameObject.active = false; 
        Lichtkorb_R_Scheinwerfer.renderer.material = Aus;
        yield return new WaitForSeconds(0.025F);

        if (Scheinwerfer_Auto_An == 1)
        {

            if (Scheinwerfer_R_Farbe == 0)
            {
                Lichtkorb_R_Licht.color = Color.white;

                Lichtkorb_R_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_R_Licht.color = Color.blue;

                Lichtkorb_R_Scheinwerfer.renderer.material = Blau;
            }

        }
        else
        {
            if (Scheinwerfer_Farbe == 0)
            {
                Lichtkorb_R_Licht.color = Color.white;

                Lichtkorb_R_Scheinwerfer.renderer.material = Weiss;
            }
            else
            {
                Lichtkorb_R_Licht.color = Color.blue;

                Lichtkorb_R_Scheinwerfer.renderer.material = Blau;
            }
        }

        // Final flash of the sequence.
        Lichtkorb_R_Licht.gameObject.active = true;

        yield return new WaitForSeconds(0.025F);
        // After this both lamps end dark, with the light disabled and material Aus, whatever they
        // showed before the strobe began.
        Lichtkorb_R_Licht.gameObject.active = false; 
        Lichtkorb_R_Scheinwerfer.renderer.material = Aus;
        yield return new WaitForSeconds(0.025F);
        
        // Cleared once all six flashes and dark periods are done, after 0.3 s of waits.
        Scheinwerfer_Strobo_Rotine = 0;
    }
    
}
