/*
 * Lists level gift packs in a drag list inside a 1000x530 window. OnStart registers a
 * GradeRewarMediator and builds the list. If WelfareManager has no _GiftPackLevelInfo yet, it
 * sends "sgetGiftPackInfo", and the mediator calls Initdata when "RgetGiftPackInfo" arrives.
 * Initdata puts every pack whose state is not 2 first and those with state 2 last, each group in
 * ascending index.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class GradeRewarWindow:Window
{	
	private DragList dragList;
	private GraderewardCell GraderewardCell;
	public static GradeRewarWindow instance;
	public bool isfrist = false;
	
	private GradeRewarMediator mediator;
	private LuaButtonList buttonList;

	protected override void OnStart ()
	{	
		instance = this;
		this.isfrist = true;
		this.setSize (1000, 530);
		this.mediator = new GradeRewarMediator(this);
		
		AppFacade.getInstance().RegisterMediator(mediator);
		this.transform.name = "GradeRewarWindow";
		this.OnInitUI ();
	}
	
	private void OnInitUI ()
	{	
		GameObject tmpbuttonList = new GameObject ("ButtonList");
		buttonList = tmpbuttonList.AddComponent<LuaButtonList> ();
		tmpbuttonList.layer = this.content.layer;
		tmpbuttonList.transform.parent = this.content.transform;
		buttonList.setType (26, "GradeRewarWindow", "ButtonSwitch");
		UISprite glide = UICreate.createUISprite(this.gameObject,"board2",501,-300,null);
		glide.SetDimensions(970,440);

		this.dragList = new DragList(this.gameObject,new Vector4(-2,-164,970,430),DragList.Horizontal,"dragList");
		this.dragList.setCell<GraderewardCell>(110,945,1,8,0f,0);
		this.dragList.setLocation(501,-147,0);
		this.dragList.setBarVisible(false);
		this.dragList.depth = this.getParentDepth()+1;
		
		// The list is either filled at once or after the reply. Initdata also guards against null
		// itself because the mediator can call it too.
		if(WelfareManager.GetInstance()._GiftPackLevelInfo == null)
		{
			AppFacade.getInstance().SendNotification("sgetGiftPackInfo");
		}
		else
		{
			this.Initdata();
		}
	}
	protected override void OnLaterStart()
	{
		base.OnLaterStart ();
		abv.gameObject.SetActive (true);
		this.ChangeSprTitleTxt (LanUtil.getValue (LanUtil.getValue (310844)));
		
	}
	public void Initdata()
	{	
		
		if(WelfareManager.GetInstance()._GiftPackLevelInfo == null)
		{
			return;
		}
		
		List<object> myGiftPacks = new List<object>();
		List<object> finishgiftPacks = new List<object>();
		// Example: packs (index 3, state 0), (index 1, state 2), (index 2, state 1) end up ordered
		// 2, 3, then 1.
		foreach(msg.GiftPackState faction in WelfareManager.GetInstance()._GiftPackLevelInfo.array )
		{	
			if(faction.state!=2)
			{
				myGiftPacks.Add(faction);
			}
			else
			{
				finishgiftPacks.Add(faction);
			}
			
		}
		
		// List.Sort is not stable, so packs with equal index may swap places.
		finishgiftPacks.Sort(idSort);
		
		myGiftPacks.Sort(idSort);
		myGiftPacks.AddRange(finishgiftPacks);
		
		if(dragList != null)
		{
			dragList.setListData(myGiftPacks);
		}
		
	}
	
	/// <summary>
	/// Orders by index ascending. Both arguments must be msg.GiftPackState, or the cast yields null
	/// and this throws.
	/// </summary>
	private int idSort(object a,object b)
	{
		if((a as msg.GiftPackState).index > (b as msg.GiftPackState).index)
		{
			return 1;
		}
		else if((a as msg.GiftPackState).index == (b as msg.GiftPackState).index )
		{
			return 0;
		}
		else
		{
			return -1;
		}
	}
	public override void destroy()
	{	
		// Removes the mediator registered in OnStart so it stops calling Initdata on this window.
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy ();
	}
	
}
