/*
 * Reads the "activity" config once through ConfigManager and caches it in a static field.
 * Zero-gift entries are then served from its zeroGift.items list, which is also cached on first
 * use and addressed by zero-based index.
 */
using System.Collections.Generic;
using msg;
using AssemblyCSharp;

public class ActivityConfig
{
	public enum activityState
	{
		NORMAL = 0,
		COUNTDOWN = 1,
		OPENING = 2,
		END = 3,
	}


	private static Dictionary<string, object> config = null;

	public static Dictionary<string, object> getConfig ()
	{
		if (config == null) {
			config = ConfigManager.getInstance().getMiniJson("activity") as Dictionary<string, object>;
		}
		return config;
	}

	public ActivityConfig()
	{

	}

	private static List<object> lsZeroItems;
	private static void initZero()
	{
		if (lsZeroItems == null) {
			// A missing zeroGift key throws here; once set, the cached list is shared by all the
			// zero-gift getters below.
			lsZeroItems = (getConfig()["zeroGift"] as Dictionary<string, object>)["items"] as List<object>;
		}
	}

	public static Dictionary<string, object> getZeroAttrByIndex(int index)
	{
		initZero();
		return lsZeroItems[index] as Dictionary<string, object>;
	}

	public static string getZeroGiftName(int index)
	{
		initZero();
		return JsonUtil.getString(lsZeroItems[index] , "itemNames");
	}

	public static int getZeroItemsLen()
	{
		initZero();
		return lsZeroItems.Count;
	}

	public static List<ActivityAward> getZeroRewardItems(int index)
	{
		List<ActivityAward> itemsInfo  = new List<ActivityAward>();
		// rewards holds one list per career, picked by career minus one, so career 1 reads
		// rewards[0]; each reward is a pair such as [5001, 2], giving itemId 5001 and count 2.
		List<object> items = (getZeroAttrByIndex(index)["rewards"] as List<object>)[PlayerData.getInstance().data.career - 1] as List<object>;
		for (int i = 0; i < items.Count; ++i) {
			ActivityAward awardVo = new ActivityAward();
			awardVo.itemId = double.Parse((items[i] as List<object>)[0].ToString());
			awardVo.count = int.Parse((items[i] as List<object>)[1].ToString());
			itemsInfo.Add(awardVo);
		}
		return itemsInfo;
	}

	public static int getZeroActMoneyByIndex(int index)
	{
		return JsonUtil.getInt(getZeroAttrByIndex(index) , "goldBuy");
	}
}
