/*
 * Loads the "tips" mini-JSON config once and caches it; a null result is fetched again on the next
 * call.
 */
using System.Collections.Generic;
using AssemblyCSharp;

public class TipsConfig
{
    private static Dictionary<string, object> config = null;

    public static Dictionary<string, object> getConfig()
    {
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("tips") as Dictionary<string, object>;
        }
        return config;
    }
}
