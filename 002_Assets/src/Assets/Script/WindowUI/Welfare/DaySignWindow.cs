/*
 * Shows the daily sign-in page as a standalone 1000x530 window with its own DaySignMediator.
 * OnStart creates and registers the mediator, stores the window in the static instance and builds
 * the widgets in OnInitUI, which ends by calling Initdata. Initdata fills the day grid and the
 * reward strip from WelfareManager.signInInfo, or sends "sGetWelfare" while that is null. After
 * the grid is built, OnComplete scrolls it to the next day's row. DaySingCell reads
 * DaySignWindow.instance for its re-sign dialog, and destroy clears that field and removes the
 * mediator.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;



public class DaySignWindow:Window
{	
	private DragList DaydragList;
	
	private DragList TotaldragList;
	
	private UILabel stateLabel;
	
	private UISprite OnSignPanel;
	private GameObject m_draglist;
	private UIPanel m_dragPanel;
	
	/// <summary>
	/// Set in OnStart and cleared in destroy. DaySingCell reads it when a re-sign day is clicked,
	/// so it is null whenever no window is open.
	/// </summary>
	public static DaySignWindow instance;
	private LuaButtonList buttonList;
	public DaySignMediator mediator;
	
	protected override void OnStart ()
	{

		base.OnStart ();
		
		// The mediator is registered before OnInitUI, so it is already in place when Initdata may
		// send its request.
		mediator = new DaySignMediator(this);
		
		AppFacade.getInstance().RegisterMediator(mediator);
		this.transform.name = "DaySignWindow";
		setSize (1000, 530);
		instance = this;
		this.OnInitUI ();
		
	}
	
	
	private void OnInitUI ()
	{	
		GameObject tmpbuttonList = new GameObject ("ButtonList");
		buttonList = tmpbuttonList.AddComponent<LuaButtonList> ();
		tmpbuttonList.layer = this.content.layer;
		tmpbuttonList.transform.parent = this.content.transform;
		buttonList.setType (26, "DaySignWindow", "ButtonSwitch");
		UISprite rightbg = UICreate.createUISprite(this.gameObject,"board2",500,-302,null);
		rightbg.SetDimensions(970,440);
		UISprite middleline = UICreate.createUISprite (this.gameObject, "window_jiange", 666, -302, null);
		middleline.SetDimensions (40, 440);
		
		UISprite frame = UICreate.createUISprite(this.gameObject,"board1",835,-106,null);
		frame.SetDimensions(300,45);
		frame.depth = 1;
		UICreate.createLabelType(frame.gameObject,LanUtil.getValue(267001),127022,0,0,FontStyle.Bold,1,20);
		
		// This clip region matches the first-band values that OnComplete sets for the first ten
		// days.
		this.m_draglist = UICreate.initDragPanel(this.gameObject.transform,"",new Vector4(263,-134,655,430),getParentDepth()+1,true);
		this.m_draglist.transform.localPosition = new Vector3(84f,-172);
		this.m_dragPanel = this.m_draglist.GetComponent<UIPanel> ();
		this.m_dragPanel.gameObject.AddComponent<ParticleSystemClipper> ();
		
		this.TotaldragList = new DragList(this.gameObject,new Vector4(0,-146,284,390),DragList.Horizontal,"dragList");
		this.TotaldragList.setCell<TotalSignCell>(106,275,1,1,0f,0);
		this.TotaldragList.setLocation(835,-182,0);
		TotaldragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
		TotaldragList.setBarVisible(false);
		TotaldragList.dragable(true);
		
		TotaldragList.depth = getParentDepth()+1;
		
		stateLabel = UICreate.createLabelType(this.gameObject,"", 101022,158,-558,FontStyle.Bold,1,20);

		// Initdata runs last because it fills the lists and label created above.
		this.Initdata();
		
	}
	
	
	
	
	private void checkOtherWinNewBie()
	{
	}
	protected override void OnLaterStart()
	{
		base.OnLaterStart ();
		abv.gameObject.SetActive (true);
		this.ChangeSprTitleTxt (LanUtil.getValue (LanUtil.getValue (310844)));

	}
	public void Initdata()
	{
		
		// Without data only the request goes out. Initdata must be called again once signInInfo is
		// set.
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
			
			// OnComplete runs after the day cells are created, and scrolls the grid by the current
			// day.
			DragNewSet.CreateDragList<DaySingCell>(m_draglist,5,168,132,"",list,this.OnComplete);
			
			List<object> data = JsonUtil.getMiniObject(WelfareManager.GetInstance().GetWelfareManagerconfig (),"signIn.totalsignInDay") as List<object>;
			this.TotaldragList.setListData(data);
			int un00;
			// Example: tDay 30 and sDay 5 give un00 = 24 when curDay is 6, and 25 when curDay is
			// 5.
			if(WelfareManager.GetInstance ().signInInfo.sDay < WelfareManager.GetInstance ().signInInfo.curDay)
			{
				un00 = (WelfareManager.GetInstance ().signInInfo.tDay-WelfareManager.GetInstance ().signInInfo.sDay-1);
			}
			else
			{
				un00 = (WelfareManager.GetInstance ().signInInfo.tDay-WelfareManager.GetInstance ().signInInfo.sDay);
			}
			// The shown day is (index-1)*30+sDay. Example: index 2 and sDay 5 give 35.
			this.stateLabel.text = LanUtil.getValue(267002) + ((WelfareManager.GetInstance ().signInInfo.index-1)*30+WelfareManager.GetInstance ().signInInfo.sDay)  +LanUtil.getValue(267003)+ un00 +LanUtil.getValue(267004);
			
		}
		
	}
	
	
	private void OnComplete(GameObject go)
	{	
		float tn00 = (WelfareManager.GetInstance ().signInInfo.sDay+1);
		// clipOffset is reset first, so an offset left from earlier dragging does not add to the
		// new clip region.
		m_dragPanel.clipOffset = new Vector2(0f,0f);
		// Band by tn00 = sDay+1 with float division. Example: sDay 9 gives the top band, sDay 15
		// gives 1.6 and the middle band, and sDay 20 gives 2.1 and the bottom band.
		if(tn00 <= 10)
		{
			this.m_dragPanel.baseClipRegion = new Vector4(263,-134,655,430);
			this.m_draglist.transform.localPosition = new Vector3(84f,-172,0);
		}
		else
		{
			float zhuanhuan = tn00/10;
			if(zhuanhuan <= 2)
			{
				this.m_dragPanel.baseClipRegion = new Vector4(263,-468,655,430);
				this.m_draglist.transform.localPosition = new Vector3(84f,159,0);
			}
			else
			{
				this.m_dragPanel.baseClipRegion = new Vector4(263,-712,655,430);
				this.m_draglist.transform.localPosition = new Vector3(84f,396,0f);
			}
		}
	}
	
	
	/// <summary>
	/// The static reference is cleared, and the mediator is removed by name so it stops receiving
	/// notifications before base teardown.
	/// </summary>
	public override void destroy()
	{	
		instance = null;
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy ();
	}

}
