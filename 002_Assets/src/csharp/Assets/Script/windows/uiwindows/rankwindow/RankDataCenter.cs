/*
 * Holds shared static state for the ranking window: which list cell and which image cell are
 * selected, plus a lazily loaded "rankHang" config.
 */
using System.Collections.Generic;

public class RankDataCenter
{
	private static Dictionary<string, object> config = null;
    public static int currentSelectedIndex = -1;
    public static int currentSelectedImage = -1;
    public static RankingListCell currentSelectedIndexCell = null;
    public static RankImageCell currentSelectedImageCell = null;

	public static Dictionary<string, object> getConfig ()
	{
		// The config loads once. If the lookup does not give a dictionary, it stays null and
		// loading is retried on the next call.
		if (config == null) {
			config = ConfigManager.getInstance().getMiniJson("rankHang") as Dictionary<string, object>;
		}
		return config;
	}
}
