/*
 * Faction protect window: OnStart registers a FactionProtectMediaor for this view and starts the
 * initUI coroutine. That coroutine builds the map, the description scroller, three difficulty
 * buttons and the open and enter buttons, then sends sFactionProtectWinInfo. The open and enter
 * buttons start disabled. rInfo takes a table with state and mode entries, enables the buttons
 * according to state and selects the matching difficulty. diffLevel (1 to 3) holds the chosen
 * difficulty and is sent as mode 0 to 2 when the event is opened. destroy disposes the inlay
 * buttons, unloads the faction atlas and removes the mediator by name before the base teardown.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class FactionProtectWindow : Window {
	private AppFacade appFacade;
	private SimpleBg mapImage;
	private UILabel descLabel;
	private CustomInlayButton normalBtn;
	private CustomInlayButton diffBtn;
	private CustomInlayButton hellBtn;
	private Button openBtn;
	private Button enterBtn;
	private UILabel stateLabel;
	private ScrollContainer scontainer;
	private UISprite itemImage1;
	private UISprite itemImage2;
	private UISprite itemImage3;
	private UISprite itemImage4;
	private UISprite bg1;
	private UISprite bg2;
	private CustomInlayButton tipsIcon;
	/// <summary>
	/// Selected difficulty: 1 normal, 2 hard, 3 hell. onBtnClick turns it into the 0-based mode
	/// sent with sOpenFactionProtect.
	/// </summary>
	private int diffLevel = 1;
	protected override void OnStart() {
		updateReaderQ(3450);
		this.gameObject.name = "factionProtect";
		setSize(1000,570);
		appFacade = AppFacade.getInstance();
		AppFacade.getInstance().RegisterMediator(new FactionProtectMediaor(this));
		StartCoroutine(initUI());
	}
	private IEnumerator initUI()
	{
		mapImage=UICreate.createSimpleBg(content,UrlManager.GetImagesPath("faction/factionProtectBg.png"),268,-184,450,270,0);
		mapImage.depth = 1;
		scontainer=UICreate.createScrollContainer(content);
		scontainer.dragable=true;
		scontainer.setLocation(551f,-52f,0f);
		scontainer.setSize(387,270);
		// addDetail fills the scroll content with the description label once the container calls
		// onComplete.
		scontainer.onComplete=addDetail;
		scontainer.setDepth(getParentDepth() + 1);
		itemImage2=UICreate.createUISprite(content,"defaultBaseboard3",737f,-186);
		itemImage2.name="itemImage2";
		itemImage2.SetDimensions(450,285);
		itemImage2.depth=1;
		itemImage3=UICreate.createUISprite(content,"defaultBaseboard2",497f,-275f);
		itemImage3.name="itemImage3";
		itemImage3.SetDimensions(940,476);
		itemImage3.depth = 0;
		itemImage4=UICreate.createUISprite(content,"defaultBaseboard6",737f,-419);
		itemImage4.name="itemImage4";
		itemImage4.SetDimensions(448,162);
		itemImage4.depth=1;

		bg1=UICreate.createUISprite(gameObject,"scroll",519f,-237);
		bg1.SetDimensions(38,294);
		bg1.depth=3;
		bg1.type=UISprite.Type.Tiled;
		bg2=UICreate.createUISprite(gameObject,"titleBg4",259,-403);
		bg2.depth=1;
		bg2.type=UISprite.Type.Tiled;
		bg2.SetDimensions(298,35);
		tipsIcon=UICreate.createCustomInlayButton(content,"factionProtectTipBg","factionProtectTipBg","click_Mask","",263,-469+6,onClickIntroduceHandler,"faction");
		tipsIcon.setDepth(1);

		stateLabel = UICreate.createLabel(content,"label",0,0,100,30,20);
		stateLabel.depth=1;
		stateLabel.name="stateLabel";
		stateLabel.text="";
		stateLabel.alignment=NGUIText.Alignment.Center;
		stateLabel.pivot=UIWidget.Pivot.Center;
		stateLabel.transform.localPosition=new Vector3(263f,-355f,0f);
		stateLabel.depth = 3;
		stateLabel.fontSize = 24;
		normalBtn=UICreate.createCustomInlayButton(content,"normalBtn","btnnormal","btnnormalselect","",568,-417,onChooseClick,"faction");
		normalBtn.initState="click";
		normalBtn.setDepth(2);
		normalBtn.setSize(102,102);
		diffBtn=UICreate.createCustomInlayButton(content,"diffBtn","btnhard","btnhardselect","",676,-417,onChooseClick,"faction");
		diffBtn.setDepth(2);
		diffBtn.setSize(92,92);
		hellBtn=UICreate.createCustomInlayButton(content,"hellBtn","btnveryhard","btnveryhardselect","",780,-417,onChooseClick,"faction");
		hellBtn.setDepth(2);
		hellBtn.setSize(92,92);
		// Both action buttons start disabled, and only rInfo enables them.
		if(openBtn==null)
		{
			openBtn=UICreate.createButton(content,"button",0,0);
			openBtn.setText(LanUtil.getValue("104812"));
			openBtn.name="openBtn";
			openBtn.setSize(110,50);
			openBtn.setLocation(889,-384,-10);
			openBtn.onClick=onBtnClick;
			openBtn.setDepth(2);
			openBtn.effectStyle(UILabel.Effect.Outline,new Color(245/255f,134/255f,0));
			openBtn.enable=false;
		}
		if(enterBtn==null)
		{
			enterBtn=UICreate.createButton(content,"button",0,0);
			enterBtn.setText(LanUtil.getValue("104813"));
			enterBtn.name="enterBtn";
			enterBtn.setSize(110,50);
			enterBtn.setLocation(889,-449,-10);
			enterBtn.onClick=onBtnClick;
			enterBtn.setDepth(2);
			enterBtn.effectStyle(UILabel.Effect.Outline,new Color(245/255f,134/255f,0));
			enterBtn.enable=false;
		}
		// Normal difficulty is the default selection, matching diffLevel below, until rInfo
		// applies a reported mode.
		normalBtn.showClickState();
		diffBtn.showNormalState();
		hellBtn.showNormalState();
		diffLevel =1;
		// Sent only after every widget exists; rInfo dereferences stateLabel and all five buttons
		// without null checks.
		AppFacade.getInstance().SendNotification("sFactionProtectWinInfo");
		yield return null;
	}
	/// <summary>
	/// The description text comes from the faction config key factionProtectTips. ResizeHeight with
	/// a fixed 387 line width lets the label grow downward, so the 270-high container can scroll
	/// it.
	/// </summary>
	private void addDetail(GameObject gameobject)
	{
		descLabel=UICreate.createLabel (scontainer.content.gameObject, "label", 0, 0, 100, 30, 20);
		descLabel.depth=1;
		descLabel.name="descLabel";
		descLabel.text=FactionUtil.config["factionProtectTips"].ToString();
		descLabel.pivot=UIWidget.Pivot.TopLeft;
		descLabel.lineWidth=387;
		descLabel.overflowMethod=UILabel.Overflow.ResizeHeight;
		descLabel.transform.localPosition=new Vector3(0f,0f,0f);
		descLabel.SetDimensions(387,306);
		descLabel.spacingY=8;
	}
	/// <summary>
	/// Highlights the clicked difficulty, enlarges it to 102 and shrinks the other two to 92, then
	/// sets diffLevel. A GameObject matching none of the three changes nothing.
	/// </summary>
	private void onChooseClick(GameObject go)
	{
		if(go==normalBtn.gameObject)
		{
			normalBtn.showClickState();
			diffBtn.showNormalState();
			hellBtn.showNormalState();
			normalBtn.setSize(102,102);
			diffBtn.setSize(92,92);
			hellBtn.setSize(92,92);
			diffLevel =1;
		}
		if(go==diffBtn.gameObject)
		{
			normalBtn.showNormalState();
			diffBtn.showClickState();
			hellBtn.showNormalState();
			diffLevel =2;
			normalBtn.setSize(92,92);
			diffBtn.setSize(102,102);
			hellBtn.setSize(92,92);
		}
		if(go==hellBtn.gameObject)
		{
			normalBtn.showNormalState();
			diffBtn.showNormalState();
			hellBtn.showClickState();
			diffLevel =3;
			normalBtn.setSize(92,92);
			diffBtn.setSize(92,92);
			hellBtn.setSize(102,102);
		}
	}
	/// <summary>
	/// Both action buttons share this handler; any GameObject other than openBtn takes the enter
	/// branch.
	/// </summary>
	private void onBtnClick(GameObject go)
	{
		if(go==openBtn.gameObject)
		{
			int mode=0;
			// Example: diffLevel 2 gives mode 1, and any value other than 1 or 2 falls through to
			// mode 2.
			if(diffLevel==1)
			{
				mode=0;
			}else if(diffLevel==2)
			{
				mode=1;
			}else{
				mode=2;
			}
			AppFacade.getInstance().SendNotification("sOpenFactionProtect",mode);
			diffBtn.enabled=false;
			normalBtn.enabled=false;
			hellBtn.enabled=false;
		}else{
			// Entering sends sEnterFactionProtect, then opens the faction menu and after it the
			// factionProtect module through menuOpen.
			AppFacade.getInstance().SendNotification ("sEnterFactionProtect");
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("faction",-1,2));
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("factionProtect",-1,2));
		}
	}
	private void onClickIntroduceHandler(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("factionProtectRank",0,1));
	}
	/// <summary>
	/// Both state and mode must be boxed ints, or the unboxing casts throw. State 0 enables openBtn
	/// only for a faction leader, state 1 enables only enterBtn, and any other state disables both.
	/// </summary>
	public void rInfo(Hashtable data)
	{
		if((int)data["state"]==0)
		{
			stateLabel.text=LanUtil.getValue("104814");
			openBtn.enable=FactionUtil.isLeader();
			enterBtn.enable=false;
		}else if((int)data["state"]==1)
		{
			stateLabel.text=LanUtil.getValue("104815");
			openBtn.enable=false;
			enterBtn.enable=true;
		}else{
			stateLabel.text=LanUtil.getValue("104816");
			openBtn.enable=false;
			enterBtn.enable=false;
		}
		// Mode 0 selects normal, 1 hard, and any other value hell. Reusing onChooseClick keeps the
		// button sizes and diffLevel consistent.
		if((int)data["mode"]==0)
		{
			onChooseClick(normalBtn.gameObject);
		}else if((int)data["mode"]==1)
		{
			onChooseClick(diffBtn.gameObject);
		}else{
			onChooseClick(hellBtn.gameObject);
		}
	}
	public override void destroy ()
	{
		if(tipsIcon!=null)
		{
			tipsIcon.dispose();
			tipsIcon=null;
		}
		if(normalBtn!=null)
		{
			normalBtn.dispose();
			normalBtn=null;
		}
		if(diffBtn!=null)
		{
			diffBtn.dispose();
			diffBtn=null;
		}
		if(hellBtn!=null)
		{
			hellBtn.dispose();
			hellBtn=null;
		}
		// Unloads the faction UI atlas and unregisters the mediator before base.destroy tears down
		// the window.
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("faction","uiatlas"));
		AppFacade.getInstance().RemoveMediator("FactionProtectMediaor");
		base.destroy ();
	}
}
