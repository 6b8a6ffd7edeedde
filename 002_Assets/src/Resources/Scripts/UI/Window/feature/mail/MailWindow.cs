/*
 * Builds a modal mail window and keeps it in step with MailManager. The left side is a DragList of
 * MailCell rows, filled from MailManager's emailList with the newest mail first. The right side
 * shows the selected mail's sender, title, scrollable body, up to five attachment icons and three
 * currency boxes. Selection state lives in MailManager (_MailCell, operationlist, isallselect),
 * and delete and receive requests go out as AppFacade notifications to the MailMediator registered
 * in OnStart. A second, page-based path (addNewMessage, removeMore, setPage, DragFinishedEvent)
 * lays pooled mail items out four per page in 750-unit columns, with one page-marker object per
 * page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;

/// <summary>
/// Modal mail window; the constructor points the static instance at the newest window, and destroy
/// sets it back to null.
/// </summary>
public class MailWindow : Window
{
    private ArrayList btnList =null;
    /// <summary>
    /// Zero-based page index read by setPage and DragFinishedEvent; setPage clamps it to the range
    /// 0 to pageShowList.Count - 1.
    /// </summary>
    public int index = 0;			//用来记录显示页码
    private GameObject MailPagePrb;
    public MailContentPanel ContentPanel;
    private MailListPanel ListPanel;
    private GameObject btnPanel= null;
    public GameObject mailPanel = null;
    private GameObject mailGrid = null;
    private List<GameObject> pageShowList;		//页码列表
    private List<GameObject> MailPageList;	//内容页列表    
    private List<GameObject> MailItemPrbList;
    private TabbedPane tabbed = null;
    private UILabel noMailTip;
    UIPanel uip;
    private UIDraggablePanel dp;
	
    public static MailWindow instance;
    public static MailItemPrb currentSelect;							//选中时的prefab
    private UILabel tipMailLal;           
    UIGrid pageGrid;
    UISprite rightBg;
    UISprite leftBg;
    MailItemPrb mpg;
    private CheckBox Tocheseeall;
    private Button DeleteBtn;
    private Button ReceiveBtn;
    private GameObject LeftPanel;
    private GameObject RightPanel;
    private MoneyLabel Copper;
    private MoneyLabel Gold;
    private MoneyLabel Bindgold;
    private List<ToolImage> Attachmenticon;
    private UILabel Mestxt;
    private UILabel Titletxt;
    private UILabel Sendertxt;
    private DragList dragList;
    private BoxCollider widgetCollider;
    private LuaButtonList buttonList;
    private GameObject tempmailItemPanel;
    /// <summary>
    /// Row slot (1 to 3) within the current page for a mail item that does not start a page; used
    /// to compute its y offset.
    /// </summary>
    private int tempHeight;
    public MailWindow():base()
    {
        instance = this;
        isModel = true;
        isDispose = true;
    }


    /// <summary>
    /// The item pool component is added only when MailItemPool reports none exists yet, so one pool
    /// is shared. The mediator registered here is removed by name in destroy. initUI runs last, so
    /// its widgets exist before anything reads them.
    /// </summary>
    protected override void OnStart()
    {
        btnList = new ArrayList();	
        MailItemPrbList = new List<GameObject>();
        MailPageList = new List<GameObject>();			//内容页列表
        pageShowList = new List<GameObject>();
		
        if (!MailItemPool.isHaveCreate)
        {
            content.AddComponent<MailItemPool>();
        }
        AppFacade.getInstance().RegisterMediator(new MailMediator(this));

        initUI();
    }


    protected void initUI()
    {
        //窗口背景
        setSize(870, 525);
        // Clears select-all left over from an earlier opening of the window, so delete does not
        // fall into the delete-all branch by mistake.
        MailManager.GetInstance().isallselect = false;

        this.gameObject.name = "mail";
        buttonList = UICreate.create<LuaButtonList>(content, -140f, 30f, 0f);
        buttonList.setType((int)LuaButtonList.ListType.SOCIALIZE, "mail", "ButtonSwitch");

        LeftPanel = UICreate.createGameObject(content, 0, 0, 0);
        LeftPanel.name = "LeftPanel";

        RightPanel = UICreate.createGameObject(content, 0, 0, 0);
        RightPanel.name = "RightPanel";

        //左侧
        //标题页，邮件列表
        UISprite boardleft = UICreate.createUISprite(LeftPanel, "board2", 434f, -236f);
        boardleft.SetDimensions(832, 436);

        UISprite spline = UICreate.createUISprite(boardleft.gameObject, "window_jiange", -35, 0);//线
        spline.depth = boardleft.depth + 1;
        spline.transform.localEulerAngles = new Vector3(0, 180, 0);
        spline.transform.localPosition = new Vector3(-35, 0, 0);
        spline.SetDimensions(40, 436);

        UISprite board1 = UICreate.createUISprite(boardleft.gameObject, "board1", 181.2f, 190f);
        board1.SetDimensions(470, 53);

        Titletxt = UICreate.createLabelType(board1.gameObject, "", 127022, 560, -100, 1, 1, 20);
        Titletxt.pivot = UIWidget.Pivot.Center;
        Titletxt.transform.localPosition = new Vector3(0, 0, 0);

        // Vertical list of MailCell rows, each 75 high and 358 wide; when the data is laid out,
        // onComplete calls OnComplete, which selects the first row.
        dragList = new DragList(LeftPanel, new Vector4(0, -176f, 358, 426), DragList.Horizontal, "dragList");
        dragList.setCell<MailCell>(75, 358);
        dragList.setLocation(200, -64);
        dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
        dragList.setBarVisible(false);
        dragList.dragable(true);
        dragList.isNeedRePostion = true;
        dragList.onComplete = OnComplete;
        // One depth above the parent, so the list draws over the window boards.
        int lvl = getParentDepth() + 1;
        dragList.depth = lvl;



        Sendertxt = UICreate.createLabelType(RightPanel, LanUtil.getValue(310564), 127022, 400, -92, 1, 1, 20);//发件人
        Sendertxt.pivot = UIWidget.Pivot.Left;
        Sendertxt.transform.localPosition = new Vector3(400, -90, 0);

        UISprite line = UICreate.createUISprite(RightPanel, "Line", 615, -115, null, null);
        line.SetDimensions(480, 5);
        //内容区
        GameObject content1 = UICreate.createGameObject(RightPanel, 452f, -94f, 0);
        // Body text sits inside a soft-clipped vertical scroll view with a 450x150 visible region;
        // Mestxt grows in height, so long text scrolls instead of being cut.
        UIScrollView scroll = NGUITools.AddChild<UIScrollView>(content1.gameObject);

        UIPanel uiPanel = scroll.GetComponent<UIPanel>();
        uiPanel.depth = getParentDepth() + 1;
        uiPanel.clipping = UIDrawCall.Clipping.SoftClip;
        uiPanel.baseClipRegion = new Vector4(174, -115f, 450, 150);//裁剪区域

        scroll.transform.localPosition = new Vector3(-10, 0, 0);
        scroll.movement = UIScrollView.Movement.Vertical;


        GameObject MsgContentGrid = UICreate.createGameObject(scroll.gameObject, 0, 0, 0);


        Mestxt = UICreate.createLabelType(MsgContentGrid, "", 124022, 22, -280, 440, 100, 20); //内容
        Mestxt.name = "Mestxt";
        Mestxt.pivot = UIWidget.Pivot.TopLeft;
        Mestxt.spacingY = 2;
        Mestxt.overflowMethod = UILabel.Overflow.ResizeHeight;
        Mestxt.transform.localPosition = new Vector3(-45f, -50f);
        // The collider plus UIDragScrollView lets drags on the text move the scroll view;
        // initShowdata turns the collider on only for tall text.
        widgetCollider = MsgContentGrid.AddComponent<BoxCollider>();
        widgetCollider.center=new Vector2(174,-308);
        widgetCollider.size = new Vector2(440,627);
        MsgContentGrid.transform.gameObject.AddComponent<UIDragScrollView>();
 
        Attachmenticon = new List<ToolImage>();//附加



        ToolImage tooview;
        // Five hidden attachment slots at x = 433 + 90*i (433, 523, 613, 703, 793); initShowdata
        // fills them in item order and names each with its item id for onTipClick.
        for (int i = 0; i < 5; i++)
        {
            tooview = UICreate.createGameObject(RightPanel, 433+90*i, -348f, 0).AddComponent<ToolImage>();
            tooview.setPackImageDepth( getParentDepth() + 1);
            tooview.cellType = PackConfig.cellClickType.NONE;
            tooview.onClick = onTipClick;
            tooview.gameObject.SetActive(false);
            Attachmenticon.Add(tooview);
        }
        
        // Each currency label sits in its own board sprite (copper at x 470, bind gold at 620,
        // gold at 770); the sprite is the object shown or hidden.
        UISprite  moneysuppe0 = UICreate.createUISprite(RightPanel, "board2", 470f, -424f);//铜钱
        moneysuppe0.SetDimensions(120, 28);
        Copper = UICreate.createMoneyLabel(moneysuppe0.gameObject, 1, -56f, 0f);

        UISprite  moneysuppe2 = UICreate.createUISprite(RightPanel, "board2", 770, -424f);//元宝
        moneysuppe2.SetDimensions(120, 28);
        Gold = UICreate.createMoneyLabel(moneysuppe2.gameObject, 3, -56f, 0f);

        UISprite  moneysuppe1 =UICreate.createUISprite(RightPanel, "board2", 620f, -424f );//绑定元宝
        moneysuppe1.SetDimensions(120, 28);
        Bindgold = UICreate.createMoneyLabel(moneysuppe1.gameObject, 2, -56f, 0f);


        //全选  Color
        Tocheseeall = UICreate.createCheckBox(content, LanUtil.getValue("117004"), 38,-484);
        Tocheseeall.name = "Tocheseeall";
        Tocheseeall.onClick = onBoxHander;
        Tocheseeall.fontSize = 26;
        // Label colour given as RGB 60, 100, 110 out of 255.
        Tocheseeall.setLabelColor(new Color( 60.0f/ 255.0f, 100.0f/ 255.0f, 110.0f/ 255.0f));


        DeleteBtn = UICreate.createButton(content,LanUtil.getValue("117005"), 660, -484, 154, 56,28);
        DeleteBtn.name = "DeleteBtn";
        DeleteBtn.styleName = "ButtonCheng";
        DeleteBtn.setDepth(2);
        // Both buttons share onClickHandler, which branches on the GameObject name, so these names
        // must match the strings in its switch.
        DeleteBtn.onClick = onClickHandler;
        DeleteBtn.setSize(120, 50);

        ReceiveBtn =  UICreate.createButton(content, LanUtil.getValue("117006"), 790, -484, 154, 56,28);
        ReceiveBtn.name = "ReceiveBtn";
        ReceiveBtn.styleName = "ButtonOrange";
        ReceiveBtn.setDepth(2);
        ReceiveBtn.onClick = onClickHandler;
        ReceiveBtn.setSize(120, 50);


        //信件提示
        tipMailLal = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        tipMailLal.transform.localPosition = new Vector3(775f, -34.6f, 0f);
        tipMailLal.pivot = UIWidget.Pivot.Right;


        // Hidden here; addNewMessage shows it when it receives an empty list.
        noMailTip = UICreate.CreateTipLabel(content, LanUtil.getValue(100044), 193, -225);
        noMailTip.name = "noMailTip";
        noMailTip.gameObject.SetActive(false);

        // The right pane starts blank with all money boxes hidden. initlistdata runs last because
        // it may call initShowdata, which needs these labels.
        Copper.transform.parent.gameObject.SetActive(false);
        Gold.transform.parent.gameObject.SetActive(false);
        Bindgold.transform.parent.gameObject.SetActive(false);
        Sendertxt.text = "";
        Titletxt.text = "";
        Mestxt.text = "";
        initlistdata();


    }

    /// <summary>
    /// The icon's name holds the item id set in initShowdata; it is resolved to a ToolVO and opened
    /// in the item detail view.
    /// </summary>
    public void onTipClick(GameObject go)
    {
        ToolVO vo = MoreUtil.getVoById(go.name);       
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo);
    }

    /// <summary>
    /// Hides select-all until Choicefirst shows it again once the list has been laid out. Mails are
    /// copied into a List&lt;object&gt; for setListData. With no mail, the selected cell is cleared
    /// and the right pane blanked; otherwise the list is sorted oldest first and reversed, so the
    /// newest mail is on top.
    /// </summary>
    public void initlistdata()
    {
        Tocheseeall.gameObject.SetActive(false);
        if (dragList == null)
            return;
        List<object> list = new List<object>();
        foreach (msg.Email email in MailManager.GetInstance().emailList)
        {
            list.Add(email);
        }
        if (list.Count <= 0)
        {
            MailManager.GetInstance()._MailCell = null;            
            initShowdata();
        }
        else
        {
            list.Sort(TimeSort);
            list.Reverse();
        }
        dragList.setListData(list);
    }

    /// <summary>
    /// Orders by createTm ascending and never returns 0: equal times give 1 whichever way they are
    /// compared. Example: createTm 100 against 200 gives -1, so 100 sorts first, and after Reverse
    /// 200 is shown first.
    /// </summary>
    private int TimeSort(object a, object b)
    {
        if ((a as msg.Email).createTm >= (b as msg.Email).createTm)
        {
            return 1;
        }
        return -1;
    }

    /// <summary>
    /// Waits 0.2 seconds before selecting; Invoke finds the method by its string name, so renaming
    /// Choicefirst would stop the call without any error.
    /// </summary>
    private void OnComplete(GameObject go)
    {
        Invoke("Choicefirst", 0.2f);
    }
    /// <summary>
    /// Scrolls to page 1 and runs the first cell's click handler as if it were tapped, then shows
    /// select-all.
    /// </summary>
    private void Choicefirst()
    {
        dragList.jumpToPage(1,true);
        (dragList.getTileList.cellList[0].gameObject.GetComponent<MailCell>()).onAllClick(dragList.getTileList.cellList[0].gameObject);
        Tocheseeall.gameObject.SetActive(true);
    }

    /// <summary>
    /// Returns early if the labels have not been built yet. All slots and money boxes are reset
    /// first, so values from the previously shown mail never linger.
    /// </summary>
    public void initShowdata()
    {
        if (Sendertxt == null)
            return;
        foreach (ToolImage toolimage in Attachmenticon)
        {
            toolimage.gameObject.SetActive(false);
        }
        Copper.transform.parent.gameObject.SetActive(false);
        Gold.transform.parent.gameObject.SetActive(false);
        Bindgold.transform.parent.gameObject.SetActive(false);
        if (MailManager.GetInstance()._MailCell == null)
        {
            Sendertxt.text = "";
            Titletxt.text = "";
            Mestxt.text = "";
        }
        else
        {
            msg.Email data = MailManager.GetInstance()._MailCell.Emaildata;
            Sendertxt.text = LanUtil.getValue(310564) + data.sender;//发件人
            Titletxt.text = data.content.title;
            // Two full-width spaces indent the first line of the body.
            Mestxt.text = "　　" + data.content.txt;
            //附件
            if (data.isAttach)
            {
                // Slot i follows the order of attachment.itemList, so the first item uses the
                // leftmost icon.
                int i = 0;
                foreach (msg.SingleItem item in data.attachment.itemList)
                {
                    Attachmenticon[i].Value = MoreUtil.getVoById(item.itemId.ToString());
                    Attachmenticon[i].counts = item.count;
                    Attachmenticon[i].name = item.itemId.ToString();
                    Attachmenticon[i].gameObject.SetActive(true);
                    i++;
                }
                // Each currency box is shown only when its amount is non-zero.
                if (data.attachment.gold != 0)
                {
                    Gold.setText(data.attachment.gold.ToString());
                    Gold.transform.parent.gameObject.SetActive(true);
                }
                if (data.attachment.bindGold != 0)
                {
                    Bindgold.setText(data.attachment.bindGold.ToString());
                    Bindgold.transform.parent.gameObject.SetActive(true);
                }
                if (data.attachment.copper != 0)
                {
                    Copper.setText(data.attachment.copper.ToString());
                    Copper.transform.parent.gameObject.SetActive(true);
                }
  
            }
            // Receive is clickable and coloured only when the shown mail has attachments.
            ReceiveBtn.enable = data.isAttach;
            ReceiveBtn.SetBtnGray(!data.isAttach);
            // Text shorter than 140 fits inside the 150-high clip region, so dragging is turned
            // off for it.
            if (Mestxt.height >= 140)
            {
                widgetCollider.enabled = true;
            }
            else
            {
                widgetCollider.enabled = false;
            }
        }
    }
    /// <summary>
    /// Saves the checkbox state in MailManager, then applies it to every MailCell child of the
    /// list.
    /// </summary>
    void onBoxHander(GameObject go)
    {
        //点击全选按钮		
        CheckBox box = go.GetComponent<CheckBox>();
        MailManager.GetInstance().isallselect = box.Selected;
        for (int i = 0; i < dragList.getTileList.transform.childCount; i++)
        {
            dragList.getTileList.transform.GetChild(i).GetComponent<MailCell>().ToSelected(box.Selected);
        }
    }

    /// <summary>
    /// A horizontal drag of 15 units or more in either direction moves one page: a rightward drag
    /// (positive delta) lowers index by one, a leftward drag raises it. Then only the page marker
    /// at index is highlighted.
    /// </summary>
    void DragFinishedEvent()
    {
        if (mailPanel == null) return;
        if (UICamera.currentTouch != null && (UICamera.currentTouch.totalDelta.x >= 15 || UICamera.currentTouch.totalDelta.x <= -15))
        {
            index = index - (int)Mathf.Sign(UICamera.currentTouch.totalDelta.x);
            setPage(index);
        }
        MailPagePrb prb;
        for (int i = 0; i < pageShowList.Count; i++)
        {
            prb = pageShowList[i].GetComponent<MailPagePrb>();
            prb.setChoose(i == index);
        }
    }
    /// <summary>
    /// Works from the field index, not the pageIndex argument. Index is forced to 0 when it is not
    /// positive or when the clip region's x is not positive, and capped at the last page. The panel
    /// then springs to x = 470 - index*740 with strength 10; for example, index 2 gives -1010.
    /// </summary>
    public void setPage(int pageIndex)
    {
        if (uip.baseClipRegion.x <= 0 || index <= 0)
            index = 0;
        if (index > pageShowList.Count - 1)
            index = pageShowList.Count - 1;

        SpringPanel.Begin(uip.gameObject, new Vector3(470 - index * 740, -458, 0), 10f);
    }


    /// <summary>
    ///  删除、提取 激活操作
    /// </summary>
    /// <param name="go"></param>
    void onClickHandler(GameObject go)
    {
        string goname = go.name;
        switch (goname)
        {
            case "DeleteBtn":
                if (MailManager.GetInstance()._MailCell == null)
                {
                    return;
                }
                if (!MailManager.GetInstance().isallselect)
                {
                    if (!MailManager.GetInstance().operationlist.Contains(MailManager.GetInstance()._MailCell.Emaildata.uuid))
                    {
                        MailManager.GetInstance().operationlist.Add(MailManager.GetInstance()._MailCell.Emaildata.uuid);
                    }
                    if (MailManager.GetInstance().ishaveAttach(MailManager.GetInstance().operationlist))
                    {
                        MyAlert.getInstance().showWindow(LanUtil.getValue("117007"),new MyAlert.ConfirmCallback(MyAlertcallback),"",null,(int)MyAlert.Style.BUTTON2, false, 24, 400, 250, getParentDepth() + 10,true);
                        return;
                    }
                    else
                    {
                        AppFacade.getInstance().SendNotification("sDeleteMail"); 
                    }
                }
                else
                {
                    AppFacade.getInstance().SendNotification("sALLDeleteMail");
                }

                // Resets select-all in both the checkbox and MailManager so the next action starts
                // from single selection.
                Tocheseeall.Selected = false;
                MailManager.GetInstance().isallselect = false;
                break;
            // Adds the shown mail to operationlist without duplicates, then asks the mediator to
            // collect attachments.
            case "ReceiveBtn":
                if (MailManager.GetInstance()._MailCell == null)
                {
                    return;
                }
                else
                {
                    if (!MailManager.GetInstance().operationlist.Contains(MailManager.GetInstance()._MailCell.Emaildata.uuid))
                    {
                        MailManager.GetInstance().operationlist.Add(MailManager.GetInstance()._MailCell.Emaildata.uuid);
                    }
                    //发送消息
                        AppFacade.getInstance().SendNotification("sSubmitAttachment");
                    Tocheseeall.Selected = false;
                    MailManager.GetInstance().isallselect = false;
                }
                break;
        }
    }

    /// <summary>
    /// Only unticks the cells; isallselect and the checkbox keep their state.
    /// </summary>
    public void CancelallSelected()
    {
        for (int i = 0; i < dragList.getTileList.transform.childCount; i++)
        {
            dragList.getTileList.transform.GetChild(i).GetComponent<MailCell>().ToSelected(false);
        }
    }

    /// <summary>
    /// Receive is enabled only when some mail in operationlist has attachments.
    /// </summary>
    public void setBtnIsGray()
    {
        bool isActive = MailManager.GetInstance().ishaveAttach(MailManager.GetInstance().operationlist);
        ReceiveBtn.enable = isActive;
        ReceiveBtn.SetBtnGray(!isActive);
    }
	
	/// <summary>
	/// Runs only after the player confirms deleting mail that has attachments.
	/// </summary>
	private void MyAlertcallback()
    {
        AppFacade.getInstance().SendNotification("sDeleteMail");
        Tocheseeall.Selected = false;
        MailManager.GetInstance().isallselect = false;
    }

    /// <summary>
    /// A null list counts as zero. Surplus items are taken off the end and returned to the pool.
    /// When the removed item's index is a multiple of 4, it was first on its page, so that page and
    /// its marker are destroyed. Example: 9 items down to 5 removes index 8 (page 3 goes), then 7,
    /// 6 and 5, leaving 2 pages.
    /// </summary>
    private void removeMore(List<ProtoMailInfo> newList)
    {
        int newCount = newList == null ? 0 : newList.Count;
        if (newCount >= MailItemPrbList.Count)
            return;
        int count = 0;
        while (newCount < MailItemPrbList.Count)
        {
            count = MailItemPrbList.Count - 1;
            MailItemPool.PoolObject(MailItemPrbList[MailItemPrbList.Count - 1]);
            if ((count) % 4 == 0)
            {
                GameObject.Destroy(pageShowList[pageShowList.Count - 1]);
                GameObject.Destroy(MailPageList[MailPageList.Count - 1]);
                pageShowList.RemoveAt(pageShowList.Count - 1);
                MailPageList.RemoveAt(MailPageList.Count - 1);
            }
            MailItemPrbList.Remove(MailItemPrbList[MailItemPrbList.Count - 1]);
        }
        if (index == pageShowList.Count - 1)
            index = pageShowList.Count - 1;
        // Re-clamps the page after pages were removed and refreshes the marker highlight.
        setPage(index);
        DragFinishedEvent();
    }

    /// <summary>
    /// 创建页码显示
    /// </summary>
    /// <param name="newList">消息list</param>
    public void addNewMessage(List<ProtoMailInfo> newList,int mailNumber =0)
    {
        if (mailNumber != 0)
        {
            tipMailLal.gameObject.SetActive(true);
            tipMailLal.text = string.Format(LanUtil.getValue(100057), mailNumber);
        }
        else
        {
            tipMailLal.gameObject.SetActive(false);
        }
        noMailTip.gameObject.SetActive(false);
        if (newList == null || newList.Count == 0)
        {
            noMailTip.gameObject.SetActive(true);
            removeMore(newList);

        }
        else
        {
            int oldCount = MailItemPrbList.Count;
            removeMore(newList);

            int i2 = newList.Count;
            for (int i = 0; i < i2; ++i)
            {
                if (i < oldCount)
                {
                    mpg = MailItemPrbList[i].GetComponent<MailItemPrb>();
                    mpg.setData(newList[i]);
                    // After reused items, new items that do not start a page are added to the last
                    // existing page.
                    tempmailItemPanel = MailPageList[MailPageList.Count - 1];
                    continue;
                }               
                if (i % 4 == 0)
                {
                    // mail分页                   
                    tempmailItemPanel = new GameObject();
                    tempmailItemPanel.transform.parent = mailGrid.transform;
                    tempmailItemPanel.transform.localScale = Vector3.one;
                    tempmailItemPanel.transform.localPosition = new Vector3(MailPageList.Count * 750, 0f, 0f);
                    MailPageList.Add(tempmailItemPanel);
                    tempmailItemPanel.name = "itemPanels" + MailPageList.Count;
                	// 页码
                    MailPagePrb = PrefabsUtil.getMailPagePrefab();
                    
                    MailPagePrb.transform.parent = pageGrid.transform;
                    MailPagePrb.transform.localScale = Vector3.one;
                    pageShowList.Add(MailPagePrb);
                    MailPagePrb.name = "itemPage" +pageShowList.Count;

                    //item
                    GameObject obj = MailItemPool.getMailPrefabs();
                    obj.name = "mail" + MailItemPrbList.Count;
                     //添加拖拽脚本UIDragPanelContents
                    if (obj.GetComponent<UIDragPanelContents>() == null)
                    {
                        UIDragPanelContents drgPanel = obj.AddComponent<UIDragPanelContents>();
                        drgPanel.draggablePanel = dp;
                    }
                    else
                    {
                        obj.GetComponent<UIDragPanelContents>().draggablePanel = dp;
                    }
                    obj.transform.parent = tempmailItemPanel.transform;
                    obj.transform.localPosition = new Vector3(-196f, 338, -1f);
                    obj.transform.localScale = Vector3.one;

                    mpg = obj.GetComponent<MailItemPrb>();
                    mpg.setData(newList[i]);
                    MailItemPrbList.Add(obj);

                    continue;
                }
                
                tempHeight = i % 4;
                //mail
                GameObject newmailPanel = MailItemPool.getMailPrefabs();

                newmailPanel.name = "mail" + MailItemPrbList.Count;
                 //添加拖拽脚本UIDragPanelContents
                if (newmailPanel.GetComponent<UIDragPanelContents>() == null)
                {
                    UIDragPanelContents drgPanel = newmailPanel.AddComponent<UIDragPanelContents>();
                    drgPanel.draggablePanel = dp;
                }
                else
                {
                    newmailPanel.GetComponent<UIDragPanelContents>().draggablePanel = dp;
                }
               

                newmailPanel.transform.parent = tempmailItemPanel.transform;
                newmailPanel.transform.localPosition = new Vector3(-196f, (338 - (90 * tempHeight)), -1f);
                mpg = newmailPanel.GetComponent<MailItemPrb>();
                mpg.setData(newList[i]);

                newmailPanel.transform.localScale = Vector3.one;
                MailItemPrbList.Add(newmailPanel);

            }

            // The panel is activated, moved to page 0 with markers updated, then switched off and
            // on again, and the page grid is marked to reposition its markers.
            mailPanel.SetActive(true);//启动，效果

            setPage(0);
            DragFinishedEvent();

            mailPanel.SetActive(false);
            mailPanel.SetActive(true);
            pageGrid.repositionNow = true;
        }
    }

    public override void show()
    {
        base.show();
    }

    /// <summary>
    /// Clears pending selections so they do not carry into the next window, calls
    /// MailManager.ishaveunlook, drops the static instance and removes the mediator by name before
    /// the base teardown.
    /// </summary>
    public override void destroy()
    {
        MailManager.GetInstance().operationlist.Clear();
        MailManager.GetInstance().ishaveunlook();
        noMailTip.text="";
        noMailTip = null;
        if (rightBg != null)
        {
            rightBg = null;
        }
        instance = null;
        AppFacade.getInstance().RemoveMediator("MailMediator");
        base.destroy();
    }
}
