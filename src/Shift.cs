using System;

/// <summary>
/// One change of the day: from startHour on, the subject (the sun, the moon or the night sphere)
/// takes this colour.
/// </summary>
[Serializable]
public class Shift
{
    public int startHour;
    
    public UnityEngine.Color color = UnityEngine.Color.white;
    
    private UnityEngine.GameObject subject;
    
    public void setSubject(UnityEngine.GameObject newSubject)
    {
        subject = newSubject;
    }
    
    /// <summary>
    /// Fades the subject to this colour over the given seconds.
    /// </summary>
    public void shiftChange(float time)
    {
        fade(subject, color, time);
    }
    
    /// <summary>
    /// Fades a subject's light, or its material where it has no light, to a colour over the given
    /// seconds.
    /// </summary>
    public static void fade(UnityEngine.GameObject target, UnityEngine.Color toColor, float time)
    {
        Boo.Lang.Hash args = new Boo.Lang.Hash();
        args.Add("color", toColor);
        args.Add("time", time);
        iTween.colorTo(target, args);
    }
}
