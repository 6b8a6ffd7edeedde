/*
 * Value type of tween settings, whose nullable position, rotation and scale fields stay null
 * unless set.
 */
using UnityEngine;

public struct TweenStateStruct{
    public float time;
    public float delay;
    public bool  setStart;
    public Vector3? targetPos;
    public Quaternion? targetRot;
    public Vector3? targetScale;
    public Vector3? startPos;
    public Quaternion? startRot;
    public Vector3? startScale;
}
