/*
 * Formats reward entries as display text, picking a money, item or property formatter by kind.
 * Each piece ends with a comma so callers can join them. The static fields hold popup and panel
 * state shared by all callers.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class AchievementUtil
{
	public AchievementUtil ()
	{
		
	}
	public static bool isRunning = false;
	public static Dictionary<UIPanel, float> uiPanelDic = new Dictionary<UIPanel, float>();
	
	public static List<AchievementPopup> objList = new List<AchievementPopup>();
	public static List<Hashtable> dataList = new List<Hashtable>();
	public static int currType = -1;
	
	AchievementManager AM = AchievementManager.GetInstance();

	/// <summary>
	/// An unknown kind returns "". For example, kind "money", type "2" and num 50 give
	/// MONEY_TYPE_ARR[2] + "x50,".
	/// </summary>
	public static string switchAwardStringToName (string kind, string type, int num, UILabel label)
	{
		string name = "";
		switch (kind) {
		case "money":
			name = makeMoney (type, num);
			break;
			
		case "id":
			name = makeItem (type, num, label);
			break;
		case "property":
			name = makeProperty (type, num);
			break;		
		}
		return name;
	}
	/** type统一转化为money_type_arr的枚举值对应值。即服务器发的值必须转换为MoneyConfig中money_type_arr的枚举值。 */
    private static string makeMoney (string moneyType, int num)
    {   		
        string str = "";
        // int.Parse throws FormatException on non-numeric text, and an index past the array throws
        // IndexOutOfRangeException.
        str = MoneyConfig.MONEY_TYPE_ARR[int.Parse(moneyType)] +"x" +num + ",";
        return str;
    }
	
/**	显示道具名字与数量，格式：xx(长)x(数量)，	*/
	private static string makeItem (string id, int num, UILabel label)
	{
		string str = "";
		// The label is passed through to ToolUtil.makeMaterialString.
		str = ToolUtil.makeMaterialString (id, num, label, 1, false) + ",";
		return str;
	}
	
	/**	显示属性名字与数量，格式：属性+数量，	*/
	private static string makeProperty (string proType, int num)
	{
		string str = "";
		str = IntensifyUtil.switchProStringToName(proType) + "+" + num + ",";
		return str;
	}
}
