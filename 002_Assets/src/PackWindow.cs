/*
 * Builds and runs the bag window: a tab bar, the worn-equipment panel, a money bar with three
 * currency labels, eat/sell/sort buttons, and the item grid, which is created 0.1 seconds after
 * the rest of the layout. OnStart registers the window with the cooldown and tool-lock managers
 * and registers a PackMediator. The mediator's notifications arrive through the public handler
 * methods, which pass them on to the grid or the equipment panel. The mediator is live before the
 * grid exists, so some handlers check listContainer for null while others require the grid to be
 * built. destroy undoes each registration and unloads the window's atlases.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

/// <summary>
/// 背包窗体
/// </summary>
public class PackWindow : Window, IToolLock, ICoolDown
{
    
    //显示属性
    public static bool showWindow = false;

    //业务容器读取
    private PackMediator mediator;

    //背包列表容器
    private PackListContainer listContainer;

    //人物信息面板
    public static PlayerInfoEquip infoPanel;

    //按钮切换栏
    private LuaButtonList buttonList;

    //升阶特效
    private GameObject openMuddleEffect;

    //装备模型图片
    private ModelPlayer userModel;

    //装备模型数据
    private UsData modelData;

    //显示角色金钱显示
    private UILabel goldText, bindGoldText, copperText;

    //显示角色金钱背景
    private UISprite moneyBg;

    //显示角色金钱组
    private GameObject moneyGroup;

    //显示角色金钱图标
    private UISprite moneyIcon;

    //文字-		整理
    private UILabel sortLabel;

    //文字-		一键卖出
    private UILabel saleLabel;

    //整理按钮
    private Button sortBtn;

    //出售按钮
    private Button saleBtn;

    //吞噬按钮
    private Button petEatBtn;

    //静态唯一实例
    public static PackWindow instance;

    //背包图片资源
    private UIAtlas packAtlas;

    //全局化容器层级
    public static int parentDepth;

    /// <summary>
    /// Seconds left on the sort button's lockout; SetClickTime counts it down from 6 and puts it
    /// back to 6 when done.
    /// </summary>
    private int reSetTime=6;
    //临时格子index
    private int tempCellIndex;

    /// <summary>
    /// Equipment slot kept by upgradeEffect until checkEffect sees the upgrade effect finish.
    /// </summary>
    private int index;
    private void Awake()
    {
        // Static handle to the open bag window, set in Awake so it exists before OnStart runs.
        instance = this;
    }

    protected override void OnStart()
    {
        //需要模拟场景
        isHaveModel = true;
        // Static open flag; destroy clears it again.
        showWindow = true;

        //初始化界面
        StartCoroutine(initUI());

        // Cooldown callbacks (notifyCooling) and tool locks (toolLock) both go to listContainer,
        // which only exists after delayCreateList, so notifyCooling checks for null first.
        GlobalVar.coolManager.registerCoolDown(this);

        GlobalVar.toolLockManager.registerLock(this, 2);

        // When the mediator is registered, the UI coroutine has only run up to its first yield, so
        // early notifications can reach the window before the labels and grid exist.
        mediator = new PackMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
    }

    public override void destroy()
    {
        // 取消强化任务指引
        StrongManager.GetInstance().m_strongFuntionType = "NONE";

        // Teardown order: flags and notifications first, then the child panels are disposed,
        // timers and atlases released, and the mediator removed before base.destroy removes the
        // objects.
        showWindow = false;
        AppFacade.getInstance().SendNotification("sSetHellTelvarelModel", true);
        AppFacade.getInstance().SendNotification("rSingleBagEff",true);

        //清理注册门面
        if (infoPanel != null)
        {
            infoPanel.dispose();
            infoPanel = null;
        }
        if (listContainer != null)
        {
            listContainer.dispose();
            listContainer = null;
        }

        if (moneyIcon != null) moneyIcon = null;
        // Stops any running sort countdown and resets it, so the next opening starts again from 6
        // seconds.
        CancelInvoke("SetClickTime");
        reSetTime = 6;

        if (sortBtn != null) sortBtn = null;
        if (saleBtn != null) saleBtn = null;
        // Releases the two atlases loaded for this window by their model paths.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("pack", "uiatlas"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("shizhuang", "uiatlas"));
        
        // Removes the mediator so no further notifications reach this window.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);

        //清理物品提示框
        AppFacade.getInstance().SendNotification("sOpenPackItemTips", -1);

        base.destroy();
    }

    IEnumerator initUI()
    {
        // This part runs synchronously inside OnStart up to the yield; the rest of the layout is
        // built one frame later.
        setSize(1000, 530);
        this.gameObject.name = "pack";
        yield return 1;

         //左侧列表切换栏
        this.buttonList = new GameObject("ButtonList").AddComponent<LuaButtonList>();
        this.buttonList.gameObject.layer = this.content.layer;
        this.buttonList.gameObject.transform.parent = this.content.transform;
        this.buttonList.gameObject.transform.localPosition = new Vector3(-127f, -7f, 0.0f);
        this.buttonList.setType(3, "pack", "ButtonSwitch");



        //人物穿戴装备信息面板
        GameObject infoObj = new GameObject();
        // Set before AddComponent so the depth is already in place when the panel component is
        // created.
        PlayerInfoEquip.depth = getParentDepth();
        infoPanel = infoObj.AddComponent<PlayerInfoEquip>();
        infoObj.name = "PlayerInfoPanel";
        infoObj.layer = this.content.layer;
        infoObj.transform.parent = this.content.transform;
        infoPanel.transform.localPosition = new Vector3(80f, -114f, 0.0f);
        infoPanel.imageType = PackConfig.cellClickType.BODY_EQUIP;


        moneyGroup = new GameObject();
        moneyGroup.transform.parent = this.transform;
        moneyGroup.transform.localPosition = new Vector3(26f, -570f, 0f);
        moneyGroup.transform.localScale = Vector3.one;
        moneyGroup.name = "moneyGroup";
        // Three frames spaced 163 apart, at x = 77, 240 and 403, each sized 140 by 30.
        for (int i = 0; i < 3; i++)
        {
            //挡铜、银、金的石头框框
            moneyBg = UICreate.createUISprite(moneyGroup.gameObject, "iconx_kuang", 77 + 163 * i, 15, null, null);
            moneyBg.SetDimensions(140, 30);
            moneyBg.name = "moneyBg_" + i;
        }
        // One icon per currency; moneyIcon is reused and ends up holding the last icon created.
        moneyIcon = UICreate.createUISprite(moneyGroup.gameObject, "money_3", 172, 15, null, null);
        moneyIcon.depth = 1;
        moneyIcon.SetDimensions(48, 37);
        moneyIcon.name = "money_3";
        moneyIcon = UICreate.createUISprite(moneyGroup.gameObject, "money_2", 336, 15, null, null);
        moneyIcon.depth = 1;
        moneyIcon.SetDimensions(48, 37);
        moneyIcon.name = "money_2";
        moneyIcon = UICreate.createUISprite(moneyGroup.gameObject, "money_1", 17, 15, null, null);
        moneyIcon.depth = 1;
        moneyIcon.SetDimensions(48, 37);
        moneyIcon.name = "money_1";

    //金，银，铜文字 
        goldText = UICreate.createLabel(moneyGroup, "", 0, 0, 100, 30, 20);
        goldText.name = "goldText";
        // The right pivot anchors each amount's right edge at its x position, so longer numbers
        // grow leftward.
        goldText.pivot = UIWidget.Pivot.Right;
        goldText.transform.localPosition = new Vector3(198F, 15F, 0F);
        goldText.effectStyle = UILabel.Effect.None;
        goldText.color = LabelColorUtil.GetColor("1E1E1E");//(30, 30, 30, 255)

        bindGoldText = UICreate.createLabel(moneyGroup, "", 0, 0, 100, 30, 20);
        bindGoldText.name = "bindGoldText";
        bindGoldText.pivot = UIWidget.Pivot.Right;
        bindGoldText.transform.localPosition = new Vector3(362F, 15F, 0F);
        bindGoldText.effectStyle = UILabel.Effect.None;
        bindGoldText.color = LabelColorUtil.GetColor("1E1E1E");

        copperText = UICreate.createLabel(moneyGroup, "", 0, 0, 100, 30, 20);
        copperText.name = "copperText";
        copperText.pivot = UIWidget.Pivot.Right;
        copperText.transform.localPosition = new Vector3(37F, 15F, 0F);
        copperText.effectStyle = UILabel.Effect.None;
        copperText.color = LabelColorUtil.GetColor("1E1E1E");

        //按钮
        petEatBtn = UICreate.createButton(gameObject, LanUtil.getValue(6069), 643, -552, 154, 56, 28);
        petEatBtn.name = "petEatBtn";
        petEatBtn.FontSize = 24;
        petEatBtn.onClick = onEatClick;
        petEatBtn.styleName = "ButtonAutono";
        petEatBtn.setDepth(getParentDepth() + 1);
        petEatBtn.setSize(130, 55);

        saleBtn = UICreate.createButton(gameObject, LanUtil.getValue(105102), 780, -552, 154, 56, 28);
        saleBtn.name = "saleBtn";
        saleBtn.FontSize = 24;
        saleBtn.onClick = onSaleClick;
        saleBtn.styleName = "ButtonOrange";
        saleBtn.setDepth(getParentDepth() + 1);
        saleBtn.setSize(130, 55);

        sortBtn = UICreate.createButton(gameObject, LanUtil.getValue(105103), 916, -552, 154, 56, 28);
        sortBtn.name = "sortBtn";
        sortBtn.FontSize = 24;
        sortBtn.onClick = onBtnClick;
        sortBtn.setDepth(getParentDepth() + 1);
        sortBtn.styleName = "ButtonOrangesale";
        sortBtn.setSize(130, 55);

        // First fill of the money labels; later refreshes go through the public updateMoney.
        updateMoney();

        // The item grid is built 0.1 seconds later in delayCreateList.
        Invoke("delayCreateList", 0.1f);
    }

    private void onEatClick(GameObject go)
    {
        // Opens the devour window through the menu notification rather than creating it here.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MWDevourWindow", 0, 0));
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }
    /// <summary>
    /// 打开时自动整理
    /// </summary>
    /// <returns></returns>
    IEnumerator AutoSort()
    {
        while (listContainer == null || sortBtn == null)
        {
            yield return new WaitForSeconds(0.01f);
        }
        onBtnClick(null);
    }
    //创建金钱部分
    public void updateMoney()
    {
        // Returns early when called before initUI has created the labels, for example by a
        // notification that arrives right after OnStart.
        if (goldText == null)
        {
            return;
        }
        goldText.text = PlayerData.getInstance().data.moneyData.gold.ToString();
        bindGoldText.text = PlayerData.getInstance().data.moneyData.bind_gold.ToString();
        copperText.text = PlayerData.getInstance().data.moneyData.copper.ToString();
    }

    private void checkOtherWinNewBie()
    {
    }

    private void delayCreateList()
    {
        //全局化容器层级
        parentDepth = getParentDepth();
        //背包物品列表
        GameObject listObj = new GameObject("listContainer");
        listContainer = listObj.AddComponent<PackListContainer>();
        listContainer.isShowEffect = true;
        listObj.layer = this.content.layer;
        listObj.transform.parent = this.content.transform;
        listContainer.gameObject.transform.localPosition = new Vector3(556f, -81f, 0);
        // The grid sits two levels above the parent depth, above the buttons at +1. The close
        // button is raised to +3 so it stays above the grid.
        listContainer.setDepth(getParentDepth() + 2);
        PackUtil.getInstance().packListContainer = listContainer;


        //挡列表超出范围而遮住背包上方关闭按钮，将关闭按钮深度的级别变大
        setCloseBtnDepth(getParentDepth() + 3);	
        // Clears the static double-click flag on list items when the grid is created.
        PackListItem.isDoubleClick = false;

        // When the grid shows data index 0, requests open info for the cell at index packCounts.
        // fromClick false means the reply only updates the display and never prompts.
        if (listContainer.currDataIndex == 0)
        {
            Hashtable h = new Hashtable();
            h.Add("packType", 2);
            h.Add("index", PackListUtil.getInstance().packCounts);
            h.Add("fromClick", false);
            AppFacade.getInstance().SendNotification("sGetPackCellOpenInfo", h);
        }
    }

    private bool checkLock()
    {
        // Returns true, and shows a floating message, while any cell in the grid is locked.
        if (listContainer.getLockCount() > 0)
        {
            FloatTextControl.addLeftMulti(LanUtil.getValue(105124));
            return true;
        }
        return false;
    }

    private void onBtnClick(GameObject gameObject)
    {
        // Starts a 6-second lockout. SetClickTime runs at once and then every second, showing 6,
        // 5, 4, 3, 2 and 1. On the seventh call reSetTime is 0, so it restores the label,
        // re-enables the button and cancels itself.
        sortBtn.SetBtnGray(true);
        reSetTime = 6;
        InvokeRepeating("SetClickTime", 0f, 1f);

        //清除强化指引
        StrongManager.GetInstance().m_strongFuntionType = "NONE";
        //整理物品
        AppFacade.getInstance().SendNotification("sPackSort", 2);
    }
    //arrange
    private void SetClickTime()
    {
        if (reSetTime > 0)
        {
            // Button text shows the seconds left, formatted into the localized template.
            sortBtn.setText(string.Format(LanUtil.getValue(105125), reSetTime));
            sortBtn.enable = false;
            reSetTime--;
        }
        else
        {
            sortBtn.setText(LanUtil.getValue(105103));
            reSetTime = 6;
            sortBtn.enable = true;
            sortBtn.SetBtnGray(false);
            CancelInvoke("SetClickTime");
        }
    }

    private void onSaleClick(GameObject gameObject)
    {
        // Collects every sellable item. With none, a message is shown; otherwise the one-key sell
        // window lists them for confirmation.
        List<EquipVO> arr = PackListUtil.getInstance().getSellItemAll();
        if (arr.Count < 1)
        {
            FloatTextControl.addCenterSingle(LanUtil.getValue(105126));
        }
        else
            OneKeySellWindow.getInstance().ShowWindow(arr);
    }

    public void SellAll_Back(object data)
    {
        // Re-sorts only when the sell window has set its success flag. The flag is then cleared so
        // a later callback does not sort again.
        if (OneKeySellWindow.oneKeySaleOK)
        {
            onBtnClick(null);
            OneKeySellWindow.oneKeySaleOK = false;
        }
    }

    #region 门面通知接收
    //接收背包物品信息刷新通知
    public void rGetPackInfo()
    {
        // Ignored until the grid exists; after that the grid is told its item data is ready.
        if (listContainer != null)
        {
            //做背包列表初始化
            listItemInitOver();
        }
    }

    //接收数据推送
    public void listItemInitOver()
    {
        // Requires listContainer; this method does not check it for null.
        listContainer.listItemInitOver();
    }

    //接收物品刷新控制
    public void updateItems(UpdateVO vo)
    {
        if (listContainer != null)
        {
            listContainer.updateItems(vo);
        }
    }
    IEnumerator UpdateItems(UpdateVO vo)
    {
        yield return new WaitForSeconds(0.01f);
        listContainer.updateItems(vo);
    }
    //接收开启格子信息返回通知
    public void rGetPackCellOpenInfo(object data)
    {
        // Expects the keys index, goldCost, leftTime, totalTime, fromClick and addexp. The index
        // is kept in tempCellIndex because sendCellCostNoti, possibly run later from the alert,
        // reads it.
        Hashtable h = data as Hashtable;
        tempCellIndex = (int)h["index"];
        listContainer.setUnUSEBGCoolDown((int)h["index"], (int)h["goldCost"],3);

        // Only the cell at index packCounts drives the shared PACKCELLWAITCD cooldown; other cells
        // only get the setUnUSEBGCoolDown call above.
        if (tempCellIndex == PackListUtil.getInstance().packCounts)
            GlobalVar.coolManager.startCoolDown(PackConfig.PACKCELLWAITCD, (int)h["leftTime"], 1, (int)h["totalTime"]);

        if ((bool)h["fromClick"])
        {
            // For a player click, if waiting time is left, an alert shows the time, gold cost and
            // exp, and its confirm callback sends the open request. With no time left the request
            // goes out at once.
            if ((int)h["leftTime"] > 0)
            {
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("100206"), TimeTransform.getInstance().transSeconds6((int)h["leftTime"]), h["goldCost"], h["addexp"]), sendCellCostNoti);

            }
            else
            {
                sendCellCostNoti();
            }
        }
    }
    //发送开启格子消息
    private void sendCellCostNoti()
    {
        //开启背包格子子
        Hashtable h = new Hashtable();
        h.Add("packType", 2);
        h.Add("index", tempCellIndex);
        // Opens the cell at tempCellIndex, so this must follow rGetPackCellOpenInfo.
        AppFacade.getInstance().SendNotification("sOpenPackCell", h);
    }
    //接收开启背包格子返回通知
    public void rOpenPackCell()
    {
        // 1、格子变化，我知道是已经扩充到多少格 2、读取一下全局说DIC把格子的开启状态修改一下即可
        //设置相应cell为开启
        int k = (PackListUtil.getInstance().packCounts - PackListUtil.getInstance().old_packCapacity);
        // Opens every cell from the old capacity up to packCounts - 1. For example, old capacity
        // 40 and packCounts 45 give k = 5 and open cells 40 to 44. If packCounts is not above the
        // old capacity, the loop does nothing.
        int x = PackListUtil.getInstance().old_packCapacity;
        for (int i = 0; i < k; i++)
        {
            listContainer.SetOpenGrid(x);
            x++;
        }
    }

    public void rPackSort()
    {
        // After a sort, reloads the grid with the pack items.
        listContainer.setPackItemsData(PackConfig.cellClickType.PACK, 1);
    }

    //改背包格子
    public void changePackCounts()
    {
        listContainer.changePackCounts();
    }
    #endregion

    #region 接口实现
    //播放cd
    public void notifyCooling(string id, int percent, int remainTime, int totalTime)
    {
        if (listContainer == null) return;
        // The cell-opening cooldown is drawn only while the grid shows the pack tab; every other
        // id is passed on whatever the tab.
        if (listContainer.currDataIndex != (int)PackConfig.cellClickType.PACK && id == PackConfig.PACKCELLWAITCD)
            return;

        listContainer.setCellCoolDown(id, percent, remainTime, totalTime);
    }

    //控制格子上锁
    public void toolLock(int index, bool isLock = true)
    {
        // Requires listContainer; locks or unlocks the cell at index.
        listContainer.setCellLock(index, isLock);
    }

    //装备替换
    public void updateEquip(int index)
    {
        if (infoPanel != null) infoPanel.updateEquip(index);
    }

    public void upgradeEffect(int index)
    {
        // While the static upgrade flag is set, the slot refresh waits for the effect: the index
        // is stored, the effect plays, and checkEffect polls every second starting after half a
        // second.
        if (UpgradeEquipUtil.isUpgrade)
        {
            this.index = index;
            infoPanel.upgradeEffect2(index);
            InvokeRepeating("checkEffect", 0.5f, 1f);
        }
        else
        {
            updateEquip(index);
        }
    }

    private void checkEffect()
    {
        // The effect counts as finished once no object named castLightEffect exists. Polling then
        // stops, the slot is refreshed and the flag is cleared for the next upgrade.
        if (GameObject.Find("castLightEffect") == null)
        {
            CancelInvoke("checkEffect");
            updateEquip(index);
            UpgradeEquipUtil.isUpgrade = false;
        }
    }

    /// <summary>
    /// 更新角色套装
    /// </summary>
    public void AfterSuitControl()
    {
        // Refreshes the equipment panel's list, if the panel exists.
        if (infoPanel != null) infoPanel.refreshList();
    }
    //更改时装模型
    public void setFashionModel(int fashionID)
    {
    }
    #endregion

    #region rigester

    internal void rRefineEquip(int id)
    {
    }

    #endregion

    public override void onClose(GameObject gameobject)
    {
        base.onClose(gameobject);
        // Unloads assets that are no longer referenced once the window has closed.
        LoadManager.WindowUnloadUnusedAssets();
    }
}
