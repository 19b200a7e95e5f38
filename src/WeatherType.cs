using System;

/// <summary>
/// One forecast: whether it rains, whether lightning strikes, and the colours the light and the
/// heavy clouds take while it lasts.
/// </summary>
[Serializable]
public class WeatherType
{
    public bool rain;
    
    public bool lightning;
    
    public UnityEngine.Color lightCloudColor = UnityEngine.Color.white;
    
    public UnityEngine.Color heavyCloudColor = UnityEngine.Color.white;
    
    private UnityEngine.GameObject lightClouds;
    
    private UnityEngine.GameObject heavyClouds;
    
    private UnityEngine.GameObject rainEffect;
    
    private UnityEngine.GameObject lightningEffect;
    
    public void setSubjects(UnityEngine.GameObject newSun, UnityEngine.GameObject light, UnityEngine.GameObject heavy, UnityEngine.GameObject newRain, UnityEngine.GameObject newLightning)
    {
        lightClouds = light;
        heavyClouds = heavy;
        rainEffect = newRain;
        lightningEffect = newLightning;
    }
    
    /// <summary>
    /// Brings this weather on: rain and lightning start or stop at once, the clouds fade to their
    /// colours over the given seconds.
    /// </summary>
    public void weatherChange(float time)
    {
        rainEffect.SetActive(rain);
        lightningEffect.SetActive(lightning);
        Shift.fade(lightClouds, lightCloudColor, time);
        Shift.fade(heavyClouds, heavyCloudColor, time);
    }
}
