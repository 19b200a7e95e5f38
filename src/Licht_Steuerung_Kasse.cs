/*
 * Holds the state of a Unity lighting component and runs no logic of its own. Static integer flags
 * are shared by every instance and reachable from any class without a reference. Public instance
 * fields (integer counters, Light, Transform and Material slots) are serialized by Unity, so they
 * appear in the Inspector and keep the values assigned there.
 */
using UnityEngine;

public partial class Licht_Steuerung_Kasse : MonoBehaviour
{
    /// <summary>
    /// Unity does not serialize static fields, so these flags cannot be set in the Inspector and
    /// start at 0.
    /// </summary>
    public static int Lauflicht_Schrift_An, Lauflicht_Ausleger_An, Lauflicht_Stuetzen_An, Lauflicht_Rueckwand_An, Lauflicht_Kasse_An, Licht_Kasse_An, Lauflicht_Strobo_Weiss, Lauflicht_Strobo_Blau;
    /// <summary>
    /// The "= 0" applies only to Scheinwerfer_An, but C# zero-initializes the other static ints
    /// too, so all of them start at 0.
    /// </summary>
    public static int Scheinwerfer_An = 0, Scheinwerfer_Auto_An, Scheinwerfer_Farbe , Scheinwerfer_L_Farbe, Scheinwerfer_R_Farbe, Scheinwerfer_Strobo;
    /// <summary>
    /// Each instance keeps its own copy of these counters, and values saved in the Inspector
    /// replace the zero default.
    /// </summary>
    public int Scheinwerfer_Auto_Rotine, Scheinwerfer_Strobo_Rotine, Lauflicht_Schrift_Rotine, Lauflicht_Ausleger_Rotine, Lauflicht_Ausleger_U_Rotine, Lauflicht_Stuetzen_Rotine, Lauflicht_Stuetzen_Modus, Lauflicht_Rueckwand_Rotine, Lauflicht_Kasse_Rotine, Lauflicht_Strobo_Rotine;
    /// <summary>
    /// These stay null until assigned, and Unity throws UnassignedReferenceException if their
    /// members are used while unassigned.
    /// </summary>
    public Light Lichtkorb_L_Licht , Lichtkorb_R_Licht , Kasse_Licht;

    public Transform  Lichtkorb_L_Scheinwerfer , Lichtkorb_R_Scheinwerfer , Lichtkorb_L_Wappen , Lichtkorb_R_Wappen ,
        Schrift_Wappen , Schrift_B , Schrift_A1 , Schrift_Y , Schrift_R , Schrift_I , Schrift_S1 , Schrift_C1 , Schrift_H1 , Schrift_S2 , Schrift_G , Schrift_S3 , Schrift_C2 , Schrift_H2 , Schrift_A2 , Schrift_U , Schrift_K , Schrift_E , Schrift_L ,
        Ausleger_S , Ausleger_C1 ,  Ausleger_H , Ausleger_M , Ausleger_A , Ausleger_C2 , Ausleger_K , Ausleger_Serie_1 , Ausleger_Serie_2 , Ausleger_Serie_3 , Ausleger_Serie_4 , Ausleger_Serie_5 , Ausleger_Serie_6 , Ausleger_Serie_7 ,
        AuslegerU_Serie_1 , AuslegerU_Serie_2 , AuslegerU_Serie_3 , AuslegerU_Serie_4 ,
        VLU_Serie_1 , VLU_Serie_2 , VLU_Serie_3 , VLU_Serie_4 , VLU_Serie_5 , VLU_Serie_6 , VLU_Serie_7 , VLU_Serie_8 ,
        VLO_Serie_1 , VLO_Serie_2 , VLO_Serie_3 , VLO_Serie_4 , VLO_Serie_5 , VLO_Serie_6 , VLO_Serie_7 , VLO_Serie_8 ,
        VRU_Serie_1 , VRU_Serie_2 , VRU_Serie_3 , VRU_Serie_4 , VRU_Serie_5 , VRU_Serie_6 , VRU_Serie_7 , VRU_Serie_8 ,
        VRO_Serie_1 , VRO_Serie_2 , VRO_Serie_3 , VRO_Serie_4 , VRO_Serie_5 , VRO_Serie_6 , VRO_Serie_7 , VRO_Serie_8 ,
        HLU_Serie_1 , HLU_Serie_2 , HLU_Serie_3 , HLU_Serie_4 , HLU_Serie_5 , HLU_Serie_6 , HLU_Serie_7 , HLU_Serie_8 ,
        HLO_Serie_1 , HLO_Serie_2 , HLO_Serie_3 , HLO_Serie_4 , HLO_Serie_5 , HLO_Serie_6 , HLO_Serie_7 , HLO_Serie_8 ,
        HRU_Serie_1 , HRU_Serie_2 , HRU_Serie_3 , HRU_Serie_4 , HRU_Serie_5 , HRU_Serie_6 , HRU_Serie_7 , HRU_Serie_8 ,
        HRO_Serie_1 , HRO_Serie_2 , HRO_Serie_3 , HRO_Serie_4 , HRO_Serie_5 , HRO_Serie_6 , HRO_Serie_7 , HRO_Serie_8 ,
        Rueckwand_Serie_1 , Rueckwand_Serie_2 , Rueckwand_Serie_3 , Rueckwand_Serie_4 , Rueckwand_Serie_5 ,
        Kasse_Serie_1 , Kasse_Serie_2 , Kasse_Serie_3 , Kasse_Serie_4 , Kasse_Serie_5 ,
        Kasse_Schriften , Kasse_Neonroehre;

    /// <summary>
    /// Every name in this declaration is a Material slot, including the "_Aus" variants.
    /// </summary>
    public Material  Stuetzen_1 , Stuetzen_2, Stuetzen_3, Stuetzen_4, Stuetzen_5, Stuetzen_6, Stuetzen_7, Stuetzen_8,
                     Wappen, Rot, Weiss, Blau , Aus , Weiss_Aus , Blau_Aus , Rot_Aus , Wappen_Aus;
}
