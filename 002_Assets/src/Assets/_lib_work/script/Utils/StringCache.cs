/*
 * Memoises built strings in a process-wide singleton so each key is converted only once. Each
 * getCacheString overload looks its key up in its own dictionary and calls linkStr only on a miss.
 * The first arguments seen for a key decide the stored text, and later arguments are ignored until
 * resetString overwrites it.
 */
using UnityEngine;
using System.Collections.Generic;

public class StringCache
{
    /**
     * 简单的LAN替换
     * */
    public const int LINK_STR_Profile = 1;

    /**
     * 简单的Format替换
     * */
    public const int LINK_STR_Format = 2;

    /**
     * 使用原始字符，不做替换
     * */
    public const int LINK_STR_NONE = 3;

    /**
     * 直接连音效地址加工
     * */
    public const int LINK_AUDIO_URL = 4;

    /**
     * 直接连图片地址加工
     * */
    public const int LINK_IMG_URL = 5;

    public const int PET_SKILL = 1;

    public const int FAQI_SKILL = 2;

    public const int PLAYER_HEAD = 3;

    public const int VIP = 4;

    public const int EXP = 5;

    public const int EQU_SRC = 6;

    public const int EQU_MODEL = 7;

    public const int TARGET_BLOOD = 8; 

    public const int SOUND_LEN = 9;

    public const int EXP_VIP_NUM = 10;

    public const int ADD_TO_NUM = 100;

    private Dictionary<string, string> strTodic = new Dictionary<string, string>();
    private Dictionary<string, Dictionary<string, string>> dStrTodic = new Dictionary<string, Dictionary<string, string>>();
    private Dictionary<int, string> intTodic = new Dictionary<int, string>();
    /**
     * 针对数字字符类型
     * */
    private Dictionary<int, string> numStrDic = new Dictionary<int, string>();
	
    /// <summary>
    /// Created lazily by getInstance on first call and never replaced.
    /// </summary>
    private static StringCache _instance = null;
    public static StringCache getInstance()
    {
        if (_instance == null)
        {
            _instance = new StringCache();
        }
        return _instance;
    }

    /// <summary>
    /// Dispatches on the link mode; LINK_STR_NONE and any unknown mode return arr[0] unchanged, so
    /// every mode needs at least one argument.
    /// </summary>
    private string linkStr(int linkType, params string[] arr)
    {
        if (linkType == LINK_STR_Profile)
        {
            return LanUtil.StringProfile(arr);
        }
        else if (linkType == LINK_STR_Format)
        {
            return LanUtil.formateStr(arr);
        }
        else if (linkType == LINK_AUDIO_URL)
        {
            return UrlManager.GetAudioPath(arr[0]);
        }
        else if (linkType == LINK_IMG_URL)
        {
            return UrlManager.GetImagesPath(arr[0]);
        }
        else
        {
            return arr[0];
        }
    }

    /**
     * 静态资源附加动态参数 type为静态资源标记
     * */
    public string getCacheString(int type, int subType, int linkType, params string[] arr)
    {
        // Packs both ids into one int, e.g. type 3, subType 25 gives 3025; keys stay distinct only
        // while subType is within 0..999, since type 3, subType 1000 equals type 4, subType 0.
        int dictKey = type * 1000 + subType;
        if (!intTodic.ContainsKey(dictKey))
        {
            intTodic[dictKey] = linkStr(linkType, arr);
        }
        return intTodic[dictKey];
    }

    /**
    * 静态资源附加动态参数
    * */
    public string getCacheString(string key, int linkType, params string[] arr)
    {
        if (!strTodic.ContainsKey(key))
        {
            strTodic[key] = linkStr(linkType, arr);
        }
        return strTodic[key];
    }


    /**
     * 静态资源附加动态参数, sub_key为标记
     * */
    public string getCacheString(string key, string sub_key, int linkType, params string[] arr)
    {
        // The inner dictionary for a key is created on first use, so later sub_keys under it share
        // it.
        if (!dStrTodic.ContainsKey(key))
        {
            dStrTodic[key] = new Dictionary<string, string>();
        }
        if (!dStrTodic[key].ContainsKey(sub_key))
        {
            dStrTodic[key][sub_key] = linkStr(linkType, arr);
        }
        return dStrTodic[key][sub_key];
    }

    /// <summary>
    /// Replaces only an entry that already exists; an unknown key or sub_key is left absent rather
    /// than added.
    /// </summary>
    public void resetString(string key, string sub_key, string target)
    {
        if (dStrTodic.ContainsKey(key) &&
            dStrTodic[key].ContainsKey(sub_key))
        {
            dStrTodic[key][sub_key] = target;
        }
    }

    /// <summary>
    /// Reports whether the nested pair has a cached value, without creating the inner dictionary.
    /// </summary>
    public bool checkInDstr(string key, string sub_key)
    {
        if (!dStrTodic.ContainsKey(key))
        {
            return false;
        }
        if (!dStrTodic[key].ContainsKey(sub_key))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Caches the decimal text per integer so repeated calls return the same string instance.
    /// </summary>
    public string getNumStr(int num)
    {
        if (!numStrDic.ContainsKey(num))
        {
            numStrDic[num] = num.ToString();
        }
        return numStrDic[num];
    }
}
