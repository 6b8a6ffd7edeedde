/*
 * Builds the ranking window's drag list, registers its mediator and then asks for the first page.
 * The ranking rows arrive later through the mediator's setData call. destroy undoes both, so later
 * replies don't reach a torn-down window.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 阵营战 (帮派战) 排行窗口: 打开时要第一页排行 (sGetFactionWarRank), setFactionWarRankingData 带来
	/// FubenRankVo 的列表, 一行一个 FactionWarInfoItem
	/// </summary>
	public class FactionWarWindow : Window
	{
		private FactionWarMediator mediator;
		private DragList dragList;

		protected override void OnStart()
		{
			setSize(460, 420);
			gameObject.name = "factionWarWindow";
			dragList = new DragList(content, new Vector4(230, -190, 400, 360), DragList.Vertical, "dragList");
			dragList.setCell<FactionWarInfoItem>(30, 380, 1, FubenRankPanel.fieldNum, 190, 0);
			dragList.setLocation(30, -30);
			mediator = new FactionWarMediator(this);
			AppFacade.getInstance().RegisterMediator(mediator);
			// This request is sent after the mediator is registered, so the reply's notification
			// finds a listener.
			AppFacade.getInstance().SendNotification("sGetFactionWarRank", 1);
		}

		public void setData(List<object> list)
		{
			dragList.setListData(list);
		}

		public override void destroy()
		{
			AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
			if (dragList != null)
			{
				dragList.dispose();
				dragList = null;
			}
			base.destroy();
		}
	}
}
