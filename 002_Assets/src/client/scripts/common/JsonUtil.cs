/*
 * Reads typed values out of parsed JSON trees made of IDictionary objects and List<object> arrays,
 * addressed by dotted paths. getMiniObject walks the path one segment at a time through
 * getMiniValue; every typed getter builds on it, converting the found value through ToString and
 * parsing, and falls back to 0, empty or a caller default when the path is missing.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class JsonUtil
{
    static string temp = "";
    public static object getMiniObject(object data, string key)
    {
        var value = data;
        // A key with no dot, or with a dot only at its start, is looked up whole. Otherwise
        // "a.list.2" reads dict field a, then its list field, then element 2; the walk stops at
        // the first null.
        if (key.IndexOf(".") <= 0)
        {
            value = getMiniValue(value, key);
        }
        else
        {
            var keyarry = key.Split(new char[] { '.' });

            for (int i = 0; i < keyarry.Length && value != null; i++)
            {
                value = getMiniValue(value, keyarry[i]);
            }
        }


        return value;
    }

    // 同上, 没有时给 def
    public static object getMiniObject(object data, string key, object def)
    {
        return getMiniObject(data, key) ?? def;
    }

    // 取Int
    public static int getInt(System.Object data, string key)
    {
        var value = getMiniObject(data, key);
        if (value != null)
        {
            // A present value that isn't integer text, such as 1.5, makes int.Parse throw rather
            // than return 0.
            temp = value.ToString();
            temp = temp == null ? "0" : temp; 
            return int.Parse(temp);
        }
        return 0;
    }

    // 取Int, 没有时给 def
    public static int getInt(System.Object data, string key, int def)
    {
        return getMiniObject(data, key) != null ? getInt(data, key) : def;
    }

    // 取Bool
    public static bool getBool(object data, string key)
    {
        return getInt(data, key) == 0 ? false : true;
    }
    // 取Int64
    public static Int64 getInt64(object data, string key)
    {
        var value = getMiniObject(data, key);
        if (value != null)
        {
            temp = value.ToString();
            temp = temp == null ? "0" : temp; 
            return Int64.Parse(temp);
        }
        return 0L;
    }


    // 取float
    public static float getFloat(System.Object data, string key)
    {
        var value = getMiniObject(data, key);
        if (value != null)
            return float.Parse(value.ToString());

        return 0.0f;
    }

    /// <summary>
    /// Reads key.0, key.1 and key.2, the first three elements of the array at key; missing ones
    /// become 0.
    /// </summary>
    public static Vector3 getVector3(object data, string key)
    {
        var x = getFloat(data, key + ".0");
        var y = getFloat(data, key + ".1");
        var z = getFloat(data, key + ".2");

        return new Vector3(x, y, z);
    }

    // 取double
    public static double getDouble(object data, string key)
    {
        var value = getMiniObject(data, key);
        if (value != null)
            return double.Parse(value.ToString());
        return 0.0;
    }

    // 取字符串
    public static string getString(object data, string key)
    {
        var t = getMiniObject(data, key);
        if (t != null)
            return t.ToString();
        return "";
    }

    // 取字符串, 没有时给 def
    public static string getString(object data, string key, string def)
    {
        return getMiniObject(data, key) != null ? getString(data, key) : def;
    }

    public static string getStringNull(System.Object data, string key)
    {
        var t = getMiniObject(data, key);
        if (t != null)
            return t.ToString();
        return null;
    }


    // 取最后一个值
    static object getMiniValue(object data, string key)
    {
        if (data is List<object>)
        {
            // A non-numeric segment on a list makes Convert.ToInt32 throw; an index past the end
            // yields null.
            int id = Convert.ToInt32(key);
            if (id >= (data as List<object>).Count)
            {
                return null;
            }
            return (data as List<object>)[id];
        }
        if (data is IDictionary && (data as IDictionary).Contains(key))
            return (data as IDictionary)[key];

        return null;
    }
}
