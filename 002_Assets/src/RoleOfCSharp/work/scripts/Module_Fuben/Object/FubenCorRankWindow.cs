/*
 * Shows a FubenRankListItem drag list and registers FubenCorRankMediator before sending
 * "sCorRank", so the ranking reply can reach setData. On destroy it removes the mediator and
 * disposes the list before the base teardown.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 聚宝盆 (军团) 副本排行榜弹窗: 打开时要排行 (sCorRank), rCorRank 带来 FubenRankVo 的列表
	/// </summary>
	public class FubenCorRankWindow : Window
	{
		private FubenCorRankMediator mediator;
		private DragList dragList;

		protected override void OnStart()
		{
			setSize(460, 420);
			gameObject.name = "corFubenRank";
			dragList = new DragList(content, new Vector4(230, -190, 400, 360), DragList.Vertical, "dragList");
			dragList.setCell<FubenRankListItem>(30, 380, 1, 1, 190, 0);
			dragList.setLocation(30, -30);
			mediator = new FubenCorRankMediator(this);
			AppFacade.getInstance().RegisterMediator(mediator);
			AppFacade.getInstance().SendNotification("sCorRank");
		}

		public void setData(List<object> list)
		{
			dragList.setListData(list);
		}

		public override void destroy()
		{
			// The mediator is removed first, so a late "rCorRank" can't call setData after
			// dragList has been disposed and nulled.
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
