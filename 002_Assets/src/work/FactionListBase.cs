/*
 * A Window base class for paged faction lists. OnStart creates one DragList, and reaching its end
 * triggers refreshCallBack. refreshCallBack moves to the next page and calls the virtual reqData
 * until totalPage is passed. setData takes the reply Hashtable, replacing the list on page 1 and
 * appending to it on later pages. reqData does nothing here, so subclasses supply the actual
 * request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	public class FactionListBase : Window
	{
		public DragList dragList;

		public int totalPage;

		/// <summary>
		/// Pages are counted from 1, and page 1 is the one that replaces the list contents in
		/// setData.
		/// </summary>
		public int currentPageIndex = 1;

		public void hide()
		{
			base.gameObject.SetActive(false);
		}

		protected override void OnLaterStart()
		{
			base.OnLaterStart();
			// With the 1000x570 size set in OnStart, this places the window at (-500, 331).
			this.setLocation(-base.w / 2, base.h / 2 + 46, -10f);
		}

		public void callShow()
		{
			this.show();
			base.gameObject.SetActive(true);
		}

		protected override void OnStart()
		{
			this.setSize(1000, 570);
			// The null check keeps a repeated OnStart from building a second list.
			if (this.dragList == null)
			{
				this.dragList = new DragList(base.gameObject, new Vector4(335f, -143f, 750f, 342f), DragList.Horizontal, "dragList");
				this.dragList.setLocation(171, -176, 0);
				this.dragList.setBarLocation(779, -275, 0);
				this.dragList.isNeedToLoadNextData = true;
				this.dragList.autoRefreshNextPageCallBack = new VoidCallback(this.refreshCallBack);
				this.dragList.setAutoRefreshPos(323, -435);
				this.dragList.depth = base.getParentDepth() + 1;
			}
		}

		public void refreshCallBack()
		{
			// The index moves forward before the comparison. Past the last page it stays one above
			// totalPage until setData resets it from the next reply.
			this.currentPageIndex++;
			if (this.currentPageIndex <= this.totalPage)
			{
				this.reqData();
			}
			else
			{
				OperateAlert.getInstance().show(LanUtil.getValue(7));
			}
		}

		public virtual void setData(Hashtable result)
		{
			if (this.dragList != null)
			{
				// Both "pageNow" and "totalPages" must hold boxed ints, or these casts throw.
				this.currentPageIndex = (int)result["pageNow"];
				this.totalPage = (int)result["totalPages"];
				if (this.currentPageIndex == 1)
				{
					this.dragList.setListData(result["list"] as List<object>);
				}
				else
				{
					this.dragList.addNewData(result["list"] as List<object>);
				}
				this.dragList.refresh();
			}
		}

		/// <summary>
		/// Fills the list with 20 local FactionVo entries numbered 1 to 20, without any request.
		/// </summary>
		public void test()
		{
			List<object> list = new List<object>();
			for (int i = 0; i < 20; i++)
			{
				FactionVo factionVo = new FactionVo();
				factionVo.indexShow = i + 1;
				factionVo.index = i + 1;
				factionVo.name = "name";
				factionVo.lvl = 50;
				factionVo.leaderName = "leaderName";
				factionVo.count = 50;
				factionVo.fighting = 230000;
				list.Add(factionVo);
			}
			this.dragList.setListData(list);
		}

		public override void destroy()
		{
			base.destroy();
			// After the window is torn down, the player is turned back on in
			// FactionSiegeActionWindow if an instance exists.
			if (FactionSiegeActionWindow.Instance != null)
			{
				FactionSiegeActionWindow.Instance.SetPlayerActive(true);
			}
		}

		public void dispose()
		{
			this.destroy();
		}

		public virtual void reqData()
		{
		}
	}
}
