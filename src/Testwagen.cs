/*
 * Drives a trailer's lamps, brake, brake sounds, rotating beacon and wheel meshes from on/off
 * signals passed along a chain of colliders. OnTriggerEnter sorts tagged colliders into pending
 * fields and, depending on the static Deichsel.Anhaengen flag at that moment, makes either those
 * or Licht_Wagen_Aus the active sources. FixedUpdate reads each source's isTrigger as a signal
 * bit, mirrors the result onto this trailer's own *_Wagen colliders for the next link, then sets
 * materials, sounds, brake torque and wheel spin.
 */
using UnityEngine;

public class Testwagen : MonoBehaviour {

    public int Brake;
    public int BlinkerL_An;
    public int BlinkerR_An;
    public int Licht_An;
    public int Bremslicht_An;
    public int Gelblicht_An;
    public int Brems_Sound_Auf;
    public int Brems_Sound_Zu;

    public Transform Blinker_L;
    public Transform Blinker_R;
    public Transform Licht_Weiss_1;
    public Transform Licht_Gelb_1;
    public Transform Ruecklicht_1;
    public Transform Bremslicht;
    public Transform Reifen_VL;
    public Transform Reifen_VR;
    public Transform Reifen_HVL;
    public Transform Reifen_HVR;
    public Transform Reifen_HHL;
    public Transform Reifen_HHR;
    public WheelCollider WheelCollider_VL;
    public WheelCollider WheelCollider_VR;
    public WheelCollider WheelCollider_HVL;
    public WheelCollider WheelCollider_HVR;
    public WheelCollider WheelCollider_HHL;
    public WheelCollider WheelCollider_HHR;
    public Transform Kamera;
    public Transform Gelblicht_1;
    public LensFlare Gelblicht_1_Flare;
    public AudioSource Audio_Bremse;
    public AudioClip Bremse_Auf;
    public AudioClip Bremse_Zu;

    /// <summary>
    /// Pending sources filled by tag on trigger entry; they become active only when an entry
    /// happens while Anhaengen is 1.
    /// </summary>
    public Collider Blinker_L_Collider_Vor;
    public Collider Blinker_R_Collider_Vor;
    public Collider Bremslicht_Collider_Vor;
    public Collider Gelblicht_Collider_Vor;
    public Collider Licht_Collider_Vor;
    /// <summary>
    /// Active sources read in FixedUpdate; their isTrigger value is the lamp signal.
    /// </summary>
    public Collider Blinker_L_Collider;
    public Collider Blinker_R_Collider;
    public Collider Bremslicht_Collider;
    public Collider Gelblicht_Collider;
    public Collider Licht_Collider;
    /// <summary>
    /// Outgoing signals: their isTrigger is set to mirror this trailer's lamp state each physics
    /// step.
    /// </summary>
    public Collider Bremslicht_Wagen;
    public Collider Blinker_L_Wagen;
    public Collider Blinker_R_Wagen;
    public Collider Licht_Wagen;
    public Collider Gelblicht_Wagen;
    /// <summary>
    /// Fallback source assigned to all five active fields when an entry happens while uncoupled.
    /// </summary>
    public Collider Licht_Wagen_Aus;

    public Material Rot_An;
    public Material Rot_Aus;
    public Material Gelb_An;
    public Material Gelb_Aus;
    public Material Weiss_An;
    public Material Weiss_Aus;

