/*
 * Builds the customer service window: a left-hand button list, an unread-count badge, and a tabbed
 * pane holding the feedback page (tab 0) and the reply page (tab 1). OnStart builds the widgets
 * first and then registers the mediator. The internal r-methods take the proxy's payloads and hand
 * them to the matching panel, fetching the panel references from the tabbed pane as needed.
 * destroy removes the mediator, disposes both panels and unloads the window's atlas.
 */
using System;
using System.Collections;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 客服
/// </summary>
public class CustomServiceWin : Window
{
    private ArrayList tabList;
    public LuaButtonList btnList; //左侧按钮列表组件
    private TabbedPane tabbed;
    private FeedBackPanel feedBackPanel; //信息反馈页
    private ReplyPanel replyPanel; //回复面板

    private UISprite countBg;
    private UILabel countLabel;

    /// <summary>
    /// Set in the constructor, so it refers to the most recently constructed window.
    /// </summary>
    public static CustomServiceWin instance;
    private bool IsCreated = false; //窗口是否已被创建
    private bool IsWaiting = false; //是否等待创建窗口后执行show

    public CustomServiceWin()
    {
        instance = this;
    }

    /// <summary>
    /// The widgets are built before the mediator is registered, so calls that arrive after
    /// registration find the badge and tabs already in place.
    /// </summary>
    protected override void OnStart()
    {
        this.tabList = new ArrayList();
        setSize(1000, 570);
        InitUI();
        AppFacade.getInstance().RegisterMediator(new CustomServiceMediator(this));
        base.OnStart();
    }

    private void InitUI()
    {
        GameObject gameObj = new GameObject();
        this.btnList = gameObj.AddComponent<LuaButtonList>();
        gameObj.name = "ButtonList";
        gameObj.layer = content.layer;
        gameObj.transform.parent = content.transform;
        btnList.gameObject.transform.localPosition = new Vector3(-127f, -7f, 0);
        btnList.setType(7, "customService", "ButtonSwitch");

        if (this.countBg == null)
        {
            // A red-dot badge in the top right, hidden until SetUnReadCount gets a nonzero count.
            this.countBg = UICreate.createUISprite(this.gameObject, "hongdian", 233f, -80f, null, null);
            this.countBg.SetDimensions(30, 30);
            this.countBg.depth = 3;
            countBg.gameObject.SetActive(false);
        }
        if (this.countLabel == null)
        {
            this.countLabel = UICreate.createLabel(this.gameObject, "", 228, -80, 100, 30, 20);
            this.countLabel.pivot = UIWidget.Pivot.Center;
            this.countLabel.fontSize = 20;
            this.countLabel.depth = 4;
            countBg.gameObject.SetActive(false);
        }
        
        if (tabbed == null)
        {
            this.tabbed = UICreate.createTabbedPane(this.gameObject);
            this.tabbed.setLocation(44, -106);
            this.tabbed.setSize(925, 418);
            this.tabbed.setBgVisible(true);
            this.tabbed.needDispose = false;
            this.tabbed.selectedIndex = 0;
            // The append order fixes the indices GetPanels relies on: FeedBackPanel is at 0 and
            // ReplyPanel is at 1.
            this.tabbed.appendTab<FeedBackPanel>();
            this.tabbed.appendTab<ReplyPanel>();
        }
		IsCreated = true;
		if (IsWaiting)
		{
			IsWaiting = false;
		}
    }

	public override void show()
	{
		if (!IsCreated) {	
			IsWaiting = true;
		}
		base.show();
	}

    /// <summary>
    /// Does nothing until both badge widgets exist. For example, a count of 3 shows the badge with
    /// "3", and a count of 0 hides the badge and clears the text.
    /// </summary>
    public void SetUnReadCount(int count)
    {
        if (countBg && countLabel)
        {
            countBg.gameObject.SetActive(count == 0 ? false : true);
            this.countLabel.text = count == 0 ? "" : count.ToString();
        }

    }

    /// <summary>
    /// The panels are created by the tabbed pane, so their references are looked up here. An index
    /// with no panel yet leaves the field as it was.
    /// </summary>
    void GetPanels()
    {
        if (tabbed.getPanelByIndex(0) != null)
            this.feedBackPanel = tabbed.getPanelByIndex(0).GetComponent<FeedBackPanel>();
        if (tabbed.getPanelByIndex(1) != null)
            this.replyPanel = tabbed.getPanelByIndex(1).GetComponent<ReplyPanel>();
    }

    public override void destroy()
    {
        // Once the mediator is removed, PureMVC stops routing notifications to this window. The
        // panels are disposed afterwards; FeedBackPanel.dispose may still send a draft save.
        AppFacade.getInstance().RemoveMediator("CustomServiceMediator");
        if (feedBackPanel)
        {
            feedBackPanel.dispose();
            feedBackPanel = null;
        }
        if (replyPanel)
        {
            replyPanel.dispose();
            replyPanel = null;
        }
        countBg = null;
        base.destroy();
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("customService", "uiatlas"));
    }

    //收到打开反馈界面
    internal void rOpenFeedBack(object c)
    {
        // This must run before feedBackPanel is used, because the field is only filled here.
        GetPanels();
        Hashtable data = c as Hashtable;
        // "count" is the unread reply count the proxy copied from the open-feedback reply.
        SetUnReadCount(Convert.ToInt32(data["count"]));
        feedBackPanel.setData(data);
    }

    //收到回复列表
    internal void rOpenReply(object body)
    {
        
        GetPanels();
        replyPanel.setData(body);
    }

    //提交或保存反馈 0为保存
    internal void rSubmit(object body)
    {
        // This relies on feedBackPanel already having been fetched by an earlier rOpenFeedBack.
        feedBackPanel.rSubmit(body);
    }
    
    //收到一条新的客服回复
    internal void NewReply(object body)
    {
        var hashtable = new Hashtable();
        hashtable = body as Hashtable;
        SetUnReadCount(Convert.ToInt32(hashtable["count"]));
        // The list is only refreshed while the reply tab is visible. Otherwise only the badge
        // changes.
        if (replyPanel != null && replyPanel.gameObject.activeSelf)
        {
            if (hashtable["list"] != null)
            {
                replyPanel.setData(hashtable["list"]);
            }
            else
            {
                // With no records in the push, the full list is requested again instead.
                AppFacade.getInstance().SendNotification("sOpenReply");
            }
        }
    }

    internal void rDelReply()
    {
        // Like rAssess below, this assumes the reply tab has already been opened, because
        // replyPanel is only set by GetPanels.
        replyPanel.rDelReply();
    }
    internal void rAssess(object body)
    {
        replyPanel.rAssess(body);
    }
}
