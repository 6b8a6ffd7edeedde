/*
 * Static state shared by the proxy, the window, the panels and the cells. The proxy writes the
 * activity fields on each info response, and the views read them during refresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class WonderActivityUtil {

	public static long startTick;
	public static long stopTick;
	/// <summary>
	/// -1 means no index is set. The window then requests index 0.
	/// </summary>
	public static int awardIndex = -1;
	public static int lastIndex = 0;
	public static WAThemeVO themeVO;
	public static List<object> titleList = new List<object>();

	/// <summary>
	/// Maps act type 1004 or 1005 to a localized progress string. Any other type returns an empty
	/// string.
	/// </summary>
	public static string GetPregressTextWithActType(int actType) {
		string result = "";
		switch(actType) {
		case 1004:
			result = LanUtil.getValue(107205);
			break;
		case 1005:
			result = LanUtil.getValue(107206);
			break;
		}

		return result;
	}

	/// <summary>
	/// Indexed by a theme cell's cellIndex to get its badge count.
	/// </summary>
	public static List<int> awardCountList = new List<int>();

}
