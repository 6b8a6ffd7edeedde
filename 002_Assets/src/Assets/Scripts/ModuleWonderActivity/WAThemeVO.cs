/*
 * Holds one activity's data, copied field by field from a PActTypeItem message by
 * ConvertPActTypeItem. The window, the panels and the cells read it through
 * WonderActivityUtil.themeVO.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto;

public class WAThemeVO {

	public int index = 0;
	public string title;
	public int actType;
	public long startTick;
	public long stopTick;
	public string actContent;
	public int secondType;
	public List<object> awardList = new List<object>();
	/// <summary>
	/// Defaults of 1 apply only to a VO built without conversion. Conversion overwrites both.
	/// </summary>
	public int progress = 1;
	public int total = 1;

	public static WAThemeVO ConvertPActTypeItem(PActTypeItem item) {

		WAThemeVO vo = new WAThemeVO();
		vo.index = item.act_index;
		// title and actContent both take item.content.
		vo.title = item.content;
		vo.actType = item.first_type;
		vo.secondType = item.second_type;
		vo.startTick = item.start_tick;
		vo.stopTick = item.stop_tick;
		vo.actContent = item.content;
		// Copies the elements into this VO's own list.
		vo.awardList.AddRange(item.reward_info);
		// Both casts narrow to int. Under default unchecked arithmetic, out-of-range values wrap.
		vo.progress = (int)item.sub_value;
		vo.total = (int)item.second_sub;
		
		return vo;
	}

}
