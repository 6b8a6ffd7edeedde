/*
 * Lazily loads the "CrazyAdventure" MiniJson configuration from ConfigManager and caches it in a
 * static field shared by every caller.
 */
using System.Collections.Generic;
using AssemblyCSharp;



public class CrazyAdventureConfig
{
    private static Dictionary<string, object> config = null;
    public CrazyAdventureConfig()
    {

    }

    public static Dictionary<string, object> getConfig()
    {
        // If the lookup yields null, config stays null and the next call tries again.
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("CrazyAdventure") as Dictionary<string, object>;
        }
        return config;
    }
}
