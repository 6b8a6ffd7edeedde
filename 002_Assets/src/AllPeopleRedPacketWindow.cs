/*
 * Shows the all-people red packet activity panel and keeps it in step with the shared
 * RedPacketManager singleton. OnStart registers a mediator and builds the widgets with placeholder
 * text, then sends the info request notification. OnLaterStart and the public update methods later
 * copy the manager's fields into those widgets. Clicking the box either opens the charge window or
 * sends the open request, based on the same totals that decide whether the box effect is shown.
 * The role model is built lazily inside a camera model container, and destroy tears down the list,
 * the model and the mediator.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using msg;
using AssemblyCSharp;
public class AllPeopleRedPacketWindow : ActvityBaseWindow
{

 
    /// <summary>
    /// Shared state that the display methods read from; because it is a singleton, its values
    /// outlive this window.
    /// </summary>
    private RedPacketManager redPacketData = RedPacketManager.getInstance();

    /// <summary>
    /// Registered in OnStart and removed by name in destroy, so destroy depends on OnStart having
    /// set this field.
    /// </summary>
    private AllPeopleRedPacketMediator mediator;
    private GameObject bgCurrent;
    private UILabel totalGold;
    private UILabel remainTimes;
    private UILabel curMaxEarn;
    private UILabel nextMaxEarn;
    private UILabel zwjlTips;

    private UILabel lblRoleName;
	private UILabel lblRoleLv;
	private UILabel openRankTxt;

	private DragList NamedragList;
    private RotationPlayer role;
    private UIAtlasSimpleBg lylb_zhenfatu;
    private UISprite openRank;
	private Image no_sh;
    private UIEffect Effect2;
    private UISprite money;
    private UISprite money1;
    private UISprite money2;
    private UIEffect Effect1;
    private CameraModelContainer modelContainer;
    protected override void OnStart()
    {
        this.mediator = new AllPeopleRedPacketMediator(this);
        AppFacade.getInstance().RegisterMediator(this.mediator);
        this.InitUI();
    }

    private void InitUI()
    {
        // Container for the backgrounds and info labels; some widgets below are parented here
        // while others go straight onto content.
        this.bgCurrent = UICreate.createGameObject(content, 0, 0, 0);
        this.titleRes = LanUtil.getValue(294016);
        UIAtlasImage bg_1 = UICreate.createUIAtlasImage(bgCurrent.gameObject, UrlManager.ModuleAtlasPath("league", "qmhb_bg_right"), 315, 15, 289, 474);
        bg_1.setDepth(1);
        UIAtlasImage bg_2 = UICreate.createUIAtlasImage(bgCurrent.gameObject, UrlManager.ModuleAtlasPath("league", "qmhb_bg_left"), -310, 15, 331, 474);
        bg_2.setDepth(2);
        UIAtlasImage title_2 = UICreate.createUIAtlasImage(bgCurrent.gameObject, UrlManager.ModuleAtlasPath("league", "qmhb_tittle"), 312, 248, 354, 73);
        title_2.setDepth(3);
        UIAtlasImage title_3 = UICreate.createUIAtlasImage(bgCurrent.gameObject, UrlManager.ModuleAtlasPath("league", "qmhb_tittle"), -315, 248, 387, 73);
        title_3.setDepth(3);
        UIAtlasImage bg_ColorLeft = UICreate.createUIAtlasImage(bgCurrent.gameObject, UrlManager.ModuleAtlasPath("league", "qmhb_bg_color"), -312, -27, 420, 532);
        bg_ColorLeft.setDepth(2);
        UIAtlasImage bg_ColorRight = UICreate.createUIAtlasImage(bgCurrent.gameObject, UrlManager.ModuleAtlasPath("league", "qmhb_bg_color"), 315, -14, 366, 532);
        bg_ColorRight.setDepth(2);

        SimpleBg jbmb = UICreate.createSimpleBg(bgCurrent.gameObject, UrlManager.GetImagesPath("bg/bgdb_3.png"), 315, -143, 275, 73, 0f);
        jbmb.depth = 5;
        SimpleBg sxy = UICreate.createSimpleBg(bgCurrent.gameObject, UrlManager.GetImagesPath("bg/bgdb_4.png"), 307, 42, 296, 300, 0f);
        sxy.depth = 5;
        UIAtlasImage box_pos = UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("league", "xmhb_bg3"), 15, 40, 306, 454);
        box_pos.setDepth(2);

        UIScrollView scrollView = UICreate.create<UIScrollView>(this.bgCurrent.gameObject, 0, 0, 0);
        scrollView.panel.baseClipRegion = new Vector4(-318, -47, 252, 420);
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        // Labels start with the placeholder "xxx" and are overwritten by UpdateInfoDate once data
        // is present.
        totalGold = UICreate.createLabel(this.bgCurrent.gameObject, string.Format(LanUtil.getValue(294006), "xxx"), -120, 75, 100, 30, 20);
        totalGold.depth = 2;
        totalGold.fontSize = 24;

        // The currency icon is a child of its label so it moves with it, and its left pivot lets
        // updatepos put the icon's left edge just past the label.
        money = UICreate.createUISprite(totalGold.gameObject,"money_2", 52, 0);
        money.depth = 8;
        money.pivot = UIWidget.Pivot.Left;
        money.SetDimensions(41, 30);
        remainTimes = UICreate.createLabel(this.bgCurrent.gameObject, string.Format(LanUtil.getValue(294007), "xxx"), -120, 45, 100, 30, 20);
        remainTimes.depth = 2;
        remainTimes.fontSize = 24;
        curMaxEarn = UICreate.createLabel(this.bgCurrent.gameObject, string.Format(LanUtil.getValue(294008), "xxx"), -120, 10, 100, 30, 20);
        curMaxEarn.depth = 2;

        money1 = UICreate.createUISprite(curMaxEarn.gameObject,"money_2", 52, 0);
        money1.depth = 8;
        money1. pivot = UIWidget.Pivot.Left;
        money1.SetDimensions(35, 25);
        nextMaxEarn = UICreate.createLabel(this.bgCurrent.gameObject, string.Format(LanUtil.getValue(294009), 9, "xxx"), -120, -25, 100, 30, 20);
        nextMaxEarn.depth = 2;
        money2 = UICreate.createUISprite(nextMaxEarn.gameObject,"money_2", 52, 0);
        money2.depth = 8;
        money2.pivot = UIWidget.Pivot.Left;
        money2.SetDimensions(30, 25);

        UILabel timeTitle = UICreate.createLabel(title_3.gameObject, LanUtil.getValue(310159), -55, 5, 100, 30, 20);
        timeTitle.depth = 6;
        timeTitle.fontSize = 28;
        UILabel lbl = UICreate.createLabel(bgCurrent.gameObject, LanUtil.getValue(294010), -120, -72, 100, 30, 20);
        lbl.depth = 2;
        lbl.overflowMethod = UILabel.Overflow.ResizeHeight;
        lbl.width = 276;
        lbl.spacingY = 2;
        lbl.fontSize = 18;
        UILabel lbl1 = UICreate.createLabel(bgCurrent.gameObject, LanUtil.getValue(294017), -120, -115, 100, 30, 20);
        lbl1.depth = 2;
        lbl1.fontSize = 18;
        lbl1.overflowMethod = UILabel.Overflow.ResizeHeight;
        lbl1.width = 276;
        UILabel labelPaimMessage = UICreate.createLabel(bgCurrent.gameObject, LanUtil.getValue(294003), 0, -220, 100, 30, 20);
        labelPaimMessage.depth = 2;
        labelPaimMessage.pivot = UIWidget.Pivot.Center;
        labelPaimMessage.fontSize = 22;
        labelPaimMessage.transform.localPosition = new Vector3(5f, -154f, 0f);
        // Shown only while the note list is empty; OnLaterStart and UpdateInfoDate both toggle it.
        zwjlTips = UICreate.createLabelType(content, LanUtil.getValue(294014), 101022, -322, -36, 1, 1, 20);
        zwjlTips.depth = 3;
        UIAtlasImage kaiBox = UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("league", "xmhb_kai"), 11, 150, 118, 118);
        kaiBox.setDepth(7);
        // The box acts as the open button; OpenRedPacket decides between charging and opening.
        kaiBox.onClick = OpenRedPacket;
        kaiBox.onPress = PressOpen;
        // Horizontal list of AllPeopleRedPacketCell rows filled by broadContent; its depth is one
        // above getParentDepth() so cells draw over the backgrounds.
        NamedragList = new DragList(content, new Vector4(0f, -132f, 300f, 382f), DragList.Horizontal, "dragList");
        NamedragList.setCell<AllPeopleRedPacketCell>(70, 290, 1, 1, 0f, 0);
        NamedragList.setLocation(-313, 148, 0);
        NamedragList.setBarVisible(false);
        NamedragList.depth = getParentDepth() + 1;
        lblRoleName = UICreate.createLabelType(content, "", 101022, 319, 253, 1, 1, 20);
        lblRoleName.depth = 8;
        lblRoleName.pivot = UIWidget.Pivot.Center;
        lblRoleName.fontSize = 28;
        lblRoleLv = UICreate.createLabelType(content, "", 101022, 346, 144, 1, 1, 20);
        lblRoleLv.depth = 8;
        lblRoleLv.color = Color.yellow;
        lblRoleLv.pivot = UIWidget.Pivot.Left;
        // Fallback image shown instead of the role model when code is not 1; it starts disabled.
        no_sh = UICreate.create<Image>(gameObject, 0, 0, 0);
        no_sh.setDepth(10);
        no_sh.Url = UrlManager.GetImagesPath("activity/qmhb_Npc.png");
        no_sh.setEnable(false, false);
        no_sh.setLocation(308, -37, 0);
        no_sh.setSize(176, 345);
        openRankTxt = UICreate.createLabel(content, "", 312, -190, 100, 30, 20);
        openRankTxt.color = new Color32(60, 100, 110, 255);
        openRankTxt.pivot = UIWidget.Pivot.Center;
        openRankTxt.text = "[u]" + LanUtil.getValue(294015) + "[-]";
        openRankTxt.fontSize = 22;
        openRankTxt.depth = 6;
        // NGUI only delivers clicks to objects with a collider, so the underlined text gets both a
        // listener and a box collider sized to the label for openSh to fire.
        UIEventListener rankListener = openRankTxt.gameObject.AddComponent<UIEventListener>();
        rankListener.onClick = openSh;
        BoxCollider shBox = openRankTxt.gameObject.AddComponent<BoxCollider>();
        shBox.size = new Vector3(openRankTxt.width, openRankTxt.height, 0);

        UISprite helpSprite = UICreate.createUISprite(content,"yiwen", 448, 251, OnTipsClick);
        helpSprite.depth = 3;

        // Sent after all widgets exist, so any reply that updates the window finds them in place.
        AppFacade.getInstance().SendNotification("sGetAllPoppleRedPacketInfo", 0);
        // Effect on the open box; UpdateInfoDate hides it whenever no packet can be opened.
        this.Effect1 = UICreate.createEffect(kaiBox.gameObject, UrlManager.ModelPath("quanminhongbao", "effects/mainUI"),
                    -15, -81, -500, loadfish, true);

       
        // Hosts the role model built in rUpdateInfo; textureDepth is set through the class, so it
        // is shared rather than per container.
        modelContainer = UICreate.create<CameraModelContainer>(this.gameObject, 315, 62, 0);
        modelContainer.SetSize(610, 600);
        modelContainer.SetColliderSize(0, 0, 0);
        CameraModelContainer.textureDepth = 10;
    }

    void PressOpen(GameObject go, bool state)
    {
    }
    private void OnTipsClick(GameObject go)
    {
        SystemMsgData data = new SystemMsgData(LanUtil.getValue(294616), "", "SubWindowActvity", 580, 363, -700);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RedPacketSystemMsgWindow", 0, 0, null, data));
    }

    /// <summary>
    /// Uses the same test as the effect toggle in UpdateInfoDate. With no packets or no remaining
    /// tries the click opens the charge window; e.g. totalCount 3 and remainTimes 0 still opens
    /// charging. Otherwise the box pops from 1.2 scale back to its size over half a second and the
    /// open request is sent.
    /// </summary>
    private void OpenRedPacket(GameObject go)
    {
        if (redPacketData.totalCount == 0 || redPacketData.remainTimes == 0)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow",0,0,null,null));
        }
        else
        {
            iTween.ScaleFrom(go, new Vector3(1.2f, 1.2f, 1.2f), 0.5f);
            AppFacade.getInstance().SendNotification("sOpenAllRedPacket");    
        }        
    }

	private void CloseWindow(GameObject go){
        destroy();
	}

	private void openSh(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ranking", 0, 0, null, 0x4000));
	}

    /// <summary>
    /// Runs after OnStart and fills the widgets from whatever the manager holds at that moment.
    /// Code 1 shows the role's name, level and model and hides the fallback image; any other code
    /// hides the model and shows a fixed caption with the fallback image.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        if (zwjlTips != null)
        {
            if (redPacketData.noteList.Count > 0)
            {
                zwjlTips.gameObject.SetActive(false);
            }
            else
                zwjlTips.gameObject.SetActive(true);
        }

        UpdateInfoDate();
        this.broadContent();
        if (redPacketData.code == 1)
        {
            rUpdateRoleShow(true);
            rUpdateInfo();
            no_sh.gameObject.SetActive(false);
        }
        else
        {
            this.rUpdateRoleShow(false);
            this.lblRoleName.text = LanUtil.getValue(310160);
            this.lblRoleName.fontSize = 28;
            this.no_sh.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Refreshes the text labels from the manager, then re-anchors each currency icon because label
    /// widths change with the numbers shown.
    /// </summary>
    public void UpdateInfoDate()
    {
        totalGold.text = string.Format(LanUtil.getValue(294006), redPacketData.totalCount);
        remainTimes.text = string.Format(LanUtil.getValue(294007), redPacketData.remainTimes);
        curMaxEarn.text = string.Format(LanUtil.getValue(294008), redPacketData._NationRedPacket.curMaxEarn);
        if (zwjlTips != null)
        {
            if (redPacketData.noteList.Count > 0)
            {
                zwjlTips.gameObject.SetActive(false);
            }
            else
            {
                zwjlTips.gameObject.SetActive(true);
            }    
        }		
        // A nextLevel of 0 hides the next-tier line; otherwise only its text is set here.
        if (redPacketData._NationRedPacket.nextLevel == 0)
            nextMaxEarn.gameObject.SetActive(false);
        else
            nextMaxEarn.text = string.Format(LanUtil.getValue(294009), redPacketData._NationRedPacket.nextLevel, redPacketData._NationRedPacket.nextMaxEarn);
        updatepos(money, totalGold);
        updatepos(money1, curMaxEarn);
        updatepos(money2, nextMaxEarn);

        // The box effect shows only when a packet can be opened, matching the check in
        // OpenRedPacket.
        if (redPacketData.totalCount == 0 || redPacketData.remainTimes == 0)
        {
            Effect1.gameObject.SetActive(false);
        }
        else
        {
            Effect1.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Places the icon at the label's width plus 3 in the label's local space; e.g. a label 140
    /// wide puts the icon at x 143.
    /// </summary>
    void updatepos(UISprite moneyIcon, UILabel label)
    {
        moneyIcon.transform.localPosition = new Vector3((label.width + 3), 0, 0);
    }
    /// <summary>
    /// Wraps the trimmed, newest-first notes in a List&lt;object&gt; for the drag list, and skips
    /// the list once destroy has cleared it.
    /// </summary>
    public void broadContent()
    {

        List<object> broadList = new List<object>();
        List<NationRedPacketNote> noterList = this.ReturnListBorad();
        foreach (NationRedPacketNote data in noterList)
        {
            broadList.Add(data);
        }

        if (NamedragList != null) NamedragList.setListData(broadList);
    }

    /// <summary>
    /// Disposes the list and nulls it so later broadContent calls skip it; the mediator is removed
    /// under the name it was registered with.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        if (NamedragList != null)
        {
            NamedragList.dispose();
            NamedragList = null;
        }
        if (role != null)
        {
            role.destroy();
        }
        AppFacade.getInstance().RemoveMediator(this.mediator.MediatorName);
    }


    /// <summary>
    /// Sorts the manager's noteList in place by descending time, so the shared list itself is
    /// reordered, then copies at most its first 50 entries. For example, 60 notes yield the 50
    /// newest and 3 notes yield all 3, newest first. It relies on noteList having been assigned,
    /// because RedPacketManager leaves it null.
    /// </summary>
    public List<NationRedPacketNote> ReturnListBorad()
    {
        List<NationRedPacketNote> datalist = new List<NationRedPacketNote>();
		if (redPacketData.noteList.Count >= 2) { redPacketData.noteList.Sort((NationRedPacketNote dataOne, NationRedPacketNote dataTwo
		) => {
				// Subtracting the first time from the second puts newer notes first; for
				// dataOne.time 100 and dataTwo.time 200 it returns 100, placing dataTwo ahead.
				return (int)dataTwo.time - (int)dataOne.time;
			});
        }
                
        if (redPacketData.noteList.Count > 50)
        {
            for (int i = 0; i < 50; i++)
            {
                datalist.Add(redPacketData.noteList[i]);
            }   
        }
        else
        {
            for (int i = 0; i < redPacketData.noteList.Count; i++)
            {
                datalist.Add(redPacketData.noteList[i]);
            }   
        }
        return datalist;
    }

    /// <summary>
    /// Creates the RotationPlayer only on the first call and reuses it afterwards; each call
    /// rebuilds the model from baseInfo and humanShow and makes it visible.
    /// </summary>
    public void rUpdateInfo()
    {
        lblRoleName.text = string.Format(LanUtil.getValue(294004), redPacketData.baseInfo.name, redPacketData.baseInfo.level.ToString());
        if (role == null)
        {
            role = new RotationPlayer(modelContainer.GetContentGo(), "");
            role.setLocation(1f, -46f, -150f);
            role.setLocalScale(0.8f, 0.8f, 0.8f);
            role.setColliderCenter(0f, -2596f, 0f);
            role.setColliderSize(300f, 350f);
            role.avatar.transform.parent.localEulerAngles = Vector3.zero;

            // The container's content object is moved 2000 units up, and this happens only when
            // the model is first created.
            modelContainer.GetContentGo().transform.localPosition = new Vector3(0f, 2000f, 0f);
        }
        this.role.updateModel(FactionBattleMgr.getInstance().getUsData(redPacketData.baseInfo, redPacketData.humanShow));
        this.role.SetVisible(true);
    }

    public void rUpdateRoleShow(bool visible)
    {
        if (this.role != null)
        {
            this.role.SetVisible(visible);
        }
    }
    /// <summary>
    /// Destroys any previous open effect first, so repeated openings leave only one Effect2 alive.
    /// </summary>
    public void showOpenEff(object count)
    {
        if (this.Effect2 != null)
        {
            UnityEngine.Object.Destroy(Effect2.gameObject);
        }
        this.Effect2 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_kaihongbao", "effects/mainUI"),
                    25, 290, 0, loadfish, true);

    }
    /// <summary>
    /// Load callback shared by both effects; it sets the render queue on the loaded effect's
    /// transform.
    /// </summary>
    void loadfish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }
}


/// <summary>
/// Lazy singleton holding the packet data the window reads. totalCount starts at 1 and remainTimes
/// at 2, so until other values are stored the open box counts as openable.
/// </summary>
public class RedPacketManager
{
    static RedPacketManager instance;
    
    public NationRedPacket _NationRedPacket;
    /** 全民红包数量 **/
    public int totalCount = 1;
    /** 剩余次数 **/
    public int remainTimes = 2;
    /// <summary>
    /// A value of 1 selects the role-model display in OnLaterStart; any other value shows the
    /// fallback image.
    /// </summary>
    public int code;
    public BaseInfo baseInfo;
    public HumanShow humanShow;

    public List<NationRedPacketNote> noteList;

    private RedPacketManager()
    {

    }

    public static RedPacketManager getInstance()
    {
        if (instance == null)
        {
            instance = new RedPacketManager();
        }
        return instance;
    }
}
