/*
 * Panel listing pending faction applications one page at a time. init builds the widgets once
 * through initUI, resets to page 1 and requests that page with sFactionAudit. The reply arrives in
 * setData, which stores pageNow and totalPages and loads the rows into a DragList of AuditListItem
 * cells. Pulling past either end of the list runs the page callbacks, which step currentPage and
 * request again. The action buttons accept or reject every id on the loaded page, or open the
 * auto-accept window. They are visible only to leaders or assistants.
 */
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using PureMVC.Interfaces;
public class FactionAudit : FactionBasePanel
{
    public DragList dragList;
    /// <summary>
    /// One-based page number. init sets it to 1, and each reply overwrites it from pageNow.
    /// </summary>
    private int currentPage = 0;
    private int totalPages = 1;
    private Button oneBtn;
    private Button ignoreBtn;
    private Button autoAcceptBtn;
    private UISprite bg;
    private UILabel titleLabel;
    private UILabel autoLabel;
    private UISprite line;
    private UISprite allBg;
    private UISprite titleBg;
    protected override void createChildren()
    {
        base.createChildren();
    }

    private void initUI()
    {
        // The guard makes widget construction happen once, however often init is called.
        if (isInitOver)
            return;
        isInitOver = true;
        allBg = UICreate.createUISprite(gameObject, "defaultBaseboard6", 329, -212);
        allBg.SetDimensions(659, 320);
        allBg.depth = NGUITools.CalculateNextDepth(this.gameObject);
        titleBg = UICreate.createUISprite(gameObject, "titleBg4", 327, -31);
        titleBg.SetDimensions(686, 36);
        // One extra step above the next free depth keeps the title bar over the widgets created
        // after it.
        titleBg.depth = NGUITools.CalculateNextDepth(this.gameObject) + 1;
        if (dragList == null)
        {
            dragList = new DragList(gameObject, new Vector4(212, -130, 668, 300), DragList.Horizontal, "dragList");
            dragList.setCell<AuditListItem>(50, 550, 1, 1, 215, 0);
            dragList.setLocation(114, -79, -1);
            dragList.setBarLocation(638, -188, -2);
            dragList.depth = FactionUtil.dragListDepth + 3;
            // These two flags enable the edge-pull callbacks assigned just below.
            dragList.isNeedToLoadNextData = true;
            dragList.isNeedToLoadLastData = true;
            dragList.autoRefreshNextPageCallBack = nextPageCallBack;  
            dragList.autoRefreshLastPageCallBack = lastPageCallBack;  
            dragList.setAutoRefreshPos(170, -183);

        }

        if (oneBtn == null)
        {
            oneBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
            oneBtn.setText(LanUtil.getValue(100650));
            oneBtn.setLocation(96, -404, 0);
            oneBtn.name = "oneBtn";
            oneBtn.setSize(120, 50);
            oneBtn.onClick = onOneBtnClick;
            oneBtn.setDepth(NGUITools.CalculateNextDepth(this.gameObject));
            oneBtn.effectStyle(UILabel.Effect.None, new Color(0.3764706f, 0.14117648f, 0f, 1f));
        }
        if (ignoreBtn == null)
        {
            ignoreBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
            ignoreBtn.setText(LanUtil.getValue(100651));
            ignoreBtn.setLocation(249, -404, 0);
            ignoreBtn.name = "ignoreBtn";
            ignoreBtn.setSize(120, 50);
            ignoreBtn.onClick = ignoreBtnClick;
            ignoreBtn.setDepth(NGUITools.CalculateNextDepth(this.gameObject));
            ignoreBtn.effectStyle(UILabel.Effect.None, new Color(0.3764706f, 0.14117648f, 0f, 1f));
        }
        if (autoAcceptBtn == null)
        {
            autoAcceptBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
            autoAcceptBtn.setText(LanUtil.getValue(100677));
            autoAcceptBtn.setLocation(402, -404, 0);
            autoAcceptBtn.name = "autoAcceptBtn";
            autoAcceptBtn.setSize(120, 50);
            autoAcceptBtn.onClick = acceptBtnClick;
            autoAcceptBtn.setDepth(NGUITools.CalculateNextDepth(this.gameObject));
            autoAcceptBtn.effectStyle(UILabel.Effect.None, new Color(0.3764706f, 0.14117648f, 0f, 1f));
        }
        if (titleLabel == null)
        {
            titleLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
            titleLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
            titleLabel.name = "Titlelabel";
            titleLabel.transform.localPosition = new Vector3(70, -31, 0);
            titleLabel.text = LanUtil.getValue(100709);
            titleLabel.color = Color.white;
            titleLabel.effectStyle = UILabel.Effect.None;
        }
        if (autoLabel == null)
        {
            autoLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
            autoLabel.depth = NGUITools.CalculateNextDepth(this.gameObject);
            autoLabel.name = "autoLabel";
            autoLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
            autoLabel.alignment = NGUIText.Alignment.Left;
            autoLabel.text = "";
            autoLabel.SetDimensions(80, 60);
            autoLabel.transform.localPosition = new Vector3(512, -412, 0);
        }
        refreshFactionAuditPermission();

        
    }
    private void nextPageCallBack() {
        // With totalPages 3, being on page 3 only shows an alert. Being on page 2 moves to 3 and
        // requests page 3.
        if (currentPage >= totalPages)
        {
            OperateAlert.getInstance().show(LanUtil.getValue(104842));
        }
        else {
            currentPage++;
            // Clamps so currentPage never exceeds totalPages.
            if (currentPage >= totalPages) currentPage = totalPages;
            AppFacade.getInstance().SendNotification("sFactionAudit", currentPage);
        }
    }

