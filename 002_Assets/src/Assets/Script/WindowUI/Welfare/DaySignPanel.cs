/*
 * Builds the daily sign-in page as a panel inside WelfareWindow. The page has a backdrop, a
 * scrolling grid of day cells, a sideways strip of cumulative-reward cells and a status label.
 * OnStart names the object and runs OnInitUI, which creates the widgets and then calls Initdata.
 * Initdata reads WelfareManager's signInInfo, or asks for it with "sGetWelfare" while it is still
 * null. Once the day grid is built, OnComplete scrolls it so the row holding the next day is in
 * view. Depths come from WelfareWindow.instance, so that window must exist before this panel
 * starts.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class DaySignPanel : BasePanel
	{	
		private DragList DaydragList;

		private DragList TotaldragList;

		private UILabel stateLabel;

		private UISprite OnSignPanel;
		private GameObject m_draglist;
		private UIPanel m_dragPanel;

		protected override void OnStart ()
		{	
			base.OnStart ();
			this.transform.name = "DaySignPanel";
			this.OnInitUI ();
		}

		private void OnInitUI ()
		{	
			UISprite rightbg = UICreate.createUISprite(this.gameObject,"board2",348,-240,null);
			rightbg.SetDimensions(660,440);
		
			UISprite frame = UICreate.createUISprite(this.gameObject,"board2",834,-240,null);
			frame.SetDimensions(295,440);

			UISprite frame1 = UICreate.createUISprite(this.gameObject,"board1",835,-42,null);
			frame1.SetDimensions(300,45);
			frame1.depth = this.depth+1;
			UICreate.createLabelType(frame1.gameObject,LanUtil.getValue(267001),106022,0,0,FontStyle.Bold,1,20);

			// This clip region and position are the ones OnComplete restores for the first ten
			// days, so the grid starts at its top row.
			this.m_draglist = UICreate.initDragPanel(this.gameObject.transform,"",new Vector4(263,-134,655,430),WelfareWindow.instance.getParentDepth()+1,true);
			this.m_draglist.transform.localPosition = new Vector3(84f,-108);
			this.m_dragPanel = this.m_draglist.GetComponent<UIPanel> ();
			this.m_dragPanel.gameObject.AddComponent<ParticleSystemClipper> ();

			// The cumulative-reward strip is filled later by Initdata from the config path
			// signIn.totalsignInDay, one cell per entry.
			this.TotaldragList = new DragList(this.gameObject,new Vector4(0,-146,284,390),DragList.Horizontal,"dragList");
			this.TotaldragList.setCell<TotalSignCell>(106,275,1,1,0f,0);
			this.TotaldragList.setLocation(835,-120,0);
			TotaldragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
			TotaldragList.setBarVisible(false);
			TotaldragList.dragable(true);
			 
			TotaldragList.depth = WelfareWindow.instance.getParentDepth()+1;

			stateLabel = UICreate.createLabelType(this.gameObject,"", 101020,870,-495,FontStyle.Bold,1,20);

			// Initdata runs last because it fills the grid, the strip and the label created above.
			this.Initdata();

		}

		public void Initdata()
		{	
			// With no sign-in data yet, only the request is sent and nothing is built. Nothing in
			// this class calls Initdata again, so whoever receives the data must call it.
			if(WelfareManager.GetInstance ().signInInfo == null) 
			{	
				AppFacade.getInstance().SendNotification("sGetWelfare");
			} 
			else 
			{	
				List<object> list = new List<object>();

				foreach(msg.SignInDay day in WelfareManager.GetInstance ().signInInfo.array)
				{	
					list.Add(day);
				}

				// OnComplete is passed as the callback for when the day cells exist, because it
				// positions the grid by the current day.
				DragNewSet.CreateDragList<DaySingCell>(m_draglist,5,168,132,"",list,this.OnComplete);

				List<object> data = JsonUtil.getMiniObject(WelfareManager.GetInstance().GetWelfareManagerconfig (),"signIn.totalsignInDay") as List<object>;
				this.TotaldragList.setListData(data);
				int un00;
				// un00 is one lower when sDay is below curDay. Example: tDay 30 and sDay 5 give 24
				// when curDay is 6, and 25 when curDay is 5.
				if(WelfareManager.GetInstance ().signInInfo.sDay < WelfareManager.GetInstance ().signInInfo.curDay)
				{
					un00 = (WelfareManager.GetInstance ().signInInfo.tDay-WelfareManager.GetInstance ().signInInfo.sDay-1);
				}
				else
				{
					un00 = (WelfareManager.GetInstance ().signInInfo.tDay-WelfareManager.GetInstance ().signInInfo.sDay);
				}
				// The day number counts 30 days per index. Example: index 2 and sDay 5 give
				// (2-1)*30+5 = 35.
				this.stateLabel.text = LanUtil.getValue(267002) + ((WelfareManager.GetInstance ().signInInfo.index-1)*30+WelfareManager.GetInstance ().signInInfo.sDay)  +LanUtil.getValue(267003)+ un00 +LanUtil.getValue(267004);

			}

		}
	
		public override void dispose()
		{	
			base.dispose();
		}

		private void OnComplete(GameObject go)
		{	
			// tn00 = sDay+1 selects one of three bands of ten, using float division. sDay 9 gives
			// 10 and the top band. sDay 15 gives 1.6 and the middle band. sDay 20 gives 2.1 and
			// the bottom band.
			float tn00 = (WelfareManager.GetInstance ().signInInfo.sDay+1);
			if(tn00 <= 10)
			{
				this.m_dragPanel.baseClipRegion = new Vector4(263,-134,655,430);
				this.m_draglist.transform.localPosition = new Vector3(84f,-108,0);
			}
			else
			{
				float zhuanhuan = tn00/10;
				if(zhuanhuan <= 2)
				{
					// Each lower band lowers the clip region's y by the same amount it raises the
					// list's y (334 here, 578 below). The visible window stays put while a lower
					// row scrolls into it.
					this.m_dragPanel.baseClipRegion = new Vector4(263,-468,655,430);
					this.m_draglist.transform.localPosition = new Vector3(84f,226,0);
				}
				else
				{
					this.m_dragPanel.baseClipRegion = new Vector4(263,-712,655,430);
					this.m_draglist.transform.localPosition = new Vector3(84f,470,0f);
				}
			}
		}

		private void onOnSignPanel(GameObject go)
		{	

			this.OnSignPanel.gameObject.SetActive(false);
			if(WelfareManager.GetInstance()._DaySingCell != null)
			{
				WelfareManager.GetInstance()._DaySingCell.onAllClick(WelfareManager.GetInstance()._DaySingCell.gameObject);
				WelfareManager.GetInstance()._DaySingCell = null;
			}

		}

		/// <summary>
		/// Unity calls OnDestroy when the object is destroyed, and this routes it to dispose.
		/// </summary>
		public  void OnDestroy()
		{
			dispose ();
		}

	}
}
