/*
 * Shows the player's own faction. The left column holds the faction's name, level, member count,
 * leader, contribution and notice, and the right column holds a scrolling member list. OnStart
 * builds every widget and sends the sMyFactionInfo notification. Updatashowdata later fills the
 * labels, the list and the auto-accept box from FactionManager.MFactionInfo and MFactionMember.
 * Button and checkbox clicks become AppFacade notifications instead of being handled locally, and
 * updateCheck shows or hides the auto-accept box based on the member's position.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class FactionmemberlistPanel : BasePanel
{

      private GameObject LeftPanel; //左侧面板

      private GameObject RightPanel; //右侧面板

      private UILabel CreatMes;
      private UILabel FactionNametxt;
      private UILabel FactionLvtxt;
      private UILabel Membercounttxt;
      private UILabel Factionmastertxt;
      private UILabel Factioncontributiontxt;
      private Button ApplylistBtn; //申请按钮
      private CheckBox isAutoagree; //自动同意
      private DragList dragList; //右侧拖拽列表
      private UILabel Notice; //公告
    
    /// <summary>
    /// Created on the first press of the help button and then only shown or hidden.
    /// </summary>
    private UISprite msgBG;   //帮助提示面板

    protected override void OnStart()
        {
            base.OnStart();
            transform.name = "FactionmemberlistPanel";
            OnInitUI();
        }

        private void OnInitUI()
        {



		
            // Both columns are empty containers at the origin; each widget is placed by its own
            // local coordinates under them.
            LeftPanel = UICreate.createGameObject(gameObject,0, 0, 0);
            LeftPanel.name = "LeftPanel";

            RightPanel = UICreate.createGameObject(gameObject, 0, 0, 0);
            RightPanel.name = "RightPanel";


		UISprite boy = UICreate.createUISprite(LeftPanel, "board2", 440f, -232f, null, null);
		boy.SetDimensions(842, 446);
		UISprite baby1 = UICreate.createUISprite(LeftPanel, "board1", 150, -245);
		baby1.SetDimensions(260, 50);
		UISprite baby3 = UICreate.createUISprite(LeftPanel, "board1", 150, -36);
		baby3.SetDimensions(260, 50);
		UICreate.createLabelType(baby3.gameObject, LanUtil.getValue("108308"),
					127026, 0,
					0, 1, 1, 20);
		UICreate.createLabelType(baby1.gameObject, LanUtil.getValue("108109"),
					127026, 0,
					0, 1, 1, 20);
			// Shares onClickHandler with ApplylistBtn. Any sender not named ApplylistBtn takes the
			// handler's notice-editing branch.
			UISprite but = UICreate.createUISprite(LeftPanel, "xianmeng_tu2", 150, -425, onClickHandler);

		UILabel mess = UICreate.createLabel(but.gameObject,LanUtil.getValue(310350),
					-9, 0, 100, 30, 20);
		mess.effectStyle = UILabel.Effect.None;
		mess.fontSize=24;


		UISprite bab = UICreate.createUISprite(RightPanel, "window_jiange", 288, -255);
		bab.SetDimensions(20, 395);
		// A 180-degree turn about Z flips the divider sprite.
		bab.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
		UISprite baby = UICreate.createUISprite(RightPanel, "board1", 570f, -36, null, null);
		baby.SetDimensions(581, 50);


		UILabel rightlabel = UICreate.createLabelType(baby.gameObject, "",
				127026, -240, 0, 1, 1,
				20);
		rightlabel.pivot = UIWidget.Pivot.Left;
		rightlabel.transform.localPosition = new Vector3(-255, 0, 0);
		rightlabel.text = LanUtil.getValue("108110");
		rightlabel.effectStyle = UILabel.Effect.None;

		FactionNametxt = UICreate.createLabelType(LeftPanel, "",
				107022, 26, -78, 1, 1,
				20);
		FactionNametxt.effectStyle = UILabel.Effect.None;
		FactionNametxt.pivot = UIWidget.Pivot.Left;
		FactionNametxt.transform.localPosition = new Vector3(30, -78, 0);
		// Updatashowdata later replaces these texts with the same prefix followed by the live
		// faction value.
		FactionNametxt.text = (LanUtil.getValue("108111")+ "123");

		FactionLvtxt = UICreate.createLabelType(LeftPanel, "",
				107022, 26, -108, 1, 1,
				20);
		FactionLvtxt.effectStyle = UILabel.Effect.None;
		FactionLvtxt.pivot = UIWidget.Pivot.Left;
		FactionLvtxt.transform.localPosition = new Vector3(30, -108, 0);
		FactionLvtxt.text = LanUtil.getValue("108112")+ "123";

		Membercounttxt = UICreate.createLabelType(LeftPanel, "",
				107022, 26, -139, 1, 1,
				20);
		Membercounttxt.effectStyle = UILabel.Effect.None;
		Membercounttxt.pivot =UIWidget.Pivot.Left;
		Membercounttxt.transform.localPosition = new Vector3(30, -139, 0);
		Membercounttxt.text = LanUtil.getValue("108113")+ "123";

		Factionmastertxt = UICreate.createLabelType(LeftPanel, "",
				107022, 26, -170, 1, 1,
				20);
		Factionmastertxt.effectStyle = UILabel.Effect.None;
        Factionmastertxt.pivot = UIWidget.Pivot.Left;
        Factionmastertxt.transform.localPosition = new Vector3(30, -170, 0);
        Factionmastertxt.text = LanUtil.getValue("108114")+ "123";

		Factioncontributiontxt = UICreate.createLabelType(LeftPanel, "",
				101022, 26, -201, 1, 1,
				20);
		Factioncontributiontxt.effectStyle = UILabel.Effect.None;
        Factioncontributiontxt.pivot =UIWidget.Pivot.Left;
        Factioncontributiontxt.transform.localPosition = new Vector3(30, -201, 0);
        Factioncontributiontxt.text = LanUtil.getValue("108115") + "123";
            
        ApplylistBtn = UICreate.createButton(gameObject, "[82460a]" + LanUtil.getValue("108117"), 777, -485,
            154, 56, 28);
            ApplylistBtn.name = "ApplylistBtn";
            ApplylistBtn.setDepth(2);
            ApplylistBtn.setSize(150, 50);
            ApplylistBtn.onClick = onClickHandler;
            ApplylistBtn.effectStyle(UILabel.Effect.None, Color.white);
		
		// The red packet button exists only if the feature is open when the panel is built; later
		// changes are not reflected.
		if(GuildRedPacketManager.GetInstance().m_isopen)
		{
			Button redPacketBtn = UICreate.createButton(gameObject, LanUtil.getValue("272000"), 615, -485, 
                154, 56, 28);
			redPacketBtn.styleName = "ButtonSure";
			redPacketBtn.name = "redPacketBtn";
			redPacketBtn.setSize(150, 50);
			redPacketBtn.onClick = OnClickRedPacket;
			redPacketBtn.effectStyle(UILabel.Effect.None, Color.white);
			
			RedPoint redPoint1 = UICreate.createRedPoint(redPacketBtn.gameObject, "GuildRedPacket",70,22);
			redPoint1.depth = 5;
		}
            
            RedPoint rp44 = UICreate.createRedPoint(ApplylistBtn.gameObject, "FApplylist", 70, 22);
            rp44.depth = 5;
            Notice = UICreate.createLabelType(LeftPanel, "", 101024, 22,
                -280, 240, 100, 20);
		
            Notice.name = "Notice";
            Notice.pivot = UIWidget.Pivot.TopLeft;
            // With a top-left pivot and ResizeHeight, long notices grow downward from (22, -280).
            Notice.overflowMethod = UILabel.Overflow.ResizeHeight;
            Notice.transform.localPosition = new Vector3(22, -280);
            isAutoagree = UICreate.createCheckBox(gameObject, LanUtil.getValue("108116"), 100, -485);
            // Uses += so any handler already attached to the checkbox keeps running.
            isAutoagree.onClick += OnCheckBoxClick;

            // The right column's member list uses FactionMemberCell rows 575 wide and 62 high,
            // with its scroll bar hidden.
            dragList = new DragList(gameObject, new Vector4(0, -165, 575, 384), DragList.Horizontal, "dragList");
            dragList.setCell<FactionMemberCell>(62, 575, 1, 1, 0);
		dragList.setLocation(567,-95);
		dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
		    dragList.setBarVisible(false);
		    dragList.dragable(true);
		
		    // Requires the panel's grandparent to carry a Window component. The list is drawn one
		    // depth step above that window.
		    int parentdepth= gameObject.transform.parent.parent.GetComponent<Window>().getParentDepth()+1;   

		    dragList.depth = parentdepth ;	

		// The labels keep their initial texts until Updatashowdata runs with faction data in
		// FactionManager.
		AppFacade.getInstance().SendNotification("sMyFactionInfo");

        CustomInlayButton msgBtn = UICreate.createCustomInlayButton(LeftPanel, "msgBtn", "yiwen",
				"yiwen", "", 45, -485,null,"MyUISettings",false);
		msgBtn.setDepth(1);
		msgBtn.onPress=ShowAndHideMsg;

        // Runs last so that isAutoagree already exists when its visibility is set.
        updateCheck();
    }
    
	/// <summary>
	/// Pressing creates the tip once, as a child of the pressed button at one depth above Notice.
	/// Later presses only reactivate it, and releasing hides it.
	/// </summary>
	private void ShowAndHideMsg(GameObject go,bool state)
	{
		if(state)
		{
			if(msgBG == null)
			{

				msgBG = UICreate.createUISprite(go, "tips", 90, 100, null, null);
				msgBG.SetDimensions(240, 150);
				msgBG.depth = ((Notice.depth)+1);
				
				UILabel showLab = UICreate.createLabel(msgBG.gameObject,LanUtil.getValue(LanUtil.getValue(310351)),-110,0);
				showLab.depth = msgBG.depth + 1;
				showLab.overflowMethod = UILabel.Overflow.ResizeHeight;
				showLab.spacingY = 5;
				showLab.width = 220;	

			}
			else 
			{
				msgBG.gameObject.SetActive(true);
			}
		}
		else 
		{
			msgBG.gameObject.SetActive(false);
		}
	}
    public void updateCheck()
    {
     // A member with position above 0 has the auto-accept box hidden; position 0 or below shows
     // it. Needs FactionManager._FactionMemberEx.mem to be set.
     if (FactionManager.GetInstance()._FactionMemberEx.mem.position >0 )
         {

             if (isAutoagree != null)
             {

                 isAutoagree.gameObject.SetActive(false);
             }
         }else
         {

                 if (isAutoagree != null)
                 {

                     isAutoagree.gameObject.SetActive(true);
                 }
         }

    }
        private void onClickHandler(GameObject go)
        {
	    if (go.name == "ApplylistBtn"){

            // Requests the application list and clears red-point state 149 for it.
            AppFacade.getInstance().SendNotification("sFactionAudit");

		    RedPointManager.GetInstance().SetState(149 , false);
        }else{
		// A member with position above 1 gets float message 108183 and nothing opens. For example,
		// positions 0 and 1 open SetNoticePanel through menuOpen, while position 2 only sees the
		// message.
		if(FactionManager.GetInstance()._FactionMemberEx.mem.position>1) {
								FloatTextControl.addCenterMulti(LanUtil.getValue(108183));
						} else
						AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SetNoticePanel",
		                        0, 0));	
		}

        }
		
		private void OnClickRedPacket(GameObject go)
		{
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("GuildRedPacketWindow",0,0));
		}

        private void OnCheckBoxClick(GameObject go)
        {
            var check = go.GetComponent<CheckBox>();
            // Selected already holds the state after the click, so checked sends 1 and unchecked
            // sends 0.
            if (check.Selected)
            {
                AppFacade.getInstance().SendNotification("SsetfactionAutoAccept",1);
            }
            else
            {
                AppFacade.getInstance().SendNotification("SsetfactionAutoAccept",0);
            }
           
        }

       public override void dispose()
        {
            base.dispose();
        }

        public void OnDestroy()
        {
            dispose();
        }

        public void Updatashowdata()
        {
	    // Returns early before OnInitUI has built the labels, or when no faction info has arrived
	    // yet.
	    if (FactionNametxt == null||FactionNametxt==null)
                return;

	    if (FactionManager.GetInstance().MFactionInfo == null)
				return;
	    FactionNametxt.text =LanUtil.getValue("108111") + FactionManager.GetInstance().MFactionInfo.introduce.name;
            FactionLvtxt.text = LanUtil.getValue("108112") + FactionManager.GetInstance().MFactionInfo.introduce.level;
            Membercounttxt.text = LanUtil.getValue("108113") + FactionManager.GetInstance().MFactionInfo.introduce.memCount;
            Factionmastertxt.text = LanUtil.getValue("108114") + FactionManager.GetInstance().MFactionInfo.introduce.leaderName;
	    // The contribution line changes only when member data is present; "[007819]" is an NGUI
	    // color prefix for that text.
	    if (FactionManager.GetInstance().MFactionMember != null)
	    {
                Factioncontributiontxt.text = "[007819]" + LanUtil.getValue("108115") + FactionManager.GetInstance().MFactionMember.zhougong;
            }
		
            Notice.text = FactionManager.GetInstance().MFactionInfo.notice;
		List<object> offlinelist=new List<object>();
		List<object> noofflinelist=new List<object>();
		// Online members (offlineTm of 0) come first in server order, followed by offline members
		// sorted by TimeSort. For example, offline times 500 and 900 plus one online member give:
		// online, 900, 500.
		foreach(msg.FactionMember member in FactionManager.GetInstance().MFactionInfo.memList)
		{
			if(member.offlineTm==0)
			{
				noofflinelist.Add(member);
			}
			else
				offlinelist.Add(member);
		}
		offlinelist.Sort(TimeSort);
		noofflinelist.AddRange(offlinelist);
        dragList.setListData(noofflinelist);
		// Reflects the server flag, where 1 means auto-accept is on.
		isAutoagree.Selected=(FactionManager.GetInstance().MFactionInfo.autoAccept==1);
	    
        }
	
	/// <summary>
	/// Sorts by offlineTm in descending order. For a=900 and b=500 it returns -1, so a comes before
	/// b.
	/// </summary>
	private int TimeSort(object a,object b)
	{
		if((a as msg.FactionMember).offlineTm<(b as msg.FactionMember).offlineTm)
		{
			return 1;
		}else if((a as msg.FactionMember).offlineTm==(b as msg.FactionMember).offlineTm)
		{
			return 0;
		}else
		{
			return -1;	
		}
		
	}

}
