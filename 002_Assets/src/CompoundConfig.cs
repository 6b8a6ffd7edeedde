/*
 * Loads the "Compound" config once through ConfigManager and caches it in a static field; if the
 * result is not a dictionary, it stays null and is fetched again on the next call.
 */
using System.Collections.Generic;
using AssemblyCSharp;
public class CompoundConfig
{
    private static Dictionary<string, object> config = null;
    public CompoundConfig()
    {

    }
    public static Dictionary<string, object> getConfig()
    {
        if (config == null)
        {
            config = ConfigManager.getInstance().getMiniJson("Compound") as Dictionary<string, object>;
        }
        return config;
    }
}
