/*
 * Loads the "wing" config on first use and caches it in a static field; a null load is not cached
 * and is retried on the next call.
 */
using AssemblyCSharp;
using System.Collections.Generic;

public class WingConfig
{
    private static Dictionary<string, object> config = null;

    public static Dictionary<string, object> getConfig()
    {
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("wing") as Dictionary<string, object>;
        }
        return config;
    }
}
