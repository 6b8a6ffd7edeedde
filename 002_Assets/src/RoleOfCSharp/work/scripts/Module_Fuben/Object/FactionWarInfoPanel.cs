/*
 * Shows the faction war ranking as a vertical DragList of FactionWarInfoItem rows, kept as a
 * single shared instance that getInstance creates when none exists. init builds the list lazily,
 * so show(true) and setData may come in either order, and show(false) calls dispose instead of
 * deactivating the panel.
 */
namespace AssemblyCSharp
{
	using System.Collections.Generic;
	using UnityEngine;

	/// <summary>
	/// 阵营战排行面板: 排名, 名字, 积分, 击杀 (FactionWarInfoItem 一行一个 FubenRankVo)
	/// </summary>
	public class FactionWarInfoPanel : BasePanel
	{
		public static FactionWarInfoPanel thisInstance;

		private DragList dragList;

		public FactionWarInfoPanel()
		{
			thisInstance = this;
		}

		public static FactionWarInfoPanel getInstance()
		{
			if (thisInstance == null)
				thisInstance = UICreate.create<FactionWarInfoPanel>(DataUtils.getMainUIGo, -142, 112);
			return thisInstance;
		}

		private void init()
		{
			if (dragList != null) return;
			dragList = new DragList(gameObject, new Vector4(0, -170, 380, 300), DragList.Vertical, "dragList");
			dragList.setCell<FactionWarInfoItem>(30, 380, 1, FubenRankPanel.fieldNum, 190, 0);
			dragList.setLocation(0, -30);
		}

		public void show(bool isShow)
		{
			if (isShow)
			{
				init();
				gameObject.SetActive(true);
			}
			else
				dispose();
		}

		/// <summary>排行 (FubenRankVo 的列表, kill 为击杀数)</summary>
		public void setData(List<object> list)
		{
			init();
			dragList.setListData(list);
		}

		public override void dispose()
		{
			// Clears the shared reference only when it still points here, so disposing a replaced
			// panel keeps the current one reachable.
			if (thisInstance == this)
				thisInstance = null;
			if (dragList != null)
			{
				dragList.dispose();
				dragList = null;
			}
			base.dispose();
		}
	}
}
