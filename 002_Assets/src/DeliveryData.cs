/*
 * Holds shared delivery state: the lazily loaded "selfDelivery" config, the chosen car type, and
 * the id of the running car, which is zero when no car runs.
 */
using System.Collections.Generic;
using AssemblyCSharp;

public class DeliveryData
{
	private static Dictionary<string,object> config = null;
	public static long myCar;
	public static int selectType = 0;
	
	public static Dictionary<string,object> getConfig()
	{
		if (config == null)
		{
			config = ConfigManager.getInstance().getMiniJson("selfDelivery") as Dictionary<string,object>;
		}
		
		return config;
	}
}
