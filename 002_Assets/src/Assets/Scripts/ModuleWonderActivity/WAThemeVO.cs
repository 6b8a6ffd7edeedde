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
	public int progress = 1;
	public int total = 1;

	public static WAThemeVO ConvertPActTypeItem(PActTypeItem item) {

		WAThemeVO vo = new WAThemeVO();
		
		return vo;
	}

}
