/*
 * Shows the legion resource ranking and the player's own row on the main UI. Both setters call
 * init first, which builds the title, the list and the three bottom labels only while dragList is
 * null. destroy disposes the list and clears instance.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 霸业海选赛: 帮派资源排行和自己的排名 (HegemontProxy 收到 80400341 时刷新)
/// </summary>
public class HegemontMyRankPanel : BasePanel
{
	public static HegemontMyRankPanel instance;

	private DragList dragList;
	private UILabel[] bottoms = new UILabel[3];

	public HegemontMyRankPanel()
	{
		instance = this;
	}

	public static HegemontMyRankPanel getInstance()
	{
		if (instance == null)
			instance = UICreate.create<HegemontMyRankPanel>(DataUtils.getMainUIGo, -142, 112);
		return instance;
	}

	private void init()
	{
		// dragList serves as the built flag, so a second setData or setBottomText call skips
		// creation.
		if (dragList != null) return;
		UICreate.createLabel(gameObject, LanUtil.getValue("104837"), 0, 20, 280, 30, 22);
		dragList = new DragList(gameObject, new Vector4(0, -130, 280, 240), DragList.Vertical, "dragList");
		dragList.setCell<FubenRankListItem>(30, 280, 1, 8, 140, 0);
		for (int i = 0; i < 3; i++)
			bottoms[i] = UICreate.createLabel(gameObject, "", -100 + i * 90, -270, 90, 30, 20);
	}

	/// <summary>帮派排行 (FubenRankVo 的列表)</summary>
	public void setData(List<object> list)
	{
		init();
		dragList.setListData(list);
	}

	/// <summary>自己: 序号, 资源, 排名</summary>
	public void setBottomText(string index, string score, string rank)
	{
		init();
		bottoms[0].text = index;
		bottoms[1].text = score;
		bottoms[2].text = rank;
	}

	public void destroy()
	{
		if (dragList != null)
			dragList.dispose();
		dragList = null;
		instance = null;
		dispose();
	}
}
