/*
 * Keeps a static, capped pool of digit icons shared by every NumberSprite. fromPool only peeks at
 * the last entry without removing it, so a caller must follow it with removeOne. returnPool hides
 * an icon and keeps it while there is room, and destroys it otherwise.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NumberIconUtils
{
    private static List<MonoBehaviour> objPoolDic = new List<MonoBehaviour>();
    public const int MAX_LIMIT = 400;
    public static void initPool()
    {
    }

    private static void testc()
    {
        Debug.Log((Time.time + "   count:" + objPoolDic.Count));
    }

    /// <summary>
    /// 从缓冲池取对象
    /// </summary>
    public static NumberIcon fromPool()
    {
        if (objPoolDic != null && objPoolDic.Count > 0)
        {
            return (NumberIcon)objPoolDic[objPoolDic.Count - 1];
        }
        return null;
    }

    /// <summary>
    /// 移除一个
    /// </summary>
    public static void removeOne(MonoBehaviour p)
    {
        if (objPoolDic != null && objPoolDic.Count > 0)
        {
            objPoolDic.Remove(p);
        }
    }

    /// <summary>
    /// 放回对象池
    /// </summary>
    public static bool returnPool(MonoBehaviour p)
    {
        // The check is <=, so with 400 icons held one more is still added, and the list can reach
        // 401 entries.
        if (objPoolDic.Count<=MAX_LIMIT)
        {
            objPoolDic.Add(p);
            GoUtil.HideFightNum ( p.gameObject );
            return true;
        }
        else {
            GameObject.Destroy(p.gameObject );
            p = null;
            return false;
        }
    }

    public static void clear()
    {
        objPoolDic.Clear();
    }
}
