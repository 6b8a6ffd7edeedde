/*
 * Builds and drives a feedback window with two views that share the right-hand area. In the
 * compose view the player picks a type with one of two buttons, types up to 400 characters and
 * sends. In the read view one selected reply is shown and can be deleted. The panel exchanges data
 * with the rest of the game only through the MailManager singleton and PureMVC notifications. It
 * writes selectType, sendContent or SelectFeed before sending "sendFeed" or "DeleteFeed", while
 * UpdateData, initlistdata and initShowdata redraw from feedCount, _FeedBackReplyList and the
 * selected _opinionCell. OnStart must run before any of these, because InitUI creates every widget
 * they touch.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using rpc;
using UnityEngine;
using msg;


public class opinionPanel : Window
{
	private LuaButtonList m_buttonList;
    private opinionMediator mediator;//调用监听类
	private Transform Parent;
	/// <summary>
	/// Set only by the first panel constructed and cleared again in destroy.
	/// </summary>
	public static opinionPanel instance;
    private int m_chooseType;

    //信件界面控件
    private DragList dragList;
    private UILabel titleLab;
    private UILabel totalNum;

    //私件界面
    private UILabel sender;
    private UILabel sjTitle;
    private UILabel sjContent;
    private UILabel ztTxt;

    private Button sendBtn;
    private Button deleteBtn;

    private UISprite LineButton;
    private UISprite tab_btn;
    private UISprite yjBtn;
    private UISprite bugBtn;

    private GameObject LineList;
    private GameObject RightPanel;
    private GameObject SJPanel;

    private UISprite LineSpr;

    private UIInput uiInput;
    private GameObject BelowParent;
    private GameObject RE_go;
    private UILabel inputLabel;

    /// <summary>
    /// Shared feedback state lives on this MailManager instance; some methods below reach the same
    /// singleton through MailManager.GetInstance() instead of this field.
    /// </summary>
    private MailManager MM = MailManager.GetInstance();
    private UISprite sprMask;

    //私件界面控件
    private UIScrollView myScrollView;
    private BoxCollider widgetCollider;

    private UIPanel btnpanel;
    private GameObject widget;

    private UISprite barForeg;
    private UISprite barBG;

    private UIScrollBar bar;



	public opinionPanel() {
		if (instance == null)
						instance = this;
	}
	protected override void OnStart ()
	{
		base.OnStart();
		// The mediator is registered with AppFacade so panel notifications reach it; destroy
		// removes it again by its MediatorName.
		mediator = new opinionMediator (this);
		AppFacade.getInstance().RegisterMediator(mediator);

	    InitUI();
	}

	public void InitUI()
	{
		setSize(870,525);

        Parent = this.gameObject.transform;
        //设置名字
        this.gameObject.name = "opinionPanel";
        
        //重置下拉框容易
        m_buttonList = UICreate.create<LuaButtonList>(content,-140,30);
        m_buttonList.setType(7,"opinionPanel","ButtonSwitch");


        // Three sibling containers under content: the left list side, then the compose view
        // (RightPanel) and the read view (SJPanel), of which only one is active at a time.
        GameObject leftgo = UICreate.createGameObject(content,0,0);
        leftgo.name = "LeftPanel";
        RightPanel = UICreate.createGameObject(content,0,0);
        RightPanel.name = "RightPanel";
        SJPanel  = UICreate.createGameObject(content, 0, 0);
        SJPanel.name = "SJPanel";

        
        UISprite sprite = UICreate.createUISprite(leftgo,"board2",434,-236);
        sprite.SetDimensions(832,436);
        UISprite sprite1 = UICreate.createUISprite(sprite.gameObject,"window_jiange",-35,0);
        sprite1.depth = sprite.depth+1;
        sprite1.transform.localEulerAngles = new Vector3(0,180,0);
        sprite1.transform.localPosition = new Vector3(-35,0,0);
        sprite1.SetDimensions(40,436);

        UISprite sprite2 = UICreate.createUISprite(sprite.gameObject, "board1", 181.2f, 190);
        sprite2.SetDimensions(470,53);

        // Clicking this tab calls changeSendPanel to return to the compose view; its collider is
        // 344 wide against the sprite's 350.
        tab_btn = UICreate.createUISprite(leftgo, "board3_1", 200, -60);

        BoxCollider sprite4collider = tab_btn.gameObject.AddComponent<BoxCollider>();
        sprite4collider.size = new Vector3(344, 69);
        sprite4collider.center = new Vector3(0, 0);
        tab_btn.gameObject.AddComponent<UIEventListener>().onClick = changeSendPanel;
        tab_btn.SetDimensions(350,69);
        tab_btn.depth = 1;
        tab_btn.transform.localPosition = new Vector3(200,-60,0);
        UISprite sprite3 = UICreate.createUISprite(tab_btn.gameObject, "icon_youjian1", 0, 0);
        sprite3.depth = 2;
        sprite3.transform.localPosition = new Vector3(-130, 0, 0);

        UILabel tabLab = UICreate.createLabelType(tab_btn.gameObject, LanUtil.getValue(271001), 124022, -78, 0, 1, 1, 20);
        tabLab.pivot = UIWidget.Pivot.Left;
        tabLab.transform.localPosition = new Vector3(-78, 0, 0);

        // Scrollable list of opinionCell rows with its scroll bar hidden; initlistdata supplies
        // its rows, and its depth sits one above the parent.
        dragList = new DragList(leftgo, new Vector4(0, -138, 358, 350), DragList.Horizontal, "dragList");
        dragList.setCell<opinionCell>(75,344,1,1,0);
        dragList.setLocation(203, -136);
        dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
        dragList.setBarVisible(false);
        dragList.dragable(true);
        dragList.isNeedRePostion = true;
        int depth = getParentDepth() +1;
        dragList.depth = depth;



        #region RightPanel
        UILabel title1 = UICreate.createLabelType(RightPanel, LanUtil.getValue(271002), 127022, 475, -42, 1, 1, 20);
        title1.pivot = UIWidget.Pivot.Left;
        title1.transform.localPosition = new Vector3(470,-45,0);

        UILabel titleright = UICreate.createLabelType(RightPanel, LanUtil.getValue(271008), 127022);
        titleright.pivot = UIWidget.Pivot.Left;
        titleright.transform.localPosition = new Vector3(400, -45, 0);

        UISprite spriteleft = UICreate.createUISprite(RightPanel, "board2", 0, 0);
        spriteleft.depth = 1;
        spriteleft.SetDimensions(220,34);
        spriteleft.transform.localPosition = new Vector3(585, -90, 0);

        UILabel title2 = UICreate.createLabelType(RightPanel, LanUtil.getValue(271001), 124022, 522, -84, 1, 1, 20);
        title2.pivot = UIWidget.Pivot.Left;
        title2.transform.localPosition = new Vector3(478, -90, 0);

        UILabel titleyh = UICreate.createLabelType(RightPanel, LanUtil.getValue(271009), 127022);
        titleyh.pivot = UIWidget.Pivot.Left;
        titleyh.transform.localPosition = new Vector3(400, -90, 0);

        UILabel title3 = UICreate.createLabelType(RightPanel, LanUtil.getValue(271007), 127022);
        title3.pivot = UIWidget.Pivot.Left;
        title3.transform.localPosition = new Vector3(400, -133, 0);

        UISprite spritecentre = UICreate.createUISprite(RightPanel, "board2", 0, 0);
        spritecentre.depth = 1;
        spritecentre.SetDimensions(220, 34);
        spritecentre.transform.localPosition = new Vector3(585, -133, 0);

        titleLab = UICreate.createLabelType(RightPanel, LanUtil.getValue(271003), 124022, 509, -127, 1, 1, 20);
        titleLab.pivot = UIWidget.Pivot.Left;
        titleLab.transform.localPosition = new Vector3(478, -133, 0);

        // Dropdown holding the two type buttons; it starts hidden, and openLineList and
        // cleanbtnstate show or hide it while keeping LineButton's sprite name in step.
        LineList = new GameObject();
        LineList.transform.parent = spritecentre.transform;
        LineList.name = "LineList";
        LineList.transform.localPosition = Vector3.zero;
        LineList.transform.localScale = Vector3.one;
        LineList.gameObject.SetActive(false);

        LineSpr = UICreate.createUISprite(LineList, "window_bg", 102, -17, null, MyUISettings.atlas4);
        LineSpr.SetDimensions(135,117);
        LineSpr.pivot = UIWidget.Pivot.Top;
        LineSpr.depth = 2;
        // A separate UIPanel two above the parent depth makes the dropdown draw over the list and
        // the input panel, which both sit one above the parent.
        UIPanel pane = LineSpr.gameObject.AddComponent<UIPanel>();
        pane.depth = getParentDepth() + 2;

        LineSpr.transform.localPosition = new Vector3(102, -17);

        LineButton = UICreate.createUISprite(spritecentre.gameObject, "down1", 92, 0);
        BoxCollider LineButtoncollider = LineButton.gameObject.AddComponent<BoxCollider>();
        LineButtoncollider.size = new Vector3(32, 32);
        LineButtoncollider.center = new Vector3(0, 0);
        LineButton.depth = 2;
        LineButton.gameObject.AddComponent<UIEventListener>().onClick = openLineList;


        // Each type button uses the same label key that its handler writes into titleLab, and
        // initShowdata maps a stored type back to the same two keys.
        yjBtn = UICreate.createUISprite(LineSpr.gameObject, "btn4", 0, -33, selectyj);
        yjBtn.SetDimensions(120,44);
        yjBtn.depth = 3;

        UILabel yjTxt = UICreate.createLabelType(yjBtn.gameObject, LanUtil.getValue(271003), 124022);
        yjTxt.depth = yjBtn.depth + 1;
        yjTxt.pivot = UIWidget.Pivot.Center;
        yjTxt.transform.localPosition = Vector3.zero;

        bugBtn = UICreate.createUISprite(LineSpr.gameObject, "btn4", 0, -84, selectbug);
        bugBtn.SetDimensions(120, 44);
        bugBtn.depth = 3;

        UILabel bugTxt = UICreate.createLabelType(bugBtn.gameObject, LanUtil.getValue(271004), 124022);
        bugTxt.depth = bugBtn.depth + 1;
        bugTxt.pivot = UIWidget.Pivot.Center;
        bugTxt.transform.localPosition = Vector3.zero;

        UISprite spriteright = UICreate.createUISprite(RightPanel, "board2", 0, 0);
        spriteright.depth = 1;
        spriteright.SetDimensions(436, 280);
        spriteright.transform.localPosition = new Vector3(618, -303, 0);

        UILabel contnetTxt = UICreate.createLabelType(RightPanel, LanUtil.getValue(310565), 124022);
        contnetTxt.pivot = UIWidget.Pivot.Right;
        contnetTxt.transform.localPosition = new Vector3(500,-485,0);

        UILabel line = UICreate.createLabelType(RightPanel, LanUtil.getValue(310566), 124022);
        line.pivot = UIWidget.Pivot.Right;
        line.transform.localPosition = new Vector3(645, -485, 0);

        // Starts at zero; UpdateData rewrites it as feedCount over 5, so a count of 3 shows "3/5".
        totalNum = UICreate.createLabelType(RightPanel, "0/5" , 124022, 667, -450, 1, 1, 20);
        totalNum.pivot = UIWidget.Pivot.Center;
        totalNum.fontSize = 22;
        totalNum.transform.localPosition = new Vector3(666, -485, 0);

        sendBtn = UICreate.createButton(RightPanel, LanUtil.getValue(263027), 775, -485, 150, 54, 28);
        sendBtn.setDepth(1);
        sendBtn.FontSize = 30;
        sendBtn.styleName = "ButtonOrange";
        sendBtn.onClick = sendMsg;
        // BelowParent, and RE_go further down, hang off the window root rather than off RightPanel
        // or SJPanel, so every view switch has to toggle them together with their panel.
        BelowParent = new GameObject();
        BelowParent.name = "BelowParent";
        BelowParent.transform.parent = Parent;
        BelowParent.transform.localPosition = Vector3.zero;
        BelowParent.transform.localScale = Vector3.one;

        initInput(BelowParent.transform);

        #endregion

        #region 私件

        UISprite SJsprite = UICreate.createUISprite(SJPanel, "board2", 0, 0, null, MyUISettings.atlas4);
        SJsprite.depth = 1;
        SJsprite.SetDimensions(129, 34);
        SJsprite.transform.localPosition = new Vector3(473, -42, 0);
        UILabel SJLabel = UICreate.createLabelType(SJPanel, LanUtil.getValue(117002), 109022);
        SJLabel.pivot = UIWidget.Pivot.Left;
        SJLabel.transform.localPosition = new Vector3(440, -42, 0);
        sender = UICreate.createLabelType(SJPanel, LanUtil.getValue(271002), 101022, 547, -42, 1, 1, 20);
        sender.pivot = UIWidget.Pivot.Left;
        sender.transform.localPosition = new Vector3(547,-42,0);

        UISprite lin1 = UICreate.createUISprite(SJPanel, "line2", 625, -67);
        lin1.SetDimensions(464, 3);

        UISprite SJsprite1 = UICreate.createUISprite(SJPanel, "board2", 0, 0, null, MyUISettings.atlas4);
        SJsprite1.depth = 1;
        SJsprite1.SetDimensions(129, 34);
        SJsprite1.transform.localPosition = new Vector3(473, -92, 0);
        sjTitle = UICreate.createLabelType(SJPanel, LanUtil.getValue(271001), 101022, 547, -92, 1, 1, 20);
        sjTitle.pivot = UIWidget.Pivot.Left;
        sjTitle.transform.localPosition = new Vector3(547, -92, 0);
        UILabel SJLabel1 = UICreate.createLabelType(SJPanel, LanUtil.getValue(271009), 109022);
        SJLabel1.pivot = UIWidget.Pivot.Left;
        SJLabel1.transform.localPosition = new Vector3(440, -92, 0);
        UISprite lin2 = UICreate.createUISprite(SJPanel, "line2", 625, -118);
        lin2.SetDimensions(465, 3);

        UISprite SJsprite2 = UICreate.createUISprite(SJPanel, "board2", 0, 0, null, MyUISettings.atlas4);
        SJsprite2.depth = 1;
        SJsprite2.SetDimensions(129, 34);
        SJsprite2.transform.localPosition = new Vector3(473, -144, 0);
        ztTxt = UICreate.createLabelType(SJPanel, LanUtil.getValue(271003), 101022, 547, -144, 1, 1, 20);
        ztTxt.pivot = UIWidget.Pivot.Left;
        ztTxt.transform.localPosition = new Vector3(547, -144, 0);
        UILabel SJLabel2 = UICreate.createLabelType(SJPanel, LanUtil.getValue(271007), 109022);
        SJLabel2.pivot = UIWidget.Pivot.Left;
        SJLabel2.transform.localPosition = new Vector3(440, -144, 0);
        UISprite lin3 = UICreate.createUISprite(SJPanel, "line2", 625, -170);
        lin3.SetDimensions(465, 3);

        RE_go = new GameObject();
        RE_go.name = "regameobject";
        RE_go.transform.parent = Parent;
        RE_go.transform.localPosition = Vector3.zero;
        RE_go.transform.localScale = Vector3.one;
        initsjContent(RE_go.transform);

        deleteBtn = UICreate.createButton(SJPanel, LanUtil.getValue(117005), 775, -489, 150, 54, 28);
        deleteBtn.setDepth(1);
        deleteBtn.FontSize = 30;
        deleteBtn.onClick = deleteMsg;

        #endregion

        // Opens on the compose view; changeSendPanel and an emptied list restore this same
        // four-object state, and initShowdata sets the opposite one.
        RightPanel.gameObject.SetActive(true);
        SJPanel.gameObject.SetActive(false);
        BelowParent.SetActive(true);
        RE_go.SetActive(false);
 
	}



	/// <summary>
	/// Builds the compose text box: a vertically scrolling, soft-clipped panel 423 by 280 holding a
	/// top-left label that grows downward with its text, plus a UIInput on the outer object whose
	/// collider roughly covers the clipped area.
	/// </summary>
	public GameObject initInput(Transform parent)
	{
		GameObject labelgo = new GameObject();
		labelgo.name = "Input";
		labelgo.transform.parent = parent;
		labelgo.transform.localScale = Vector3.one;
		labelgo.transform.localPosition = new Vector3(420, -245, 0);
		
		GameObject bkg = UICreate.createGameObject(labelgo, 0, 0, 0);
		
		UIScrollView myscrollview = NGUITools.AddChild<UIScrollView>(bkg.gameObject);
		UIPanel pane = myscrollview.GetComponent<UIPanel>();
		pane.depth = getParentDepth() + 1;
		pane.clipping = UIDrawCall.Clipping.SoftClip;
		pane.baseClipRegion = new Vector4(208, -129, 423, 280);
		myscrollview.movement = UIScrollView.Movement.Vertical;
		
		 // initsjContent assigns this field again, and InitUI calls it afterwards, so once InitUI
		 // finishes the field refers to the read view's container.
		 widget = UICreate.createGameObject(myscrollview.gameObject,0,0,0);
		inputLabel = UICreate.createLabelType(widget.gameObject, "", 127, 0, 0, 280, 24, 20);
		inputLabel.text = LanUtil.getValue(271005);
		inputLabel.font = MyUISettings.font;
		inputLabel.fontSize = 20;
		inputLabel.alignment = NGUIText.Alignment.Automatic;
		inputLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		inputLabel.depth = 2;
		inputLabel.pivot = UIWidget.Pivot.TopLeft;
		inputLabel.name = "Label";
		inputLabel.multiLine = true;
		inputLabel.transform.localPosition = new Vector3(0, 0, 0);
		inputLabel.width = 413;
		
		BoxCollider collider = labelgo.AddComponent<BoxCollider>();
		collider.center = new Vector3(202, -127, 0);
		collider.size = new Vector3(420, 274, 0);
		
		
		uiInput = labelgo.AddComponent<UIInput>();
		uiInput.label = inputLabel;
        uiInput.activeTextColor = new Color(255 / 255f, 255 / 255f, 255 / 255f, 255 / 255f);
        uiInput.caretColor = new Color(255 / 255f, 255 / 255f, 255 / 255f, 255 / 255f);
        uiInput.selectionColor = new Color(132 / 255f, 223 / 255f, 141 / 255f, 128 / 255f);
		uiInput.inputType = UIInput.InputType.Standard;
		uiInput.keyboardType = UIInput.KeyboardType.Default;
		// Caps typed text at 400 characters; sendMsg itself only rejects an empty value.
		uiInput.characterLimit = 400;
		uiInput.label.supportEncoding = true;
		
		return labelgo;
	}



    

    /// <summary>
    /// Builds the read-only content area the same way as initInput but without a UIInput; scrolling
    /// comes from a drag collider on the content container, which initShowdata turns on or off.
    /// </summary>
    public GameObject initsjContent(Transform parent)
    {
        GameObject labelgo = new GameObject();
        labelgo.name = "sjgo";
        labelgo.transform.parent = parent;
        labelgo.transform.localScale = Vector3.one;
        labelgo.transform.localPosition = new Vector3(420, -247, 0);

        GameObject bkg = UICreate.createGameObject(labelgo, 0, 0, 0);

        myScrollView = NGUITools.AddChild<UIScrollView>(bkg.gameObject);
        UIPanel pane = myScrollView.GetComponent<UIPanel>();
        pane.depth = getParentDepth() + 1;
        pane.clipping = UIDrawCall.Clipping.SoftClip;
        pane.baseClipRegion = new Vector4(208, -136, 423, 280);
        myScrollView.transform.localPosition = new Vector3(-10, 0, 0);
        myScrollView.movement = UIScrollView.Movement.Vertical;

        widget = UICreate.createGameObject(myScrollView.gameObject, 0, 0, 0);
        sjContent = UICreate.createLabelType(widget.gameObject, "", 124022, 410, -180, 1, 1, 20);
        sjContent.pivot = UIWidget.Pivot.TopLeft;
        sjContent.overflowMethod = UILabel.Overflow.ResizeHeight;
        sjContent.depth = 2;
        sjContent.name = "sjContent";
        sjContent.width = 413;
        sjContent.transform.localPosition = new Vector3(0, 0, 0);

        GameObject tu = widget.transform.gameObject;
        widgetCollider = tu.AddComponent<BoxCollider>();
        // The collider is 440 by 627, much taller than the 280-high clip region, and
        // UIDragScrollView on the same object turns drags over it into scroll view movement.
        widgetCollider.center = new Vector2(186 ,-308 );
        widgetCollider.size = new Vector2(440, 627);

        widget.transform.gameObject.AddComponent<UIDragScrollView>();

        return labelgo;
    }

    /// <summary>
    /// Clears showNewMailIcon, the flag opinionProxy.updateFeedBackReply sets, then sends
    /// notifications instead of filling the list directly.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        MM.showNewMailIcon = false;

		Facade.Instance.SendNotification("getFeedBackPanelInfo");
		AppFacade.getInstance().SendNotification("hideNewOpinion");
    }

    /// <summary>
    /// Uses LineButton's sprite name as the dropdown state: "up1" means open and "down1" closed;
    /// any other name leaves both untouched.
    /// </summary>
    private void openLineList(GameObject go)
    {
        if (LineButton.spriteName == "up1")
        {
            LineButton.spriteName = "down1";
            LineList.SetActive(false);
        }
        else if (LineButton.spriteName == "down1")
        {
            LineButton.spriteName = "up1";
            LineList.SetActive(true);
        }
    }

    /// <summary>
    /// Stores type 1, which opinionProxy.sendFeed copies into FeedBack.type, shows the matching
    /// caption and closes the dropdown; selectbug does the same with type 2.
    /// </summary>
    private void selectyj(GameObject go)
    {
        MM.selectType = 1;
        titleLab.text = LanUtil.getValue(271003);
        cleanbtnstate();
    }
    private void selectbug(GameObject go)
    {
        MM.selectType = 2;
        titleLab.text = LanUtil.getValue(271004);
        cleanbtnstate();
    }

    /// <summary>
    /// Returns to the compose view and unhighlights and clears the selected cell, so deleteMsg and
    /// initShowdata no longer see it.
    /// </summary>
    private void changeSendPanel(GameObject go)
    {
        RightPanel.gameObject.SetActive(true);
        SJPanel.gameObject.SetActive(false);
        BelowParent.SetActive(true);
        RE_go.SetActive(false);

        if (MailManager.GetInstance()._opinionCell != null)
        {
            MailManager.GetInstance()._opinionCell.Selected(false);
            MailManager.GetInstance()._opinionCell = null;
        }
    }

    private void closebtn(GameObject go)
    {
        cleanbtnstate();
    }

    /// <summary>
    /// Forces the closed state, matching what openLineList reads on its next click.
    /// </summary>
    private void cleanbtnstate()
    {
        LineButton.spriteName = "down1";
        LineList.SetActive(false);
    }

	/// <summary>
	/// Empties the input and then assigns inputLabel to the input's label again.
	/// </summary>
	public void cleanContent()
	{
		if(uiInput.value != null)
        {
			uiInput.value = null;
			uiInput.label = inputLabel;
		}
	}


    private void sendMsg(GameObject go)
    {
        // Empty input stops here with a floating message; nothing is stored, sent or cleared.
        if (string.IsNullOrEmpty(uiInput.value))
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(271010));
            return;
        }
        // sendContent must be set before the notification because opinionProxy.sendFeed reads it,
        // together with selectType, to build the FeedBack; the input is cleared only afterwards.
        MM.sendContent = uiInput.value;
        Facade.Instance.SendNotification("sendFeed");
        cleanContent();
    }

    /// <summary>
    /// Takes the reply id from the selected cell, the one initShowdata displayed, and stores it in
    /// SelectFeed, which opinionProxy.DeleteFeed sends; the list update comes back through
    /// opinionProxy.delReply.
    /// </summary>
    private void deleteMsg(GameObject go)
    {
        FeedBackReply dm = MailManager.GetInstance()._opinionCell.opiniondata;
        MM.SelectFeed = dm.id;
        Facade.Instance.SendNotification("DeleteFeed");
    }


	/// <summary>
	/// Refreshes the counter and then rebuilds the list from MailManager.
	/// </summary>
	public void UpdateData()
	{
		totalNum.text = MM.feedCount + "/5";
        initlistdata();
	}

	/// <summary>
	/// Copies MailManager._FeedBackReplyList into an object list for dragList, sorts it by
	/// ascending id with TimeSort and reverses it, so ids 4, 9, 2 end up as 9, 4, 2.
	/// </summary>
	public void initlistdata()
	{
        // Returns early when InitUI has not yet built the list.
        if (dragList == null)
            return;
        List<object> list = new List<object>();
        foreach (msg.FeedBackReply temp in MailManager.GetInstance()._FeedBackReplyList)
        {
            list.Add(temp);
        }

        if (list.Count > 0)
        {
            list.Sort(TimeSort);
            list.Reverse();
        }
        else
        {
            // With no replies there is nothing for the read view to show, so the panel falls back
            // to the compose view and drops the selection before the empty list is applied.
            RightPanel.gameObject.SetActive(true);
            SJPanel.gameObject.SetActive(false);
            BelowParent.SetActive(true);
            RE_go.SetActive(false);
            if (MailManager.GetInstance()._opinionCell != null)
            {
                MailManager.GetInstance()._opinionCell.Selected(false);
                MailManager.GetInstance()._opinionCell = null;
            }
        }
        dragList.setListData(list);
	}

    /// <summary>
    /// Switches to the read view and fills it from the selected cell's FeedBackReply, so
    /// MailManager._opinionCell must be set before this is called.
    /// </summary>
    public void initShowdata()
    {
        RightPanel.gameObject.SetActive(false);
        BelowParent.SetActive(false);
        SJPanel.gameObject.SetActive(true);
        RE_go.SetActive(true);
        // Scrolls back to the top so the previous reply's scroll offset is not kept.
        myScrollView.ResetPosition();
        FeedBackReply fr = MailManager.GetInstance()._opinionCell.opiniondata;

        // Only types 1 and 2 have captions; any other type leaves ztTxt with its previous text.
        if (fr.type == 1)
            ztTxt.text = LanUtil.getValue(271003);
        else if (fr.type == 2)
            ztTxt.text = LanUtil.getValue(271004);

        sjContent.text = fr.content;
        // The label resizes to its text, so the drag collider is enabled only for content near or
        // above the 280-high clip region: a height of 300 enables scrolling, while 200 does not.
        if(sjContent.height >= 264)
        {
            widgetCollider.enabled = true;
        }
        else
        {
            widgetCollider.enabled = false;
        }
    }

    /// <summary>
    /// Orders by id alone: returns 1 when a's id is greater than or equal to b's, otherwise -1.
    /// </summary>
    private int TimeSort(object a, object b)
    {
        if ((a as FeedBackReply).id >= (b as FeedBackReply).id)
        {
            return 1;
        }
        return -1;
    }

    /// <summary>
    /// Clears the static instance and unregisters the mediator before the base teardown, then sends
    /// "hideNewOpinion", as OnLaterStart also does.
    /// </summary>
    public override void destroy()
    {
        instance = null;
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
		AppFacade.getInstance().SendNotification("hideNewOpinion");
    }

}
