/*
 * Reads the "Strongupgrade" mini-JSON through ConfigManager on the first getConfig call and caches
 * it in a static field. A null result is loaded again on the next call.
 */
using System.Collections.Generic;
using AssemblyCSharp;


public class UpgradeConfig
{
    public UpgradeConfig()
    {
    }

    private static Dictionary<string, object> config = null;
    public static Dictionary<string, object> getConfig()
    {
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("Strongupgrade") as Dictionary<string, object>;
        }
        return config;
    }
}
