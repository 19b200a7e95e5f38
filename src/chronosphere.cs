using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class chronosphere : UnityEngine.MonoBehaviour
{
    public float daySpeed;
    
    public float hourTrack;
    
    private float hourLength;
    
    public int hourStart;
    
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
    
    public float random;
    
    public int weather;
    
    public int weatherTypes;
    
    public new void Start()
    {
        initializeHour();
        solRotation();
        StartCoroutine_Auto(weatherMan());
    }
    
    private void solRotation()
    {
        // daySpeed is the length of a full day in minutes; e.g. daySpeed 2 gives 120 s per day and
        // hourLength 5 s.
        hourLength = daySpeed*60/24;
        orbitSun();
        // hourCount first fires one hour after Start, so the starting hour set by initializeHour
        // lasts a full hourLength.
        InvokeRepeating("hourCount", hourLength, hourLength);
    }
    
    private void initializeHour()
    {
        // Reduces hourStart into 0–23 by whole days; negative values are left as they are.
        while (hourStart > 23)
            {
                hourStart -= 24;
            }
        // Each hour is 15 degrees and hour 0 sits at 270; e.g. hour 6 gives 360, hour 12 gives
        // 450.
        int num = 270 + hourStart*15;
        UnityEngine.Vector3 eulerAngles = sun.transform.eulerAngles;
        eulerAngles.x = num;
        sun.transform.eulerAngles = eulerAngles;
        // hourTrack starts equal to the normalized hourStart so the first hourCount tick advances
        // to the next hour.
        hourTrack = hourStart;
        initializeShift();
    }
    
    private void hourCount()
    {
        // Wraps from 23 back to 0 so hourTrack always matches the startHour range used by the
        // shifts.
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
        // One full rotation (x = 1) spans a whole day in seconds and loops, matching hourLength
        // times 24.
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
    
    public new void updateShift()
    {
        {
            for (int i = 0; i < sunShifts.GetLength(0); i++)
            {
                if (sunShifts[i].startHour == hourTrack)
                    {
                        sunShifts[i].shiftChange(hourLength);
                    }
            }
        }
        {
            for (int j = 0; j < nightSphereShifts.GetLength(0); j++)
            {
                if (nightSphereShifts[j].startHour == hourTrack)
                    {
                        // The night sky fades over three hours instead of one.
                        nightSphereShifts[j].shiftChange(hourLength*3);
                    }
            }
        }
        {
            for (int k = 0; k < moonShifts.GetLength(0); k++)
            {
                if (moonShifts[k].startHour == hourTrack)
                    {
                        moonShifts[k].shiftChange(hourLength);
                    }
            }
        }
        {
            int i = 0;
            while (i < cloudShifts.GetLength(0))
                {
                    if (cloudShifts[i].startHour == hourTrack)
                        {
                            cloudShifts[i].shiftChange(hourLength);
                        }
                    i++;
                }
        }
    }
    
    public new void initializeShift()
    {
        {
            object i = null;
            i = 0;
            while (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", i, sunShifts.GetLength(0))))
            {
                sunShifts[RuntimeServices.UnboxInt32(i)].setSubject(sun);
                i = RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1);
            }
        }
        {
            object j = null;
            j = 0;
            while (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", j, nightSphereShifts.GetLength(0))))
            {
                nightSphereShifts[RuntimeServices.UnboxInt32(j)].setSubject(nightSphere);
                j = RuntimeServices.InvokeBinaryOperator("op_Addition", j, 1);
            }
        }
        {
            object k = null;
            k = 0;
            while (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", k, moonShifts.GetLength(0))))
            {
                moonShifts[RuntimeServices.UnboxInt32(k)].setSubject(moon);
                k = RuntimeServices.InvokeBinaryOperator("op_Addition", k, 1);
            }
        }
        {
            object l = null;
            l = 0;
            while (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", l, cloudShifts.GetLength(0))))
            {
                cloudShifts[RuntimeServices.UnboxInt32(l)].cloudSet(lightClouds, heavyClouds);
                l = RuntimeServices.InvokeBinaryOperator("op_Addition", l, 1);
            }
        }
        {
            object m = null;
            m = 0;
            while (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", m, forecasts.GetLength(0))))
            {
                forecasts[RuntimeServices.UnboxInt32(m)].setSubjects(sun, lightClouds, heavyClouds, rainEffect, lightning);
                m = RuntimeServices.InvokeBinaryOperator("op_Addition", m, 1);
            }
        }
        // Shifts must be sorted by startHour before the scans below, since those keep the last
        // index whose startHour is at or before hourStart.
        sortShifts(moonShifts);
        sortShifts(cloudShifts);
        sortShifts(sunShifts);
        sortShifts(nightSphereShifts);
        // Each scan starts from its array's last shift, the one still in force from the day before,
        // and ends on the latest shift at or before hourStart.
        latestShift = Extensions.get_length(sunShifts) - 1;
        int num = 0;
        while (num < Extensions.get_length(sunShifts))
        {
            if (sunShifts[num].startHour <= hourStart)
                {
                    latestShift = num;
                }
            num++;
        }
        // A near-instant change puts the subject in its current state at startup; an empty array
        // throws here.
        sunShifts[latestShift].shiftChange(0.05f);
        latestShift = Extensions.get_length(nightSphereShifts) - 1;
        int num2 = 0;
        while (num2 < Extensions.get_length(nightSphereShifts))
            {
                if (nightSphereShifts[num2].startHour <= hourStart)
                    {
                        latestShift = num2;
                    }
                num2++;
            }
        nightSphereShifts[latestShift].shiftChange(0.05f);
        latestShift = Extensions.get_length(moonShifts) - 1;
        int num3 = 0;
        while (num3 < Extensions.get_length(moonShifts))
            {
                if (moonShifts[num3].startHour <= hourStart)
                    {
                        latestShift = num3;
                    }
                num3++;
            }
        moonShifts[latestShift].shiftChange(0.05f);
        latestShift = Extensions.get_length(cloudShifts) - 1;
        int num4 = 0;
        while (num4 < cloudShifts.GetLength(0))
            {
                if (cloudShifts[num4].startHour <= hourStart)
                    {
                        latestShift = num4;
                    }
                num4++;
            }
        cloudShifts[latestShift].shiftChange(0.05f);
    }
    
    /// <summary>
    /// Bubble sort by startHour, done through late-bound calls so one method serves both Shift and
    /// CloudShift arrays.
    /// </summary>
    public new void sortShifts(object shiftArray)
    {
        {
            object i = null;
            i = 0;
            while (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", i, RuntimeServices.Invoke(shiftArray, "GetLength", new object[]{0}))))
            {
                for (object j = 0; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", j, RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.Invoke(shiftArray, "GetLength", new object[]{0}), 1))); j = RuntimeServices.InvokeBinaryOperator("op_Addition", j, 1))
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(shiftArray, string.Empty, new object[]{j}), "startHour"), UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(shiftArray, string.Empty, new object[]{RuntimeServices.InvokeBinaryOperator("op_Addition", j, 1)}), "startHour"))))
                        {
                            object obj = RuntimeServices.GetSlice(shiftArray, string.Empty, new object[]{RuntimeServices.InvokeBinaryOperator("op_Addition", j, 1)});
                            RuntimeServices.SetSlice(shiftArray, string.Empty, new object[]{RuntimeServices.InvokeBinaryOperator("op_Addition", j, 1), RuntimeServices.GetSlice(shiftArray, string.Empty, new object[]{j})});
                            RuntimeServices.SetSlice(shiftArray, string.Empty, new object[]{j, obj});
                        }
                i = RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1);
            }
        }
    }
    
    public new IEnumerator weatherMan()
    {
        weatherTypes = forecasts.GetLength(0);
        random = UnityEngine.Random.Range(0, 24);
        // Range with int arguments excludes the upper bound, so every forecast can be picked.
        weather = UnityEngine.Random.Range(0, weatherTypes);
        forecasts[weather].weatherChange(0.05f);
        while (true)
        {
            random = UnityEngine.Random.Range(0, 24);
            weather = UnityEngine.Random.Range(0, weatherTypes);
            forecasts[weather].weatherChange(hourLength);
            // Waits 0 to 23 game hours; a draw of 0 makes the next change fire on the following
            // frame.
            yield return new UnityEngine.WaitForSeconds(random*hourLength);
        }
    }
    
    public new void Update()
    {
    }
}
