/*
 * Loads the findDifferent JSON config once and caches it in a static field; a null result is read
 * again on the next call.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class FindDifferentConfig
{
    private static Dictionary<string, object> config = null;

    public static Dictionary<string, object> getConfig()
    {
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("findDifferent") as Dictionary<string, object>;//读取配置
        }

        return config;
    }
}
