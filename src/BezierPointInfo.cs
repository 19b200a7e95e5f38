/*
 * Holds three serializable Vector3 points and has no behavior of its own.
 */
using System;

[Serializable]
public class BezierPointInfo
{
    public UnityEngine.Vector3 starting;
    
    public UnityEngine.Vector3 intermediate;
    
    public UnityEngine.Vector3 end;
}
