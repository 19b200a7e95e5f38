/*
 * Runs a day/night and weather cycle. Start first sets the sun's angle and hourTrack from
 * hourStart, binds every shift and forecast to its scene objects, sorts the shifts by startHour,
 * and applies the one in force at once. It then starts a looping rotation of the sun and night
 * sphere, plus a repeating hourly timer that advances hourTrack and fires the shifts whose
 * startHour matches it. A coroutine meanwhile applies random forecasts at random whole-hour
 * intervals. weatherMan must start after solRotation, because it reads hourLength and that is zero
 * until solRotation sets it.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class chronosphere : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Length of one full day in minutes; the sun makes one full turn every daySpeed*60 seconds.
    /// </summary>
    public float daySpeed;
    
    /// <summary>
    /// Current hour; it only ever holds whole numbers from 0 to 23.
    /// </summary>
    public float hourTrack;
    
    /// <summary>
    /// Seconds per game hour. For example, daySpeed 24 gives 24*60/24 = 60 seconds.
    /// </summary>
    private float hourLength;
    
    public int hourStart;
    
    /// <summary>
    /// Scratch index that initializeShift reuses for each shift array in turn.
    /// </summary>
    private int latestShift;
    
    public UnityEngine.GameObject sun;
    
    public UnityEngine.GameObject moon;
    
    public UnityEngine.GameObject nightSphere;
    
    public UnityEngine.GameObject lightClouds;
    
    public UnityEngine.GameObject heavyClouds;
    
    public UnityEngine.GameObject rainEffect;
    
    public UnityEngine.GameObject lightning;
    
    public Shift[] sunShifts;
    
    public Shift[] moonShifts;
    
    public Shift[] nightSphereShifts;
    
    public CloudShift[] cloudShifts;
    
    public WeatherType[] forecasts;
    
    /// <summary>
    /// Number of game hours to wait before the next forecast change: a whole number from 0 to 23.
    /// </summary>
    public float random;
    
    public int weather;
    
    public int weatherTypes;
    
    public void Start()
    {
        // initializeHour has to run before solRotation, because the rotation starts from the sun
        // angle it sets.
        initializeHour();
        solRotation();
        StartCoroutine_Auto(weatherMan());
    }
    
    private void solRotation()
    {
        hourLength = daySpeed*60/24;
        orbitSun();
        // The first tick comes one hour after start, so the starting hour itself does not fire
        // updateShift.
        InvokeRepeating("hourCount", hourLength, hourLength);
    }
    
    private void initializeHour()
    {
        // Values above 23 are brought into range by repeated subtraction; for example, 26 becomes
        // 2.
        while (hourStart > 23)
            {
                hourStart -= 24;
            }
        // Each hour is 360/24 = 15 degrees. Hour 0 puts the sun at 270 degrees and hour 6 puts it
        // at 360.
        int sunAngle = 270 + hourStart*15;
        UnityEngine.Vector3 eulerAngles = sun.transform.eulerAngles;
        eulerAngles.x = sunAngle;
        sun.transform.eulerAngles = eulerAngles;
        hourTrack = hourStart;
        initializeShift();
    }
    
    private void hourCount()
    {
        // Wraps from 23 back to 0, so a day always has 24 ticks.
        if (hourTrack < 23)
            {
                hourTrack += 1;
            }
        else
            {
                hourTrack = 0;
            }
        updateShift();
    }
    
    private void orbitSun()
    {
        Boo.Lang.Hash sunArgs = new Boo.Lang.Hash();
        sunArgs.Add("x", 1);
        sunArgs.Add("y", 0);
        sunArgs.Add("z", 0);
        // Per iTween's convention, x = 1 means one full revolution about the x axis per day,
        // repeated forever at constant speed.
        sunArgs.Add("time", daySpeed*60);
        sunArgs.Add("transition", "linear");
        sunArgs.Add("loopType", "loop");
        iTween.rotateBy(sun, sunArgs);
        Boo.Lang.Hash nightSphereArgs = new Boo.Lang.Hash();
        nightSphereArgs.Add("x", 1);
        nightSphereArgs.Add("y", 0);
        nightSphereArgs.Add("z", 0);
        nightSphereArgs.Add("time", daySpeed*60);
        nightSphereArgs.Add("transition", "linear");
        nightSphereArgs.Add("loopType", "loop");
        iTween.rotateBy(nightSphere, nightSphereArgs);
    }
    
    public void updateShift()
    {
        for (int i = 0; i < sunShifts.GetLength(0); i++)
        {
            if (sunShifts[i].startHour == hourTrack)
                {
                    sunShifts[i].shiftChange(hourLength);
                }
        }
        for (int j = 0; j < nightSphereShifts.GetLength(0); j++)
        {
            if (nightSphereShifts[j].startHour == hourTrack)
                {
                    // Night sphere transitions run over three hours, while the others take one.
                    nightSphereShifts[j].shiftChange(hourLength*3);
                }
        }
        for (int k = 0; k < moonShifts.GetLength(0); k++)
        {
            if (moonShifts[k].startHour == hourTrack)
                {
                    moonShifts[k].shiftChange(hourLength);
                }
        }
        for (int l = 0; l < cloudShifts.GetLength(0); l++)
        {
            if (cloudShifts[l].startHour == hourTrack)
                {
                    cloudShifts[l].shiftChange(hourLength);
                }
        }
    }
    
    public void initializeShift()
    {
        // Binding happens before sorting, so each shift holds its subject wherever it ends up in
        // the array.
        for (int i = 0; i < sunShifts.GetLength(0); i++)
        {
            sunShifts[i].setSubject(sun);
        }
        for (int j = 0; j < nightSphereShifts.GetLength(0); j++)
        {
            nightSphereShifts[j].setSubject(nightSphere);
        }
        for (int k = 0; k < moonShifts.GetLength(0); k++)
        {
            moonShifts[k].setSubject(moon);
        }
        for (int l = 0; l < cloudShifts.GetLength(0); l++)
        {
            cloudShifts[l].cloudSet(lightClouds, heavyClouds);
        }
        for (int m = 0; m < forecasts.GetLength(0); m++)
        {
            forecasts[m].setSubjects(sun, lightClouds, heavyClouds, rainEffect, lightning);
        }
        sortShifts(moonShifts);
        sortShifts(cloudShifts);
        sortShifts(sunShifts);
        sortShifts(nightSphereShifts);
        // Each scan starts from its array's last shift, the one still in force from the day before,
        // and ends on the latest shift at or before hourStart.
        latestShift = sunShifts.Length - 1;
        for (int i = 0; i < sunShifts.Length; i++)
        {
            if (sunShifts[i].startHour <= hourStart)
                {
                    latestShift = i;
                }
        }
        // A duration of 0.05 seconds makes the starting state appear almost immediately instead of
        // fading in over an hour.
        sunShifts[latestShift].shiftChange(0.05f);
        latestShift = nightSphereShifts.Length - 1;
        for (int j = 0; j < nightSphereShifts.Length; j++)
        {
            if (nightSphereShifts[j].startHour <= hourStart)
                {
                    latestShift = j;
                }
        }
        nightSphereShifts[latestShift].shiftChange(0.05f);
        latestShift = moonShifts.Length - 1;
        for (int k = 0; k < moonShifts.Length; k++)
        {
            if (moonShifts[k].startHour <= hourStart)
                {
                    latestShift = k;
                }
        }
        moonShifts[latestShift].shiftChange(0.05f);
        latestShift = cloudShifts.Length - 1;
        for (int l = 0; l < cloudShifts.GetLength(0); l++)
        {
            if (cloudShifts[l].startHour <= hourStart)
                {
                    latestShift = l;
                }
        }
        cloudShifts[latestShift].shiftChange(0.05f);
    }
    
    /// <summary>
    /// Bubble-sorts any indexable array into ascending startHour order through late-bound calls. It
    /// makes n passes of n-1 neighbor comparisons and swaps only when the left entry is strictly
    /// greater, so entries with equal hours keep their order. For example, hours [18, 6, 12] become
    /// [6, 12, 18] after the first pass.
    /// </summary>
    public void sortShifts(object shiftArray)
    {
        object i = 0;
        while (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", i, RuntimeServices.Invoke(shiftArray, "GetLength", new object[]{0}))))
        {
            for (object j = 0; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", j, RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.Invoke(shiftArray, "GetLength", new object[]{0}), 1))); j = RuntimeServices.InvokeBinaryOperator("op_Addition", j, 1))
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(shiftArray, string.Empty, new object[]{j}), "startHour"), UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(shiftArray, string.Empty, new object[]{RuntimeServices.InvokeBinaryOperator("op_Addition", j, 1)}), "startHour"))))
                    {
                        // The right-hand element is held here so the two entries can trade places.
                        object next = RuntimeServices.GetSlice(shiftArray, string.Empty, new object[]{RuntimeServices.InvokeBinaryOperator("op_Addition", j, 1)});
                        RuntimeServices.SetSlice(shiftArray, string.Empty, new object[]{RuntimeServices.InvokeBinaryOperator("op_Addition", j, 1), RuntimeServices.GetSlice(shiftArray, string.Empty, new object[]{j})});
                        RuntimeServices.SetSlice(shiftArray, string.Empty, new object[]{j, next});
                    }
            i = RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1);
        }
    }
    
    public IEnumerator weatherMan()
    {
        weatherTypes = forecasts.GetLength(0);
        // Range with int arguments returns a whole number from 0 to 23, which is stored as a
        // float.
        random = UnityEngine.Random.Range(0, 24);
        // Range with int arguments excludes the upper bound, so every forecast can be picked.
        weather = UnityEngine.Random.Range(0, weatherTypes);
        // The first forecast appears almost at once; later ones fade in over one game hour.
        forecasts[weather].weatherChange(0.05f);
        while (true)
        {
            random = UnityEngine.Random.Range(0, 24);
            weather = UnityEngine.Random.Range(0, weatherTypes);
            forecasts[weather].weatherChange(hourLength);
            // Waits random whole game hours. A draw of 0 means no real wait, so another forecast
            // is picked almost straight away.
            yield return new UnityEngine.WaitForSeconds(random*hourLength);
        }
    }
    
    public void Update()
    {
    }
}
