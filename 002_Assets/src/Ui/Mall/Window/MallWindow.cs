/*
 * Builds and drives the mall window. Awake and OnStart start atlas loads and register a
 * MallMediator. When the mall atlas arrives, initUI builds the background and requests the
 * selected store through "sGetMallInfo", while OnLaterStart builds the tab list, the money labels
 * and a DragList grid of MallItemCell. Replies come back through the mediator into setData,
 * RefreshMallData and setMallBuyItem, which fill or patch the grid and money display. selectIndex
 * is static, so the chosen tab carries over to the next instance until destroy resets it to the
 * limit tab.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 商城界面
/// </summary>
public class MallWindow : ActvityBaseWindow
{
    /// <summary>
    /// Holds the last Hashtable from setData or from a limit-tab RefreshMallData, with keys built
    /// by MallProxy.SetMallData.
    /// </summary>
    private Hashtable mallDataOld = null;
    /// <summary>
    /// Set in Awake; getInstance creates a bare GameObject with this component when it is null.
    /// </summary>
    public static MallWindow instance;
    private MallMediator mediator;

    private AssemblyCSharp.DragList dragList;

    private UISprite moneyBg1;//背景
    private UISprite moneyBg2;

    private UISlicedSprite glodIcon;
    private UISlicedSprite bindGoldIcon;

    private UILabel mallDescText;

    private UILabel goldText;
    private UILabel bindGoldText;

    private SimpleBg NPCGril;

    private UISprite RightDownIcon;//右下角的图标

    private UISprite contentBG;//背景

    [HideInInspector]
    public UIAtlas mallAtlas;
    [HideInInspector]
    public UIAtlas otherAtlas;

    //按钮列表
    private LuaActvityButtonList buttonList;

    /// <summary>
    /// A tab key into MallConfig.typeArr that picks which store is requested.
    /// </summary>
    public static string selectIndex = MallConfig.LIMIT;
    public static int storeId = 0;

    //目标信息
    private List<MallItemVO> mallList;

    /// <summary>
    /// Quantity passed to BuyWindow by OpenBuyDetail; it starts at 1 and is changed through
    /// setNumbuy.
    /// </summary>
    private int buynum = 1;

    /// <summary>
    /// Maps the text "1", "2", "3", "4" or "6" to the tab whose typeArr store id is that number;
    /// any other text selects LIMIT. A null argument leaves selectIndex unchanged. For example,
    /// OpenWindow(4L) becomes "4" and selects BINDGOLD.
    /// </summary>
    public override void SetOpenData(System.Object data)
    {
        if (data != null)
        {
            if (data.ToString() == "1")
            {
                selectIndex = MallConfig.LIMIT;
            }
            else if (data.ToString() == "2")
            {
                selectIndex = MallConfig.USUAL;
            }
            else if (data.ToString() == "3")
            {
                selectIndex = MallConfig.STRONGER;
            }
            else if (data.ToString() == "4")
            {
                selectIndex = MallConfig.BINDGOLD;
            }
            else if (data.ToString() == "6")
            {
                selectIndex = MallConfig.CONTOUR_SHOP;
            }
            else
            {
                selectIndex = MallConfig.LIMIT;
            }
        }
    }

    private List<AssemblyCSharp.CustomInlayButton> listInlayBtn = new List<AssemblyCSharp.CustomInlayButton>();

    /// <summary>
    /// Loads the otherToolIcon atlas asynchronously; otherAtlas stays null until loadOtherAtlas
    /// runs.
    /// </summary>
    void Awake()
    {
        instance = this;
        AssemblyCSharp.LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("otherToolIcon", "").Replace("?", ""),
            new AssemblyCSharp.LoadRequest.DownCompleteDelegate(loadOtherAtlas), null, null, null, AssemblyCSharp.LoadPriority.ICON);
    }

    /// <summary>
    /// The mediator is registered before initUI sends its request, so the "rGetMallInfo" reply can
    /// reach this window.
    /// </summary>
    protected override void OnStart()
    {
        styleName = styleType;
        gameObject.name = "Mall";

        mediator = new MallMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        setSize(870, 520);
        AssemblyCSharp.LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("mall", "").Replace("?", ""), new AssemblyCSharp.LoadRequest.DownCompleteDelegate(initUI), null, null, null, AssemblyCSharp.LoadPriority.ICON);
    }

    void loadOtherAtlas(AssemblyCSharp.LoadParam param)
    {
        otherAtlas = param.uiatlas;
    }


    /// <summary>
    /// Does nothing when the window is not shown. The mediator is removed before base.destroy so
    /// that later mall notifications no longer reach this instance.
    /// </summary>
    public override void destroy()
    {
        if (!isShow)
            return;
        GameCopyManager.getInstance().isCopyChargeEnter = false;
        selectIndex = MallConfig.LIMIT;
        targetPos = Vector3.zero;
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("mall", "uiatlas"));

        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();

        FuBenManager.getInstance().isFailPopUpStop = false;
    }

    /// <summary>
    /// Runs when the mall atlas finishes loading.
    /// </summary>
    protected void initUI(AssemblyCSharp.LoadParam param)
    {
        mallAtlas = param.uiatlas;

        NPCGril = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/shangcheng_pic1.png"), 280, -287, 0, 0, 0);
        NPCGril.transform.localPosition = new Vector2(726, -266);
        NPCGril.setSize(396, 504);

        UISprite board = UICreate.createUISprite(content, "window_board", 438, -230, null, null);
        board.SetDimensions(964, 440);

        mallDescText = UICreate.createLabel(content, "[3c646e]" + LanUtil.getValue("100103"), -41, -480, 100, 30, 20);
        mallDescText.effectStyle = UILabel.Effect.None;//描边
        mallDescText.pivot = UIWidget.Pivot.TopLeft;
        mallDescText.fontSize = 22;//字体大小

        // On first open mallDataOld is still null, so this only sets selectIndex; the request on
        // the next line does the loading.
        setMallType(selectIndex);
        // Sends the store id for the tab, for example 2 for USUAL.
        AppFacade.getInstance().SendNotification("sGetMallInfo", MallConfig.typeArr[selectIndex]);

    }

    /// <summary>
    /// The money backgrounds are created only once, behind null checks. setMoney runs last because
    /// it writes to the labels and icons built here.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        //按钮列表
        GameObject go = new GameObject();
        buttonList = go.AddComponent<LuaActvityButtonList>();
        go.name = "ButtonList";
        go.layer = content.layer;
        go.transform.parent = content.transform;
        buttonList.setType(0, selectIndex, "", 22, 0);

        //显示货币信息
        if (moneyBg1 == null)
        {
            moneyBg1 = UICreate.createUISprite(content, "board2", 580, -480, null, null);
            moneyBg1.SetDimensions(160, 30);
            moneyBg1.name = "moneyBg1";
            moneyBg1.depth = 1;
        }
        if (moneyBg2 == null)
        {
            moneyBg2 = UICreate.createUISprite(content, "board2", 393, -480, null, null);
            moneyBg2.SetDimensions(160, 30);
            moneyBg2.name = "moneyBg2";
            moneyBg2.depth = 1;

        }
        glodIcon = UICreate.createMoneyIcon(moneyBg1.gameObject, 3, -75, 0, -0.01f);
        glodIcon.depth = 2;
        glodIcon.name = "glodIcon";

        bindGoldIcon = UICreate.createMoneyIcon(moneyBg2.gameObject, 2, -75, 0, -0.01f);
        bindGoldIcon.depth = 2;
        bindGoldIcon.name = "bindGoldIcon";

        goldText = UICreate.createLabel(moneyBg1.gameObject, "0", -50, 0, 100, 30, 20);
        goldText.effectStyle = UILabel.Effect.None;//描边
        goldText.name = "goldText";
        goldText.pivot = UIWidget.Pivot.Left;
        goldText.fontSize = 25;
        goldText.depth = moneyBg1.depth + 1;

        bindGoldText = UICreate.createLabel(moneyBg2.gameObject, "0", -50, 0, 100, 30, 20);
        bindGoldText.name = "bindGoldText";
        bindGoldText.effectStyle = UILabel.Effect.None;//描边
        bindGoldText.pivot = UIWidget.Pivot.Left;
        bindGoldText.fontSize = 25;//字体大小
        bindGoldText.depth = moneyBg2.depth + 1;

        dragList = new AssemblyCSharp.DragList(content, new Vector4(140, -252f, 770, 420), AssemblyCSharp.DragList.Horizontal, "dragList");
        dragList.setCell<MallItemCell>(110, 385, 2, 1, -78, -90);
        dragList.setLocation(213, 20, 0);
        dragList.isHorizontalPage = false;
        dragList.depth = getParentDepth() + 1;
        setMoney();

    }

    /// <summary>
    /// 检测新手引导
    /// </summary>
    private void CheckNewbie()
    {


    }



    /// <summary>
    /// 创建飘窗
    /// </summary>
    /// <param name="msg">消息</param>
    public void CreateLabelMsg(string msg)
    {
        // Floats a short message above the window. It tweens 30 units upward and is destroyed
        // after one second.
        UILabel label = UICreate.createLabel(bg.gameObject, msg, 300, -505, 100, 30, 30);
        TweenPosition tween = label.gameObject.AddComponent<TweenPosition>();
        tween.from = label.transform.localPosition;
        tween.to = new Vector3(label.transform.localPosition.x, label.transform.localPosition.y + 30, label.transform.localPosition.z);

        label.gradientBottom = Color.cyan;
        label.applyGradient = true;
        label.depth = getParentDepth() + 100;

        GameObject.Destroy(label.gameObject, 1f);
    }

    /// <summary>
    /// Reuses the list cached under "mallList" in mallDataOld when there is one, and otherwise
    /// requests the tab's store again. While mallDataOld is null, only selectIndex changes.
    /// </summary>
    public void setMallType(string type)
    {
        selectIndex = type;

        if (mallDataOld != null)
        {
            mallList = mallDataOld["mallList"] as List<MallItemVO>;
            if (mallList != null)
            {
                setData(mallList);
            }
            else
            {
                AppFacade.getInstance().SendNotification("sGetMallInfo", MallConfig.typeArr[selectIndex]);
            }

        }
    }

    public void setNumbuy(int buyCount)
    {
        buynum = buyCount;
    }

    /// <summary>
    /// Patches counts only while the limit tab is selected. For each refreshed item it finds the
    /// first grid cell with the same id, updates its displayed count, and copies left_num into the
    /// cell's VO. Money is refreshed on every tab.
    /// </summary>
    public void RefreshMallData(object data)
    {
        if (selectIndex == MallConfig.LIMIT)
        {
            mallDataOld = data as Hashtable;
            List<MallItemVO> refreshedItems = mallDataOld["mall_list"] as List<MallItemVO>;
            for (int j = 0; j < refreshedItems.Count; j++)
            {
                for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
                {
                    MallItemVO vo = dragList.getTileList.cellList[i].data as MallItemVO;
                    if (vo.id == refreshedItems[j].id)
                    {
                        (dragList.getTileList.cellList[i] as MallItemCell).ChangeLimitCount((int)refreshedItems[j].left_num);
                        // Keeps the cell's data in step with the count it now shows.
                        vo.left_num = refreshedItems[j].left_num;
                        break;
                    }
                }
            }
        }
        setMoney();
    }

    /// <summary>
    /// 打开到某个商品的界面
    /// </summary>
    /// <param name="id"></param>
    public void OpenWindow(double id)
    {
        // Runs as a coroutine so that it can wait for the mall list to arrive.
        StartCoroutine(OpenBuyDetail(id));
    }

    /// <summary>
    /// 打开到某一页 (Window.windowsType), 同点它的页签
    /// </summary>
    public void OpenWindow(long type)
    {
        // Goes through SetOpenData so that numeric page types map to tabs exactly as they do on
        // open.
        SetOpenData(type.ToString());
        setMallType(selectIndex);
    }

    IEnumerator OpenBuyDetail(double id)
    {
        // Polls every 0.01 seconds until setData has filled mallList.
        while (mallList == null)
        {
            yield return new UnityEngine.WaitForSeconds(0.01F);
        }
        ToolVO toolVO = null;
        // An id whose decimal text starts with "112" is replaced by one of two fixed ids, chosen
        // by the character at index 10. Other ids are left unchanged.
        if (id.ToString().Substring(0, 3) == "112")
        {
            if (id.ToString()[10] == '1')
            {
                id = 1120030210101;
            }
            else if (id.ToString()[10] == '2')
            {
                id = 1120030210201;
            }
        }
        // Uses the first matching goods entry. Equipment also passes the entry to ItemDetailUtil.
        // The built VO gets count 1, the goods entry as mallData, and the yingDao flag.
        foreach (MallItemVO mVo in mallList)
        {
            if (mVo.id == id)
            {
                toolVO = MoreUtil.PackVo(id.ToString());
                EquipVO equipVo = toolVO as EquipVO;
                if (equipVo != null)
                {
                    AssemblyCSharp.ItemDetailUtil.mallVo = mVo;
                    AssemblyCSharp.ItemDetailUtil.SetTempState(id.ToString(), true);
                }

                toolVO.counts = 1;
                toolVO.mallData = mVo;
                toolVO.mallData.yingDao = true;
                break;
            }
        }

        // Without a match in the current store's list, only an error is logged.
        if (toolVO != null)
        {
            BuyWindow.getInstance().setData(toolVO);
            BuyWindow.getInstance().showWindow(LanUtil.getValue(310053), buynum, 0, 480, 502, 321, true);
        }
        else
        {
            UnityEngine.Debug.LogError("物品不在商城或所在商城类型给错了");
        }
    }

    public void setData(System.Object mallData)
    {
        // The grid is emptied first so that cells from the previous store do not linger.
        dragList.setListData(new List<System.Object>());
        mallDataOld = mallData as Hashtable;

        // Any limitTimeType other than 1 marks the store as a timed mall in MallConfig.isActivity.
        MallConfig.isActivity = (uint)mallDataOld["limitTimeType"] != 1;
        mallList = mallDataOld["mall_list"] as List<MallItemVO>;

        List<System.Object> items = new List<System.Object>();
        for (int i = 0; i < mallList.Count; i++)
        {
            items.Add(mallList[i]);
        }
        if (items != null && items.Count >= 0)
        {
            dragList.setListData(items);
        }
        setMoney();
    }

    /// <summary>
    /// 检测购买商品的信息
    /// </summary>
    /// <param name="result"></param>
    public void setMallBuyItem(System.Object result)
    {
        // The body is the msg.RetCode from the proxy. Code 0 shows the success text and any other
        // code shows the failure text.
        msg.RetCode retMsg = (msg.RetCode)result;

        if (retMsg.code == 0)
        {
            CreateLabelMsg(LanUtil.getValue(100104));
        }
        else
        {
            CreateLabelMsg(LanUtil.getValue(100105));
        }
    }

    public void setMoney()
    {
        // Needs the labels and icons created in OnLaterStart. mallDescText is null-checked below
        // because it is created separately in initUI.
        goldText.text = "[1e1e1e]" + PlayerData.getInstance().data.moneyData.gold.ToString();


        moneyBg2.gameObject.SetActive(true);
        glodIcon.spriteName = "money_3";
        glodIcon.SetDimensions(48, 38);
        bindGoldText.text = "[1e1e1e]" + PlayerData.getInstance().data.moneyData.bind_gold.ToString();


        if (mallDescText != null)
        {
            mallDescText.text = "[3c646e]" + LanUtil.getValue("100103");
        }
    }

    /// <summary>
    /// Returns the existing window, or attaches a new MallWindow to a fresh GameObject when there
    /// is none.
    /// </summary>
    public static MallWindow getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<MallWindow>();
        }
        return instance;
    }
}