    private void lastPageCallBack() {
        // On page 1 there is no earlier page, so only an alert is shown. Otherwise the page steps
        // down, clamped at 1.
        if (currentPage <= 1)
        {
            OperateAlert.getInstance().show(LanUtil.getValue(104827));
        }
        else {
            currentPage--;
            if (currentPage <= 1) currentPage = 1;
            AppFacade.getInstance().SendNotification("sFactionAudit", currentPage);
        }

    }

    public void refreshFactionAuditPermission() {
        // All four controls are created together in initUI, so testing oneBtn alone tells whether
        // they exist. Before initUI this does nothing.
        if (oneBtn != null)
        {
            oneBtn.gameObject.SetActive(FactionUtil.isLeaderOrAssistant());
            ignoreBtn.gameObject.SetActive(FactionUtil.isLeaderOrAssistant());
            autoAcceptBtn.gameObject.SetActive(FactionUtil.isLeaderOrAssistant());
            autoLabel.gameObject.SetActive(FactionUtil.isLeaderOrAssistant());
        }
    }
    void onOneBtnClick(GameObject go)
    {

        // Only the rows currently loaded are collected, which is the current page, not every
        // application. Each item is cast to AuditItemVO for its id.
        List<object> list = dragList.list.items;
        List<long> ids = new List<long>();
        int len = list.Count;
        object v;
        for (int i = 0; i < len; i++)
        {
            v = list[i];
            ids.Add((v as AuditItemVO).id);
        }
        // An empty page sends nothing.
        if (ids.Count > 0)
        {
            AppFacade.getInstance().SendNotification("sAcceptFactionAudit", ids);
        }
    }
    void acceptBtnClick(GameObject go)
    {
        // Assistants also see this button, but only the leader can open the window. Everyone else
        // gets an alert.
        if (FactionUtil.isLeader())
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionAutoAcceptWindow"));
        }
        else
        {
            OperateAlert.getInstance().show(LanUtil.getValue("100688"));
        }
    }
    void ignoreBtnClick(GameObject go)
    {
        List<object> list = dragList.list.items;
        List<long> ids = new List<long>();
        int len = list.Count;
        object v;
        for (int i = 0; i < len; i++)
        {
            v = list[i];
            ids.Add((v as AuditItemVO).id);
        }
        if (ids.Count > 0)
        {
            AppFacade.getInstance().SendNotification("sRejectFactionAudit", ids);
        }
    }
    public void setData(Hashtable result)
    {
        // The auto-accept status text is refreshed on every reply, even when result is null.
        if (FactionUtil.isAutoAccept)
        {
            autoLabel.text = LanUtil.getValue(100678);
        }
        else
        {
            autoLabel.text = LanUtil.getValue(100679);
        }
        if(dragList != null && result != null){
            // pageNow and totalPages must arrive as boxed ints, or the casts throw. list is passed
            // through as List<object>.
            currentPage = (int)result["pageNow"];
            totalPages = (int)result["totalPages"];
            
			dragList.setListData(result["list"] as List<object>);
            dragList.refresh();
        }
    }
    public void rFactionOperationAudit(int type){
        // Every operation re-requests the current page, so the list reloads from the server's
        // reply in setData.
        AppFacade.getInstance().SendNotification("sFactionAudit", currentPage);
        //这里是操作接口，如果操作类型==2，那么是清空
        if (type == 2)
        {
            //列表
            dragList.setListData(new List<object>());
        }
    }
    public override void init()
    {
        // initUI must run first so the buttons exist before the permission refresh below.
        initUI();
        currentPage = 1;
		AppFacade.getInstance().SendNotification("sFactionAudit", currentPage);
        refreshFactionAuditPermission();
        // Entering this panel hides the faction menu.
        AppFacade.getInstance().SendNotification("rHideFactionMenu");
    }

    public override void dispose()
    {

    }

    public bool isCreated()
    {
        return true;
    }
    public override string getTitle()
    {
        return LanUtil.getValue("100628");
    }
    public override string getEnglishTitle()
    {
        return "FactionAudit";
    }
    public override void clean()
    {
        // The list is disposed and nulled here. The other widgets go back to UIPool.
        if (dragList != null)
        {
            dragList.dispose();
            dragList = null;
        }
        UIPool.retrunButton(oneBtn);
        UIPool.retrunButton(ignoreBtn);
        UIPool.retrunButton(autoAcceptBtn);
        UIPool.retrunUILabel(titleLabel);
        UIPool.retrunUILabel(autoLabel);
        UIPool.retrunUISprite(line);
        UIPool.retrunUISprite(bg);
    }
}
