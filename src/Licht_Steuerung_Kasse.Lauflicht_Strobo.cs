/*
 * Plays one pass of a strobe chase over the lamp objects of Licht_Steuerung_Kasse as a Unity
 * coroutine, alternating four lit frames with four dark frames that are held for 0.02 seconds
 * each. In each lit frame the flags Lauflicht_Strobo_Weiss and Lauflicht_Strobo_Blau decide which
 * colour blocks run. The blue block always runs second, so when both flags are 1 it overwrites the
 * renderers both blocks share, while each colour still lights its own Stuetzen field. Each lit
 * frame moves one step along the Stuetzen fields and AuslegerU_Serie_1 to _4 and switches the
 * letters G to L between two alternating patterns; the last two flashes light Ausleger_Serie_1 to
 * _7 in place of the red Ausleger letters. Lauflicht_Strobo_Rotine reads 1 from the first line
 * until the final wait ends, and the method has no loop, so it must be started again to repeat.
 */
using UnityEngine;
using System.Collections;

public partial class Licht_Steuerung_Kasse : MonoBehaviour {

    /// <summary>
    /// Each yield hands control back to Unity until its wait has elapsed, so all material changes
    /// between two yields appear together in one rendered frame. A single run produces exactly four
    /// flashes and then returns.
    /// </summary>
    private IEnumerator Lauflicht_Strobo()
    {
        // Set before the first yield and cleared only on the last line, so it reads 1 for the
        // whole pass, including the final dark frame. If the coroutine is stopped or its
        // GameObject is disabled mid-pass, the reset at the end never runs and the field stays 1.
        Lauflicht_Strobo_Rotine = 1;
        // Set to 1 here and never changed again in this method, so it is still 1 after the pass
        // ends.
        Lauflicht_Stuetzen_Modus = 1;

        // Sets a known starting state: all eight Stuetzen fields get the off material of their own
        // colour, blue for odd numbers and white for even numbers. This is the same split the lit
        // frames use when they switch one of them on. These are fields, not renderers, so these
        // lines only store a material and change no renderer.
        Stuetzen_1 = Blau_Aus;
        Stuetzen_2 = Weiss_Aus;
        Stuetzen_3 = Blau_Aus;
        Stuetzen_4 = Weiss_Aus;
        Stuetzen_5 = Blau_Aus;
        Stuetzen_6 = Weiss_Aus;
        Stuetzen_7 = Blau_Aus;
        Stuetzen_8 = Weiss_Aus;

        // Both Wappen renderers are set once per pass and no later step touches them, so they keep
        // the Wappen material through every dark frame and after the pass.
        Lichtkorb_L_Wappen.renderer.material = Wappen;
        Lichtkorb_R_Wappen.renderer.material = Wappen;

        // Lit frame 1. Only the exact value 1 enables a colour; 0 or any other value skips the
        // block. If neither flag is 1, both blocks are skipped, the renderers keep their earlier
        // materials until the following dark block, and the pass still takes the same time.
        if (Lauflicht_Strobo_Weiss == 1)
        {
            // Kasse_Serie and Rueckwand_Serie all light together in every lit frame; they carry no
            // chase position.
            Kasse_Serie_1.renderer.material = Weiss;
            Kasse_Serie_2.renderer.material = Weiss;
            Kasse_Serie_3.renderer.material = Weiss;
            Kasse_Serie_4.renderer.material = Weiss;
            Kasse_Serie_5.renderer.material = Weiss;

            Rueckwand_Serie_1.renderer.material = Weiss;
            Rueckwand_Serie_2.renderer.material = Weiss;
            Rueckwand_Serie_3.renderer.material = Weiss;
            Rueckwand_Serie_4.renderer.material = Weiss;
            Rueckwand_Serie_5.renderer.material = Weiss;


            // White lights the even Stuetzen field for this step: 2 here, then 4, 6 and 8 in the
            // later lit frames.
            Stuetzen_2 = Weiss;
            // B through S2 get the same fixed Blau/Weiss alternation in both colour blocks and in
            // all four lit frames, so these nine letters look the same whichever flag is set.
            Schrift_B.renderer.material = Blau;
            Schrift_A1.renderer.material = Weiss;
            Schrift_Y.renderer.material = Blau;
            Schrift_R.renderer.material = Weiss;
            Schrift_I.renderer.material = Blau;
            Schrift_S1.renderer.material = Weiss;
            Schrift_C1.renderer.material = Blau;
            Schrift_H1.renderer.material = Weiss;
            Schrift_S2.renderer.material = Blau;
            // G to L follow the first of two patterns: G, C2, A2, K and L get Weiss, and S3, H2, U
            // and E get Weiss_Aus. Frames 2 and 4 swap the two sets, so the letters alternate from
            // flash to flash.
            Schrift_G.renderer.material = Weiss;
            Schrift_S3.renderer.material = Weiss_Aus;
            Schrift_C2.renderer.material = Weiss;
            Schrift_H2.renderer.material = Weiss_Aus;
            Schrift_A2.renderer.material = Weiss;
            Schrift_U.renderer.material = Weiss_Aus;
            Schrift_K.renderer.material = Weiss;
            Schrift_E.renderer.material = Weiss_Aus;
            Schrift_L.renderer.material = Weiss;

            // In the first two lit frames the seven Ausleger letters get Rot and Ausleger_Serie is
            // not set. Frames 3 and 4 reverse this: the letters keep Rot_Aus from the dark frame
            // before them, and Ausleger_Serie lights instead.
            Ausleger_S.renderer.material = Rot;
            Ausleger_C1.renderer.material = Rot;
            Ausleger_H.renderer.material = Rot;
            Ausleger_M.renderer.material = Rot;
            Ausleger_A.renderer.material = Rot;
            Ausleger_C2.renderer.material = Rot;
            Ausleger_K.renderer.material = Rot;

            // Only one AuslegerU_Serie element lights per frame, stepping through 1, 2, 3 and 4
            // across the pass. Every dark frame turns all four off, so after the first dark frame
            // at most one is on at a time.
            AuslegerU_Serie_1.renderer.material = Weiss;

        }

        // This is not an else. With both flags at 1, this block runs right after the white one in
        // the same frame and overwrites Kasse_Serie, Rueckwand_Serie, the Schrift letters and
        // AuslegerU_Serie_1 with blue. Only the Stuetzen stay mixed, with Stuetzen_2 white and
        // Stuetzen_1 blue.
        if (Lauflicht_Strobo_Blau == 1)
        {
            Kasse_Serie_1.renderer.material = Blau;
            Kasse_Serie_2.renderer.material = Blau;
            Kasse_Serie_3.renderer.material = Blau;
            Kasse_Serie_4.renderer.material = Blau;
            Kasse_Serie_5.renderer.material = Blau;

            Rueckwand_Serie_1.renderer.material = Blau;
            Rueckwand_Serie_2.renderer.material = Blau;
            Rueckwand_Serie_3.renderer.material = Blau;
            Rueckwand_Serie_4.renderer.material = Blau;
            Rueckwand_Serie_5.renderer.material = Blau;

            // Blue lights the odd Stuetzen field: 1 here, then 3, 5 and 7.
            Stuetzen_1 = Blau;
            Schrift_B.renderer.material = Blau;
            Schrift_A1.renderer.material = Weiss;
            Schrift_Y.renderer.material = Blau;
            Schrift_R.renderer.material = Weiss;
            Schrift_I.renderer.material = Blau;
            Schrift_S1.renderer.material = Weiss;
            Schrift_C1.renderer.material = Blau;
            Schrift_H1.renderer.material = Weiss;
            Schrift_S2.renderer.material = Blau;
            // Same split of G to L as the white block of this frame, with Blau and Blau_Aus in
            // place of Weiss and Weiss_Aus.
            Schrift_G.renderer.material = Blau;
            Schrift_S3.renderer.material = Blau_Aus;
            Schrift_C2.renderer.material = Blau;
            Schrift_H2.renderer.material = Blau_Aus;
            Schrift_A2.renderer.material = Blau;
            Schrift_U.renderer.material = Blau_Aus;
            Schrift_K.renderer.material = Blau;
            Schrift_E.renderer.material = Blau_Aus;
            Schrift_L.renderer.material = Blau;

            // The Ausleger letters get Rot in both colour blocks, so the flags do not change their
            // colour.
            Ausleger_S.renderer.material = Rot;
            Ausleger_C1.renderer.material = Rot;
            Ausleger_H.renderer.material = Rot;
            Ausleger_M.renderer.material = Rot;
            Ausleger_A.renderer.material = Rot;
            Ausleger_C2.renderer.material = Rot;
            Ausleger_K.renderer.material = Rot;

            // Blue counterpart of this frame's AuslegerU step.
            AuslegerU_Serie_1.renderer.material = Blau;

        }


        // Lit hold. WaitForSeconds uses scaled time and resumes on the first frame after 0.02 s
        // have passed. At 30 frames per second each hold therefore lasts one frame of about 0.033
        // s, and the eight holds take about 0.27 s rather than 0.16 s. With Time.timeScale at 0
        // the pass stalls here.
        yield return new WaitForSeconds(0.02f);  

        // Dark frame 1. Every renderer group is set off, including groups this lit frame did not
        // touch, so each later lit frame starts from the same dark state whichever flags were set.
        Kasse_Serie_1.renderer.material = Aus;
        Kasse_Serie_2.renderer.material = Aus;
        Kasse_Serie_3.renderer.material = Aus;
        Kasse_Serie_4.renderer.material = Aus;
        Kasse_Serie_5.renderer.material = Aus;

        Rueckwand_Serie_1.renderer.material = Aus;
        Rueckwand_Serie_2.renderer.material = Aus;
        Rueckwand_Serie_3.renderer.material = Aus;
        Rueckwand_Serie_4.renderer.material = Aus;
        Rueckwand_Serie_5.renderer.material = Aus;

        // Same off split as at the start: odd fields get Blau_Aus and even fields get Weiss_Aus.
        // This overwrites the field just lit, so each Stuetzen field stays on for only one lit
        // frame.
        Stuetzen_1 = Blau_Aus;
        Stuetzen_2 = Weiss_Aus;
        Stuetzen_3 = Blau_Aus;
        Stuetzen_4 = Weiss_Aus;
        Stuetzen_5 = Blau_Aus;
        Stuetzen_6 = Weiss_Aus;
        Stuetzen_7 = Blau_Aus;
        Stuetzen_8 = Weiss_Aus;

        // B to S2 go to the _Aus material of the colour they had in the lit frame, while G to L go
        // to the plain Aus material in both colour modes.
        Schrift_B.renderer.material = Blau_Aus;
        Schrift_A1.renderer.material = Weiss_Aus;
        Schrift_Y.renderer.material = Blau_Aus;
        Schrift_R.renderer.material = Weiss_Aus;
        Schrift_I.renderer.material = Blau_Aus;
        Schrift_S1.renderer.material = Weiss_Aus;
        Schrift_C1.renderer.material = Blau_Aus;
        Schrift_H1.renderer.material = Weiss_Aus;
        Schrift_S2.renderer.material = Blau_Aus;
        Schrift_G.renderer.material = Aus;
        Schrift_S3.renderer.material = Aus;
        Schrift_C2.renderer.material = Aus;
        Schrift_H2.renderer.material = Aus;
        Schrift_A2.renderer.material = Aus;
        Schrift_U.renderer.material = Aus;
        Schrift_K.renderer.material = Aus;
        Schrift_E.renderer.material = Aus;
        Schrift_L.renderer.material = Aus;

        // The Ausleger letters get Rot_Aus, and both Serie groups get Aus.
        Ausleger_S.renderer.material = Rot_Aus;
        Ausleger_C1.renderer.material = Rot_Aus;
        Ausleger_H.renderer.material = Rot_Aus;
        Ausleger_M.renderer.material = Rot_Aus;
        Ausleger_A.renderer.material = Rot_Aus;
        Ausleger_C2.renderer.material = Rot_Aus;
        Ausleger_K.renderer.material = Rot_Aus;

        // All seven Ausleger_Serie elements are reset even though frame 1 did not light them,
        // which keeps this block identical to the later dark blocks.
        Ausleger_Serie_1.renderer.material = Aus;
        Ausleger_Serie_2.renderer.material = Aus;
        Ausleger_Serie_3.renderer.material = Aus;
        Ausleger_Serie_4.renderer.material = Aus;
        Ausleger_Serie_5.renderer.material = Aus;
        Ausleger_Serie_6.renderer.material = Aus;
        Ausleger_Serie_7.renderer.material = Aus;

        // All four AuslegerU_Serie elements are reset, not just the one lit in frame 1.
        AuslegerU_Serie_1.renderer.material = Aus;
        AuslegerU_Serie_2.renderer.material = Aus;
        AuslegerU_Serie_3.renderer.material = Aus;
        AuslegerU_Serie_4.renderer.material = Aus;

        // Dark hold before lit frame 2.
        yield return new WaitForSeconds(0.02f);  
        // Lit frame 2 follows the same flag rules as frame 1. The chase moves to Stuetzen_4 or
        // Stuetzen_3 and AuslegerU_Serie_2, and G to L use the swapped pattern.
        if (Lauflicht_Strobo_Weiss == 1)
        {
            Kasse_Serie_1.renderer.material = Weiss;
            Kasse_Serie_2.renderer.material = Weiss;
            Kasse_Serie_3.renderer.material = Weiss;
            Kasse_Serie_4.renderer.material = Weiss;
            Kasse_Serie_5.renderer.material = Weiss;

            Rueckwand_Serie_1.renderer.material = Weiss;
            Rueckwand_Serie_2.renderer.material = Weiss;
            Rueckwand_Serie_3.renderer.material = Weiss;
            Rueckwand_Serie_4.renderer.material = Weiss;
            Rueckwand_Serie_5.renderer.material = Weiss;

            // Next white step: Stuetzen_4. Stuetzen_2 was already switched off in the dark frame.
            Stuetzen_4 = Weiss;
            Schrift_B.renderer.material = Blau;
            Schrift_A1.renderer.material = Weiss;
            Schrift_Y.renderer.material = Blau;
            Schrift_R.renderer.material = Weiss;
            Schrift_I.renderer.material = Blau;
            Schrift_S1.renderer.material = Weiss;
            Schrift_C1.renderer.material = Blau;
            Schrift_H1.renderer.material = Weiss;
            Schrift_S2.renderer.material = Blau;
            // Swapped pattern: S3, H2, U and E now get Weiss, and G, C2, A2, K and L get
            // Weiss_Aus, the reverse of frame 1.
            Schrift_G.renderer.material = Weiss_Aus;
            Schrift_S3.renderer.material = Weiss;
            Schrift_C2.renderer.material = Weiss_Aus;
            Schrift_H2.renderer.material = Weiss;
            Schrift_A2.renderer.material = Weiss_Aus;
            Schrift_U.renderer.material = Weiss;
            Schrift_K.renderer.material = Weiss_Aus;
            Schrift_E.renderer.material = Weiss;
            Schrift_L.renderer.material = Weiss_Aus;

            // Last frame that lights the red Ausleger letters; from the next dark frame on they
            // stay Rot_Aus for the rest of the pass.
            Ausleger_S.renderer.material = Rot;
            Ausleger_C1.renderer.material = Rot;
            Ausleger_H.renderer.material = Rot;
            Ausleger_M.renderer.material = Rot;
            Ausleger_A.renderer.material = Rot;
            Ausleger_C2.renderer.material = Rot;
            Ausleger_K.renderer.material = Rot;

            // Second AuslegerU step; AuslegerU_Serie_1 is already Aus from the dark frame.
            AuslegerU_Serie_2.renderer.material = Weiss;
        }

        // Runs after the white block, as in frame 1, so with both flags set the blue materials win
        // on every shared renderer.
        if (Lauflicht_Strobo_Blau == 1)
        {
            Kasse_Serie_1.renderer.material = Blau;
            Kasse_Serie_2.renderer.material = Blau;
            Kasse_Serie_3.renderer.material = Blau;
            Kasse_Serie_4.renderer.material = Blau;
            Kasse_Serie_5.renderer.material = Blau;

            Rueckwand_Serie_1.renderer.material = Blau;
            Rueckwand_Serie_2.renderer.material = Blau;
            Rueckwand_Serie_3.renderer.material = Blau;
            Rueckwand_Serie_4.renderer.material = Blau;
            Rueckwand_Serie_5.renderer.material = Blau;

            // Next blue step: Stuetzen_3.
            Stuetzen_3 = Blau;
            Schrift_B.renderer.material = Blau;
            Schrift_A1.renderer.material = Weiss;
            Schrift_Y.renderer.material = Blau;
            Schrift_R.renderer.material = Weiss;
            Schrift_I.renderer.material = Blau;
            Schrift_S1.renderer.material = Weiss;
            Schrift_C1.renderer.material = Blau;
            Schrift_H1.renderer.material = Weiss;
            Schrift_S2.renderer.material = Blau;
            // Blue version of the swapped pattern for G to L.
            Schrift_G.renderer.material = Blau_Aus;
            Schrift_S3.renderer.material = Blau;
            Schrift_C2.renderer.material = Blau_Aus;
            Schrift_H2.renderer.material = Blau;
            Schrift_A2.renderer.material = Blau_Aus;
            Schrift_U.renderer.material = Blau;
            Schrift_K.renderer.material = Blau_Aus;
            Schrift_E.renderer.material = Blau;
            Schrift_L.renderer.material = Blau_Aus;

            Ausleger_S.renderer.material = Rot;
            Ausleger_C1.renderer.material = Rot;
            Ausleger_H.renderer.material = Rot;
            Ausleger_M.renderer.material = Rot;
            Ausleger_A.renderer.material = Rot;
            Ausleger_C2.renderer.material = Rot;
            Ausleger_K.renderer.material = Rot;

            AuslegerU_Serie_2.renderer.material = Blau;

        }
        // Lit hold for frame 2.
        yield return new WaitForSeconds(0.02f);

        // Dark frame 2 matches dark frame 1 line for line. Any change to the off materials has to
        // be made in all four dark blocks to keep the frames consistent.
        Kasse_Serie_1.renderer.material = Aus;
        Kasse_Serie_2.renderer.material = Aus;
        Kasse_Serie_3.renderer.material = Aus;
        Kasse_Serie_4.renderer.material = Aus;
        Kasse_Serie_5.renderer.material = Aus;

        Rueckwand_Serie_1.renderer.material = Aus;
        Rueckwand_Serie_2.renderer.material = Aus;
        Rueckwand_Serie_3.renderer.material = Aus;
        Rueckwand_Serie_4.renderer.material = Aus;
        Rueckwand_Serie_5.renderer.material = Aus;

        // Switches off Stuetzen_3 and Stuetzen_4, which frame 2 lit.
        Stuetzen_1 = Blau_Aus;
        Stuetzen_2 = Weiss_Aus;
        Stuetzen_3 = Blau_Aus;
        Stuetzen_4 = Weiss_Aus;
        Stuetzen_5 = Blau_Aus;
        Stuetzen_6 = Weiss_Aus;
        Stuetzen_7 = Blau_Aus;
        Stuetzen_8 = Weiss_Aus;

        Schrift_B.renderer.material = Blau_Aus;
        Schrift_A1.renderer.material = Weiss_Aus;
        Schrift_Y.renderer.material = Blau_Aus;
        Schrift_R.renderer.material = Weiss_Aus;
        Schrift_I.renderer.material = Blau_Aus;
        Schrift_S1.renderer.material = Weiss_Aus;
        Schrift_C1.renderer.material = Blau_Aus;
        Schrift_H1.renderer.material = Weiss_Aus;
        Schrift_S2.renderer.material = Blau_Aus;
        Schrift_G.renderer.material = Aus;
        Schrift_S3.renderer.material = Aus;
        Schrift_C2.renderer.material = Aus;
        Schrift_H2.renderer.material = Aus;
        Schrift_A2.renderer.material = Aus;
        Schrift_U.renderer.material = Aus;
        Schrift_K.renderer.material = Aus;
        Schrift_E.renderer.material = Aus;
        Schrift_L.renderer.material = Aus;

        Ausleger_S.renderer.material = Rot_Aus;
        Ausleger_C1.renderer.material = Rot_Aus;
        Ausleger_H.renderer.material = Rot_Aus;
        Ausleger_M.renderer.material = Rot_Aus;
        Ausleger_A.renderer.material = Rot_Aus;
        Ausleger_C2.renderer.material = Rot_Aus;
        Ausleger_K.renderer.material = Rot_Aus;

        // Ausleger_Serie has not been lit yet at this point in the pass but is still reset,
        // keeping all dark blocks the same.
        Ausleger_Serie_1.renderer.material = Aus;
        Ausleger_Serie_2.renderer.material = Aus;
        Ausleger_Serie_3.renderer.material = Aus;
        Ausleger_Serie_4.renderer.material = Aus;
        Ausleger_Serie_5.renderer.material = Aus;
        Ausleger_Serie_6.renderer.material = Aus;
        Ausleger_Serie_7.renderer.material = Aus;

        // Clears AuslegerU_Serie_2, the element lit in frame 2.
        AuslegerU_Serie_1.renderer.material = Aus;
        AuslegerU_Serie_2.renderer.material = Aus;
        AuslegerU_Serie_3.renderer.material = Aus;
        AuslegerU_Serie_4.renderer.material = Aus;

        // Dark hold before lit frame 3.
        yield return new WaitForSeconds(0.02f);

        // Lit frame 3. G to L return to the pattern of frame 1, the chase moves to Stuetzen_6 or
        // Stuetzen_5 and AuslegerU_Serie_3, and Ausleger_Serie lights in place of the Ausleger
        // letters.
        if (Lauflicht_Strobo_Weiss == 1)
        {
            Kasse_Serie_1.renderer.material = Weiss;
            Kasse_Serie_2.renderer.material = Weiss;
            Kasse_Serie_3.renderer.material = Weiss;
            Kasse_Serie_4.renderer.material = Weiss;
            Kasse_Serie_5.renderer.material = Weiss;

            Rueckwand_Serie_1.renderer.material = Weiss;
            Rueckwand_Serie_2.renderer.material = Weiss;
            Rueckwand_Serie_3.renderer.material = Weiss;
            Rueckwand_Serie_4.renderer.material = Weiss;
            Rueckwand_Serie_5.renderer.material = Weiss;

            // White step: Stuetzen_6.
            Stuetzen_6 = Weiss;
            Schrift_B.renderer.material = Blau;
            Schrift_A1.renderer.material = Weiss;
            Schrift_Y.renderer.material = Blau;
            Schrift_R.renderer.material = Weiss;
            Schrift_I.renderer.material = Blau;
            Schrift_S1.renderer.material = Weiss;
            Schrift_C1.renderer.material = Blau;
            Schrift_H1.renderer.material = Weiss;
            Schrift_S2.renderer.material = Blau;
            // Same G to L pattern as frame 1: G, C2, A2, K and L on, with S3, H2, U and E at
            // Weiss_Aus.
            Schrift_G.renderer.material = Weiss;
            Schrift_S3.renderer.material = Weiss_Aus;
            Schrift_C2.renderer.material = Weiss;
            Schrift_H2.renderer.material = Weiss_Aus;
            Schrift_A2.renderer.material = Weiss;
            Schrift_U.renderer.material = Weiss_Aus;
            Schrift_K.renderer.material = Weiss;
            Schrift_E.renderer.material = Weiss_Aus;
            Schrift_L.renderer.material = Weiss;

            // From here on the lit frames do not set the Ausleger letters, so they stay Rot_Aus.
            // All seven Ausleger_Serie elements light together in the flag colour instead.
            Ausleger_Serie_1.renderer.material = Weiss;
            Ausleger_Serie_2.renderer.material = Weiss;
            Ausleger_Serie_3.renderer.material = Weiss;
            Ausleger_Serie_4.renderer.material = Weiss;
            Ausleger_Serie_5.renderer.material = Weiss;
            Ausleger_Serie_6.renderer.material = Weiss;
            Ausleger_Serie_7.renderer.material = Weiss;

            // Third AuslegerU step.
            AuslegerU_Serie_3.renderer.material = Weiss;

        }

        // Blue block for frame 3. With both flags set it also overwrites Ausleger_Serie, so those
        // elements end up Blau.
        if (Lauflicht_Strobo_Blau == 1)
        {
            Kasse_Serie_1.renderer.material = Blau;
            Kasse_Serie_2.renderer.material = Blau;
            Kasse_Serie_3.renderer.material = Blau;
            Kasse_Serie_4.renderer.material = Blau;
            Kasse_Serie_5.renderer.material = Blau;

            Rueckwand_Serie_1.renderer.material = Blau;
            Rueckwand_Serie_2.renderer.material = Blau;
            Rueckwand_Serie_3.renderer.material = Blau;
            Rueckwand_Serie_4.renderer.material = Blau;
            Rueckwand_Serie_5.renderer.material = Blau;

            // Blue step: Stuetzen_5.
            Stuetzen_5 = Blau;
            Schrift_B.renderer.material = Blau;
            Schrift_A1.renderer.material = Weiss;
            Schrift_Y.renderer.material = Blau;
            Schrift_R.renderer.material = Weiss;
            Schrift_I.renderer.material = Blau;
            Schrift_S1.renderer.material = Weiss;
            Schrift_C1.renderer.material = Blau;
            Schrift_H1.renderer.material = Weiss;
            Schrift_S2.renderer.material = Blau;
            Schrift_G.renderer.material = Blau;
            Schrift_S3.renderer.material = Blau_Aus;
            Schrift_C2.renderer.material = Blau;
            Schrift_H2.renderer.material = Blau_Aus;
            Schrift_A2.renderer.material = Blau;
            Schrift_U.renderer.material = Blau_Aus;
            Schrift_K.renderer.material = Blau;
            Schrift_E.renderer.material = Blau_Aus;
            Schrift_L.renderer.material = Blau;

            // Blue version of the Ausleger_Serie flash.
            Ausleger_Serie_1.renderer.material = Blau;
            Ausleger_Serie_2.renderer.material = Blau;
            Ausleger_Serie_3.renderer.material = Blau;
            Ausleger_Serie_4.renderer.material = Blau;
            Ausleger_Serie_5.renderer.material = Blau;
            Ausleger_Serie_6.renderer.material = Blau;
            Ausleger_Serie_7.renderer.material = Blau;

            AuslegerU_Serie_3.renderer.material = Blau;

        }
        // Lit hold for frame 3.
        yield return new WaitForSeconds(0.02f);

        // Dark frame 3, with the same content as the other dark blocks.
        Kasse_Serie_1.renderer.material = Aus;
        Kasse_Serie_2.renderer.material = Aus;
        Kasse_Serie_3.renderer.material = Aus;
        Kasse_Serie_4.renderer.material = Aus;
        Kasse_Serie_5.renderer.material = Aus;

        Rueckwand_Serie_1.renderer.material = Aus;
        Rueckwand_Serie_2.renderer.material = Aus;
        Rueckwand_Serie_3.renderer.material = Aus;
        Rueckwand_Serie_4.renderer.material = Aus;
        Rueckwand_Serie_5.renderer.material = Aus;

        // Switches off Stuetzen_5 and Stuetzen_6.
        Stuetzen_1 = Blau_Aus;
        Stuetzen_2 = Weiss_Aus;
        Stuetzen_3 = Blau_Aus;
        Stuetzen_4 = Weiss_Aus;
        Stuetzen_5 = Blau_Aus;
        Stuetzen_6 = Weiss_Aus;
        Stuetzen_7 = Blau_Aus;
        Stuetzen_8 = Weiss_Aus;

        Schrift_B.renderer.material = Blau_Aus;
        Schrift_A1.renderer.material = Weiss_Aus;
        Schrift_Y.renderer.material = Blau_Aus;
        Schrift_R.renderer.material = Weiss_Aus;
        Schrift_I.renderer.material = Blau_Aus;
        Schrift_S1.renderer.material = Weiss_Aus;
        Schrift_C1.renderer.material = Blau_Aus;
        Schrift_H1.renderer.material = Weiss_Aus;
        Schrift_S2.renderer.material = Blau_Aus;
        Schrift_G.renderer.material = Aus;
        Schrift_S3.renderer.material = Aus;
        Schrift_C2.renderer.material = Aus;
        Schrift_H2.renderer.material = Aus;
        Schrift_A2.renderer.material = Aus;
        Schrift_U.renderer.material = Aus;
        Schrift_K.renderer.material = Aus;
        Schrift_E.renderer.material = Aus;
        Schrift_L.renderer.material = Aus;

        Ausleger_S.renderer.material = Rot_Aus;
        Ausleger_C1.renderer.material = Rot_Aus;
        Ausleger_H.renderer.material = Rot_Aus;
        Ausleger_M.renderer.material = Rot_Aus;
        Ausleger_A.renderer.material = Rot_Aus;
        Ausleger_C2.renderer.material = Rot_Aus;
        Ausleger_K.renderer.material = Rot_Aus;

        // Turns off the Ausleger_Serie elements lit in frame 3.
        Ausleger_Serie_1.renderer.material = Aus;
        Ausleger_Serie_2.renderer.material = Aus;
        Ausleger_Serie_3.renderer.material = Aus;
        Ausleger_Serie_4.renderer.material = Aus;
        Ausleger_Serie_5.renderer.material = Aus;
        Ausleger_Serie_6.renderer.material = Aus;
        Ausleger_Serie_7.renderer.material = Aus;

        // Clears AuslegerU_Serie_3.
        AuslegerU_Serie_1.renderer.material = Aus;
        AuslegerU_Serie_2.renderer.material = Aus;
        AuslegerU_Serie_3.renderer.material = Aus;
        AuslegerU_Serie_4.renderer.material = Aus;


        // Dark hold before the last lit frame.
        yield return new WaitForSeconds(0.02f);
        // Lit frame 4 combines the swapped G to L pattern of frame 2 with the Ausleger_Serie flash
        // of frame 3, and takes the last chase step.
        if (Lauflicht_Strobo_Weiss == 1)
        {
            Kasse_Serie_1.renderer.material = Weiss;
            Kasse_Serie_2.renderer.material = Weiss;
            Kasse_Serie_3.renderer.material = Weiss;
            Kasse_Serie_4.renderer.material = Weiss;
            Kasse_Serie_5.renderer.material = Weiss;

            Rueckwand_Serie_1.renderer.material = Weiss;
            Rueckwand_Serie_2.renderer.material = Weiss;
            Rueckwand_Serie_3.renderer.material = Weiss;
            Rueckwand_Serie_4.renderer.material = Weiss;
            Rueckwand_Serie_5.renderer.material = Weiss;

            // White step: Stuetzen_8, the last even field. The pass does not wrap back to
            // Stuetzen_2.
            Stuetzen_8 = Weiss;
            Schrift_B.renderer.material = Blau;
            Schrift_A1.renderer.material = Weiss;
            Schrift_Y.renderer.material = Blau;
            Schrift_R.renderer.material = Weiss;
            Schrift_I.renderer.material = Blau;
            Schrift_S1.renderer.material = Weiss;
            Schrift_C1.renderer.material = Blau;
            Schrift_H1.renderer.material = Weiss;
            Schrift_S2.renderer.material = Blau;
            // Swapped pattern again, matching frame 2.
            Schrift_G.renderer.material = Weiss_Aus;
            Schrift_S3.renderer.material = Weiss;
            Schrift_C2.renderer.material = Weiss_Aus;
            Schrift_H2.renderer.material = Weiss;
            Schrift_A2.renderer.material = Weiss_Aus;
            Schrift_U.renderer.material = Weiss;
            Schrift_K.renderer.material = Weiss_Aus;
            Schrift_E.renderer.material = Weiss;
            Schrift_L.renderer.material = Weiss_Aus;

            // Ausleger_Serie lights a second time, as in frame 3.
            Ausleger_Serie_1.renderer.material = Weiss;
            Ausleger_Serie_2.renderer.material = Weiss;
            Ausleger_Serie_3.renderer.material = Weiss;
            Ausleger_Serie_4.renderer.material = Weiss;
            Ausleger_Serie_5.renderer.material = Weiss;
            Ausleger_Serie_6.renderer.material = Weiss;
            Ausleger_Serie_7.renderer.material = Weiss;

            // Last AuslegerU step.
            AuslegerU_Serie_4.renderer.material = Weiss;
        }

        // Blue block for frame 4, in the same overwrite order as the earlier frames.
        if (Lauflicht_Strobo_Blau == 1)
        {
            Kasse_Serie_1.renderer.material = Blau;
            Kasse_Serie_2.renderer.material = Blau;
            Kasse_Serie_3.renderer.material = Blau;
            Kasse_Serie_4.renderer.material = Blau;
            Kasse_Serie_5.renderer.material = Blau;

            Rueckwand_Serie_1.renderer.material = Blau;
            Rueckwand_Serie_2.renderer.material = Blau;
            Rueckwand_Serie_3.renderer.material = Blau;
            Rueckwand_Serie_4.renderer.material = Blau;
            Rueckwand_Serie_5.renderer.material = Blau;

            // Blue step: Stuetzen_7, the last odd field.
            Stuetzen_7 = Blau;
            Schrift_B.renderer.material = Blau;
            Schrift_A1.renderer.material = Weiss;
            Schrift_Y.renderer.material = Blau;
            Schrift_R.renderer.material = Weiss;
            Schrift_I.renderer.material = Blau;
            Schrift_S1.renderer.material = Weiss;
            Schrift_C1.renderer.material = Blau;
            Schrift_H1.renderer.material = Weiss;
            Schrift_S2.renderer.material = Blau;
            Schrift_G.renderer.material = Blau_Aus;
            Schrift_S3.renderer.material = Blau;
            Schrift_C2.renderer.material = Blau_Aus;
            Schrift_H2.renderer.material = Blau;
            Schrift_A2.renderer.material = Blau_Aus;
            Schrift_U.renderer.material = Blau;
            Schrift_K.renderer.material = Blau_Aus;
            Schrift_E.renderer.material = Blau;
            Schrift_L.renderer.material = Blau_Aus;

            // Blue version of the second Ausleger_Serie flash.
            Ausleger_Serie_1.renderer.material = Blau;
            Ausleger_Serie_2.renderer.material = Blau;
            Ausleger_Serie_3.renderer.material = Blau;
            Ausleger_Serie_4.renderer.material = Blau;
            Ausleger_Serie_5.renderer.material = Blau;
            Ausleger_Serie_6.renderer.material = Blau;
            Ausleger_Serie_7.renderer.material = Blau;

            AuslegerU_Serie_4.renderer.material = Blau;

        }

        // Lit hold for frame 4.
        yield return new WaitForSeconds(0.02f);

        // Final dark frame. After this block every group that the dark frames handle is off, and
        // only the Wappen renderers keep the material set at the start.
        Kasse_Serie_1.renderer.material = Aus;
        Kasse_Serie_2.renderer.material = Aus;
        Kasse_Serie_3.renderer.material = Aus;
        Kasse_Serie_4.renderer.material = Aus;
        Kasse_Serie_5.renderer.material = Aus;

        Rueckwand_Serie_1.renderer.material = Aus;
        Rueckwand_Serie_2.renderer.material = Aus;
        Rueckwand_Serie_3.renderer.material = Aus;
        Rueckwand_Serie_4.renderer.material = Aus;
        Rueckwand_Serie_5.renderer.material = Aus;

        // Stuetzen_7 and Stuetzen_8 go back to their off materials, so every Stuetzen field ends
        // the pass off.
        Stuetzen_1 = Blau_Aus;
        Stuetzen_2 = Weiss_Aus;
        Stuetzen_3 = Blau_Aus;
        Stuetzen_4 = Weiss_Aus;
        Stuetzen_5 = Blau_Aus;
        Stuetzen_6 = Weiss_Aus;
        Stuetzen_7 = Blau_Aus;
        Stuetzen_8 = Weiss_Aus;

        Schrift_B.renderer.material = Blau_Aus;
        Schrift_A1.renderer.material = Weiss_Aus;
        Schrift_Y.renderer.material = Blau_Aus;
        Schrift_R.renderer.material = Weiss_Aus;
        Schrift_I.renderer.material = Blau_Aus;
        Schrift_S1.renderer.material = Weiss_Aus;
        Schrift_C1.renderer.material = Blau_Aus;
        Schrift_H1.renderer.material = Weiss_Aus;
        Schrift_S2.renderer.material = Blau_Aus;
        Schrift_G.renderer.material = Aus;
        Schrift_S3.renderer.material = Aus;
        Schrift_C2.renderer.material = Aus;
        Schrift_H2.renderer.material = Aus;
        Schrift_A2.renderer.material = Aus;
        Schrift_U.renderer.material = Aus;
        Schrift_K.renderer.material = Aus;
        Schrift_E.renderer.material = Aus;
        Schrift_L.renderer.material = Aus;

        Ausleger_S.renderer.material = Rot_Aus;
        Ausleger_C1.renderer.material = Rot_Aus;
        Ausleger_H.renderer.material = Rot_Aus;
        Ausleger_M.renderer.material = Rot_Aus;
        Ausleger_A.renderer.material = Rot_Aus;
        Ausleger_C2.renderer.material = Rot_Aus;
        Ausleger_K.renderer.material = Rot_Aus;

        Ausleger_Serie_1.renderer.material = Aus;
        Ausleger_Serie_2.renderer.material = Aus;
        Ausleger_Serie_3.renderer.material = Aus;
        Ausleger_Serie_4.renderer.material = Aus;
        Ausleger_Serie_5.renderer.material = Aus;
        Ausleger_Serie_6.renderer.material = Aus;
        Ausleger_Serie_7.renderer.material = Aus;

        // Clears AuslegerU_Serie_4, the element lit in frame 4, so all four are off at the end.
        AuslegerU_Serie_1.renderer.material = Aus;
        AuslegerU_Serie_2.renderer.material = Aus;
        AuslegerU_Serie_3.renderer.material = Aus;
        AuslegerU_Serie_4.renderer.material = Aus;

        // One more dark hold, so the last dark frame is shown for the full 0.02 s before the flag
        // clears.
        yield return new WaitForSeconds(0.02f);
        // Cleared only after the last hold, so the field goes back to 0 only when the coroutine
        // finishes normally.
        Lauflicht_Strobo_Rotine = 0;
    }

}
