/*
 * Keeps the currently selected cells shared across the achievement UI and turns each into an index
 * by reading "<cell name>.index" from the compound config, giving 0 while a selection is unset.
 */
using UnityEngine;

public class AchievementCenter {
	public static GameObject NowSelectCell;
	public static GameObject NowSelectwithSubCell; // 现在主table地选择
	public static GameObject NowSelectwithdownCell; // 现在检索地选择

	public static int GetMainIndex() {
		if (NowSelectwithSubCell != null) {
			// The cell's GameObject name is the config key prefix, so renaming a cell changes
			// which index is read.
			return JsonUtil.getInt(CompoundConfig.getConfig(), NowSelectwithSubCell.name + ".index");
		} else {
			return 0;
		}
	}

	public static int GetsIndex() {
		if (NowSelectCell != null) {
			return JsonUtil.getInt(CompoundConfig.getConfig(), NowSelectCell.name + ".index");
		} else {
			return 0;
		}
	}

	public static int GetsdownIndex() {
		if (NowSelectwithdownCell != null) {
			return JsonUtil.getInt(CompoundConfig.getConfig(), NowSelectwithdownCell.name + ".index");
		} else {
			return 0;
		}
	}
}
