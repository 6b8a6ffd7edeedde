/*
 * Static Transform helpers: world position, depth-first search for a descendant by name, and
 * hiding an object by moving it to a far-off local position, optionally reparented first.
 */
using UnityEngine;

class GoUtil
{


    public static Vector3 transformPoint(Transform t)
    {

        return t.position;
    }
    /// <summary>
    /// Depth-first and pre-order: the node itself is tested before its children, so the first match
    /// in child order wins; null when nothing matches.
    /// </summary>
    public static Transform findTransform(Transform t, string name)
    {
        if (t.name == name)
            return t;
        else
        {
            for (int i = 0; i < t.childCount; i++)
            {
                Transform childT = t.GetChild(i);
                Transform tt = findTransform(childT, name);
                if (tt)
                    return tt;

            }
            return null;
        }
    }
    static Vector3 hidePos = new Vector3(-10000, 0, -10000);
    public static void HideGo(GameObject go, bool clearParent = false)
    {
        if (clearParent)
        {
            go.transform.parent = null;
        }
        go.transform.localPosition = hidePos;
    }
    public static void HideFightNum(GameObject go)
    {
        go.transform.parent = DataUtils.getTextEffectGo.transform;
        go.transform.localPosition = hidePos;
    }
}