    void OnTriggerEnter(Collider Enter_Object)
    {
        if (Enter_Object.CompareTag("Anhaengerkupplung_Blinker_L")) //Collider der Aussenobjekte von den anderen Triggern trennen und einzeln aufrufen
        {
            Blinker_L_Collider_Vor = Enter_Object;
        }
        if (Enter_Object.CompareTag("Anhaengerkupplung_Blinker_R"))
        {
            Blinker_R_Collider_Vor = Enter_Object;
        }
        if (Enter_Object.CompareTag("Anhaengerkupplung_Bremse"))
        {
            Bremslicht_Collider_Vor = Enter_Object;
        }
        if (Enter_Object.CompareTag("Anhaengerkupplung_Licht"))
        {
            Licht_Collider_Vor = Enter_Object;
        }
        if (Enter_Object.CompareTag("Anhaengerkupplung_Gelblicht"))
        {
            Gelblicht_Collider_Vor = Enter_Object;
        }
        // The choice is made only here, so the active sources keep the coupling state of the last
        // trigger entry until another entry occurs.
        if (Deichsel.Anhaengen == 1)
        {
            Blinker_L_Collider = Blinker_L_Collider_Vor;
            Blinker_R_Collider = Blinker_R_Collider_Vor;
            Bremslicht_Collider = Bremslicht_Collider_Vor;
            Licht_Collider = Licht_Collider_Vor;
            Gelblicht_Collider = Gelblicht_Collider_Vor;
        }
        else
        {
            Blinker_L_Collider = Licht_Wagen_Aus;
            Blinker_R_Collider = Licht_Wagen_Aus;
            Bremslicht_Collider = Licht_Wagen_Aus;
            Licht_Collider = Licht_Wagen_Aus;
            Gelblicht_Collider = Licht_Wagen_Aus;
        }
    }
    void FixedUpdate()
    {
        // Each lamp needs both the source bit and Anhaengen at 1; since the flag is read every
        // step, uncoupling turns every lamp and outgoing signal off at once even if the sources
        // are still set.
        if (Blinker_L_Collider.isTrigger == true && Deichsel.Anhaengen == 1) //Ist der Anhaenger angehaengt und das Licht an?
        {
            BlinkerL_An = 1; //Linkes Blinker des Anhaengers an
            Blinker_L_Wagen.isTrigger = true; //Wird an den Anhaenger durchgereicht
        }
        else
        {
            BlinkerL_An = 0;
            Blinker_L_Wagen.isTrigger = false;
        }
        if (Blinker_R_Collider.isTrigger == true && Deichsel.Anhaengen == 1) //Ist der Anhaenger angehaengt und das Licht an?
        {
            BlinkerR_An = 1; //Rechtes Blinker des Anhaengers an
            Blinker_R_Wagen.isTrigger = true;
        }
        else
        {
            BlinkerR_An = 0;
            Blinker_R_Wagen.isTrigger = false;
        }
        if (Bremslicht_Collider.isTrigger == true && Deichsel.Anhaengen == 1) //Ist der Anhaenger angehaengt und das Licht an?
        {
            Bremslicht_An = 1; //Bremslicht des Anhaengers an
            Bremslicht_Wagen.isTrigger = true;
        }
        else
        {
            Bremslicht_An = 0;
            Bremslicht_Wagen.isTrigger = false;
        }
        if (Licht_Collider.isTrigger == true && Deichsel.Anhaengen == 1) //Ist der Anhaenger angehaengt und das Licht an?
        {
            Licht_An = 1; //Licht des Anhaengers an
            Licht_Wagen.isTrigger = true;
        }
        else
        {
            Licht_An = 0;
            Licht_Wagen.isTrigger = false;
        }
        if (Gelblicht_Collider.isTrigger == true && Deichsel.Anhaengen == 1) //Ist der Anhaenger angehaengt und das Licht an?
        {
            Gelblicht_An = 1; //Licht des Anhaengers an
            Gelblicht_Wagen.isTrigger = true;
        }
        else
        {
            Gelblicht_An = 0;
            Gelblicht_Wagen.isTrigger = false;
        }
       
        
        if (BlinkerL_An == 1) //Ist der Anhaenger angehaengt und das Linke Blinker an?
        {
            Blinker_L.renderer.material = Gelb_An; // Beleuchtung
        }
        else
        {
            Blinker_L.renderer.material = Gelb_Aus;
        }
        if (BlinkerR_An == 1) //Ist der Anhaenger angehaengt und das Rechte Blinker an?
        {
            Blinker_R.renderer.material = Gelb_An; // Beleuchtung
        }
        else
        {
            Blinker_R.renderer.material = Gelb_Aus;
        }
        if (Licht_An == 1) //Ist der Anhaenger angehaengt und das linke Licht an?
        {
            Licht_Gelb_1.renderer.material = Gelb_An;
            Licht_Weiss_1.renderer.material = Weiss_An; // Beleuchtung
            Ruecklicht_1.renderer.material = Rot_An;
        }
        else
        {
            Licht_Gelb_1.renderer.material = Gelb_Aus;
            Licht_Weiss_1.renderer.material = Weiss_Aus; // Beleuchtung
            Ruecklicht_1.renderer.material = Rot_Aus;
        }
        // Brems_Sound_Zu and Brems_Sound_Auf run 0, 1, 2: 1 requests a clip, 2 means played, and
        // entering one state resets the other to 0. Starting from both 0 with the brake off, Auf
        // goes to 1, Bremse_Auf plays once, and Auf stays 2 until the brake comes on.
        if (Bremslicht_An == 1) //Ist der Anhaenger angehaengt und das Bremslicht an?
        {
            Bremslicht.renderer.material = Rot_An;
            if (Brems_Sound_Zu == 0)
            {
                Brems_Sound_Zu = 1;
                Brems_Sound_Auf = 0;
            }
            // Applied as brakeTorque to all six wheel colliders below; 0 releases them.
            Brake = 10;
        }
        else //sonst
        {
            Bremslicht.renderer.material = Rot_Aus;
            if (Brems_Sound_Auf == 0)
            {
                Brems_Sound_Zu = 0;
                Brems_Sound_Auf = 1;
            }
            Brake = 0;
        }
        // Both checks run after the brake branch, so a clip plays in the same step the brake state
        // changes.
        if (Brems_Sound_Auf == 1)
        {
            Audio_Bremse.clip = Bremse_Auf;
            Audio_Bremse.Play();
            Brems_Sound_Auf = 2;
        }
        if (Brems_Sound_Zu == 1)
        {
            Audio_Bremse.clip = Bremse_Zu;
            Audio_Bremse.Play();
            Brems_Sound_Zu = 2;
        }
        if (Gelblicht_An == 1) //Ist das Gelblicht am Anhaenger an?
        {
            Gelblicht_1_Flare.gameObject.active = true; // Position und Helligkeit des Blinkers berechnen
            // Turns 12 degrees per physics step; at a 0.02 s fixed step that is 600 degrees per
            // second.
            Gelblicht_1.Rotate(0 , 12 , 0);
            // Brightness falls with camera distance: 10 units gives 0.5, 2.5 units gives 2.
            Gelblicht_1_Flare.brightness = 5 / Vector3.Distance(Gelblicht_1_Flare.transform.position , Kamera.position);
        }
        else //sonst
        {
            Gelblicht_1_Flare.gameObject.active = false; //blink ausgeschalten
        }
        WheelCollider_VL.brakeTorque = Brake;
        WheelCollider_VR.brakeTorque = Brake;
        WheelCollider_HVL.brakeTorque = Brake;
        WheelCollider_HVR.brakeTorque = Brake;
        WheelCollider_HHL.brakeTorque = Brake;
        WheelCollider_HHR.brakeTorque = Brake;

        // rpm / 60 * 360 gives degrees per second, and multiplying by the step time gives degrees
        // per step; in FixedUpdate Time.deltaTime returns the fixed step, so 60 rpm at 0.02 s
        // turns the mesh 7.2 degrees.
        Reifen_VL.Rotate(WheelCollider_VL.rpm / 60 * 360 * Time.deltaTime, 0 , 0); // Rotation der Reifen bei Geschwindigkeit
        Reifen_VR.Rotate(WheelCollider_VR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        Reifen_HVL.Rotate(WheelCollider_HVL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        Reifen_HVR.Rotate(WheelCollider_HVR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        Reifen_HHL.Rotate(WheelCollider_HHL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        Reifen_HHR.Rotate(WheelCollider_HHR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
    }
}
