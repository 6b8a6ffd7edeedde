/*
 * Groups a GameObject, a start time and a list of tween states.
 */
using System.Collections.Generic;
using UnityEngine;

public struct TweenStruct{
    public GameObject go;
    public float startTime; 
    public List<TweenStateStruct> states;
}
