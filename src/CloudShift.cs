using System;

/// <summary>
/// One change of the clouds: from startHour on, the light and the heavy cloud layers take these
/// colours.
/// </summary>
[Serializable]
public class CloudShift
{
    public int startHour;
    
    public UnityEngine.Color lightColor = UnityEngine.Color.white;
    
    public UnityEngine.Color heavyColor = UnityEngine.Color.white;
    
    private UnityEngine.GameObject lightClouds;
    
    private UnityEngine.GameObject heavyClouds;
    
    public void cloudSet(UnityEngine.GameObject light, UnityEngine.GameObject heavy)
    {
        lightClouds = light;
        heavyClouds = heavy;
    }
    
    /// <summary>
    /// Fades both cloud layers to their colours over the given seconds.
    /// </summary>
    public void shiftChange(float time)
    {
        Shift.fade(lightClouds, lightColor, time);
        Shift.fade(heavyClouds, heavyColor, time);
    }
}
