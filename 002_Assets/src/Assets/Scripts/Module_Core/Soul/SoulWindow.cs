/*
 * Builds and drives the soul panel: thirteen selectable cells, an experience bar, four reusable
 * property rows that compare current and next-level values, three level-up item slots, unlock
 * hints and a double-bonus badge. OnStart builds the whole UI first and only then registers a
 * SoulMediator, and destroy removes it again. Clicks store shared selection state in cellId (the
 * chosen cell) and itemIndex (the chosen item slot). OnBtnClick later reads them to build
 * level-up, devour and unlock requests. UpdateInfo, UpdateItems and PlayOpenEffect redraw a single
 * cell or the item counts. The file also defines the value objects that these screens pass around.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;

/// <summary>
/// 元素界面
/// </summary>
public partial class SoulWindow : Window
{
    private SoulMediator mediator;
    private PropertyBar[] propertyBars;
    private StyleProgressBar barExp;
    private UILabel labName;
    private UILabel labUnlock;
    private Button btn2Unlock;
    private ToolImage[] toolItems;
    protected UISprite sprSelected;
    protected UISprite sprSelectedCell;
    protected string itemid;
    private List<SoulCell> cells;
    private List<Vector3> dianPosList;
    private UILabel lab1;
    private GameObject dian;
    private TweenPosition tweenPosition;
    /// <summary>
    /// 1-based slot number parsed from the clicked ToolImage's name. It is -1 until the first
    /// selection.
    /// </summary>
    protected int itemIndex = -1;
    /// <summary>
    /// Id of the cell shown in the detail area. It is -1 until UpdateCell accepts an open cell, and
    /// OnBtnClick sends it as-is.
    /// </summary>
    private int cellId = -1;

    protected override void OnStart()
    {
        base.OnStart();
        // The UI must exist before the mediator is registered, because a notification it handles
        // may touch these widgets.
        initUI();

        mediator = new SoulMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
    }

    public override void destroy()
    {
        // Removes by a literal name, so this string must match the name the SoulMediator
        // registered under in OnStart.
        AppFacade.getInstance().RemoveMediator("SoulMediator");
        base.destroy();
    }

    protected void initUI()
    {
        setSize(870, 525);
        setBglistbgActive(false);

        name = "SoulWindow";
        // Item type ids for the three level-up item slots. UpdateItem repeats the same list, and
        // its order must stay the same so that the counts land on the matching slot.
        string[] soulTypes = new string[] { "4200020010001", "4200030010001", "4200040010001" };

        // Position of the dian marker for each cell, indexed by cell.id - 1. Entries 0 to 12 cover
        // cell ids 1 to 13.
        dianPosList = new List<Vector3>() 
        { 
            new Vector3(250, -145), new Vector3(270, -270), new Vector3(233, -315), new Vector3(160, -360), new Vector3(240, -360),
            new Vector3(250, -200), new Vector3(350, -330), new Vector3(207, -217), new Vector3(290, -217), new Vector3(233, -270),
            new Vector3(270, -315), new Vector3(270, -315), new Vector3(270, -315),
        };
        // Both selection frames start off-screen at 9999,9999 and only become visible once they
        // are reparented under a clicked item or cell.
        sprSelected = UICreate.createUISprite(gameObject, "frame_xuanzhong", 9999, 9999, null, null);
        sprSelected.SetDimensions(90, 90);
        sprSelected.depth = 10;

        sprSelectedCell = UICreate.createUISprite(gameObject, "frame_xuanzhong", 9999, 9999, null, null);
        sprSelectedCell.SetDimensions(90, 90);
        sprSelectedCell.depth = 10;

        #region  分隔线
        //人
        UISprite imgBehindRen = UICreate.createUISprite(gameObject, "window_jiange", 485, -267, null, null);
        imgBehindRen.SetDimensions(36, 495);
        imgBehindRen.depth = 0;
        //神
        GameObject goShen = UICreate.createGameObject(gameObject, 0, 36, 0);
        SimpleBg simBgShen = UICreate.createSimpleBg(goShen, UrlManager.GetImagesPath("bg/bg_yuanshen.png"), 260, -305, 485, 484, 0);
        simBgShen.depth = -3;

        // Marker that follows the selected cell. LoadEffectFinish moves the effect's xingdian01
        // child under it.
        dian = UICreate.createGameObject(goShen, 9999, 9999, 0);
        UIEffect auraEffect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_yusnehn", "effects/mainUI"), 425, -207, 0, LoadEffectFinish, true);
        #endregion

        #region 元素单元
        cells = new List<SoulCell>();
        int[] ids = new int[] { 1, 2, 3, 4, 5 };
        // Left column of ids 1 to 5 at x 63, stepping 85 down from y -116: -116, -201, -286, -371,
        // -456.
        Vector2 pos = new Vector2(63, -116);
        for (int i = 0; i < ids.Length; i++)
        {
            SoulCell cell = UICreate.create<SoulCell>(goShen, pos.x, pos.y - 85 * i, 0);
            cell.id = ids[i];
            cell.onClick = OnClickCell;
            if (i == 0)
                cell.isCreatedClick = true;
            cells.Add(cell);
        }

        int[] ids2 = new int[] { 6, 7, 8, 9, 10 };
        // Right column of ids 6 to 10 at x 448, with the same vertical spacing as the left column.
        Vector2 pos2 = new Vector2(448, -116);
        for (int i = 0; i < ids2.Length; i++)
        {
            SoulCell cell = UICreate.create<SoulCell>(goShen, pos2.x, pos2.y - 85 * i, 0);
            cell.id = ids2[i];
            cell.onClick = OnClickCell;
            cells.Add(cell);
        }

        int[] ids3 = new int[] { 11, 12, 13 };
        // Bottom row y is -127 - 82*4 = -455. Ids 11, 12 and 13 sit at x 155, 255 and 355.
        Vector2 pos3 = new Vector2(155, -127 - 82 * (ids2.Length - 1));
        for (int i = 0; i < ids3.Length; i++)
        {
            SoulCell cell = UICreate.create<SoulCell>(goShen, pos3.x + 100 * i, pos3.y, 0);
            cell.id = ids3[i];
            cell.onClick = OnClickCell;
            cells.Add(cell);
        }

        #endregion

        #region 右边Bar
        #region 经验条
        labName = UICreate.createLabelType(goShen, "", 107018, 42, -524, 1, 1, 20);
        labName.pivot = UIWidget.Pivot.TopLeft;
        labName.effectStyle = UILabel.Effect.None;
        labName.transform.localPosition = new Vector3(24, -515, 0);

        barExp = UICreate.create<StyleProgressBar>(goShen, 341, -524, 0);
        barExp.styleName = "ProgressBarInfoExp";
        barExp.setDepth(NGUITools.CalculateNextDepth(this.gameObject));
        barExp.setBgSize(290, 26);
        barExp.setFgSize(285, 22);
        barExp.setFgPosition(-143, 0);
        // The bar shows full until a cell is selected and UpdateCell sets its real max and value.
        barExp.setValue(1);

        HoldOnTipsButton btn = UICreate.CreateHoldOnTipsButton(goShen, "", 50, -587, OnHoldOn);
        btn.spriteName = "yiwen";
        btn.closeMode = HoldOnTipsButton.CloseMode.AnyClick;
        btn.tipsPos = new Vector3(50, 145);
        UIPanel panel = btn.gameObject.AddComponent<UIPanel>();
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        // Own panel with render queue 3460 so the tooltip draws above the aura effect, which
        // LoadEffectFinish sets to 3450.
        panel.startingRenderQueue = 3460;
        panel.depth = PopupUtil.getNewDepth();
        #endregion

        #region 属性Bar
        GameObject goBar = UICreate.createGameObject(gameObject, 575, -155, 0);

        UISprite imgBgPro = UICreate.createUISprite(goBar, "board2", -142, -115, null, null);
        imgBgPro.SetDimensions(836, 488);
        imgBgPro.depth = -2;
        imgBgPro.name = "BgProperty";

        UISprite labPro = UICreate.createUISprite(goBar, "board2", 110, 86, null, MyUISettings.atlas4);
        labPro.SetDimensions(208, 50);

        UILabel labPro2 = UICreate.createLabelType(labPro.gameObject, "[3c646e]" + LanUtil.getValue(295010), 101, 0, -2, 1, 1, 24);
        labPro2.effectStyle = UILabel.Effect.None;

        propertyBars = new PropertyBar[4];
        for (int i = 0; i < propertyBars.Length; i++)
        {
            propertyBars[i] = new PropertyBar(goBar, -24, 15 - 45 * i);
            // Placeholder rows. UpdateCell hides all four and refills them from the selected
            // cell's data.
            propertyBars[i].SetValue(LanUtil.getValue(310744), 100, 200, 0, false);
        }

        UISprite labUnlock1 = UICreate.createUISprite(goBar, "board2", 110, -196, null, MyUISettings.atlas4);
        labUnlock1.SetDimensions(208, 50);
        UILabel labUnlock2 = UICreate.createLabel(labUnlock1.gameObject, LanUtil.getValue(310745), -45, 0, 100, 30, 24);
        labUnlock2.effectStyle = UILabel.Effect.None;

        toolItems = new ToolImage[soulTypes.Length];
        for (int i = 0; i < toolItems.Length; i++)
        {
            ToolImage tool = UICreate.create<ToolImage>(goBar, 10 + 100 * i, -287, 0);
            tool.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            tool.onClick = OnClickItem;
            // The 1-based name is what OnClickItem parses into itemIndex, so it must stay numeric.
            tool.transform.name = (i + 1).ToString();
            ToolVO dvo = MoreUtil.PackVo(soulTypes[i]);
            tool.Value = dvo;
            toolItems[i] = tool;
        }
        // Preselects slot 1. Because itemIndex is still -1 here, this first call does not open the
        // detail popup.
        OnClickItem(toolItems[0].gameObject);        //选择第一个
        UpdateItem();

        lab1 = UICreate.createLabelType(goBar, LanUtil.getValue(295011), 101, -59, -134, 294, 60, 22);
        lab1.pivot = UIWidget.Pivot.TopLeft;

        #region 解锁Bar
        labUnlock = UICreate.createLabelType(goBar, "", 107, 110, -40, 1, 1, 20);

        btn2Unlock = UICreate.createButton(goBar, LanUtil.getValue(295012), 110, -140, 154, 56, 28);
        btn2Unlock.name = "Btn2Unlock";
        btn2Unlock.setDepth(2);
        btn2Unlock.onClick = OnBtnClick;
        #endregion
        #endregion

        Button btn1 = UICreate.createButton(content, LanUtil.getValue(295013), 600, -478, 153, 57, 28);
        btn1.name = "BtnItem";
        btn1.setDepth(2);
        btn1.onClick = OnBtnClick;
        btn1.styleName = "ButtonOrange";
        btn1.SetRedPointName("BtnSoulUseItem");
        Button btn2 = UICreate.createButton(content, LanUtil.getValue(295014), 775, -478, 153, 57, 28);
        btn2.name = "BtnEquip";
        btn2.setDepth(2);
        btn2.onClick = OnBtnClick;
        btn2.styleName = "ButtonOrange";
        btn2.SetRedPointName("BtnSoulUseEquip");
        #endregion

        #region 双倍时间
        // parent and the badge widgets are fields declared in the testBar region further down.
        // SetDoubleBonusState must run after useCount and useEquipCount exist, since it writes
        // their text.
        parent = UICreate.createGameObject(goBar, 330, -280, 0);
        doubleBonusBG = UICreate.createUISprite(parent, "z-xuanz5", 0, 0, null, null);
        doubleBonusBG.transform.localEulerAngles = new Vector3(0f, -180f, -90f);
        doubleBonusBG.SetDimensions(180, 170);
        doubleBonusBG.depth = 1;

        UILabel titleLabel = UICreate.createLabel(parent, LanUtil.getValue(295015), -53, 45, 100, 30, 18);
        titleLabel.applyGradient = true;
        titleLabel.gradientBottom = new Color(255 / 255f, 225 / 255f, 55 / 255f);
        titleLabel.gradientTop = new Color(255 / 255f, 240 / 255f, 215 / 255f);
        titleLabel.depth = doubleBonusBG.depth + 1;
        titleLabel.spacingY = 5;

        useCount = UICreate.createLabel(parent, "", -50, -10, 100, 30, 15);
        useCount.depth = doubleBonusBG.depth + 1;
        useCount.spacingY = 5;
        useCount.overflowMethod = UILabel.Overflow.ResizeHeight;
        useCount.width = 120;

        useEquipCount = UICreate.createLabel(parent, "", -50, -55, 100, 30, 15);
        useEquipCount.depth = doubleBonusBG.depth + 1;
        useEquipCount.spacingY = 5;
        useEquipCount.overflowMethod = UILabel.Overflow.ResizeHeight;
        useEquipCount.width = 120;

        SetDoubleBonusState();
        #endregion
    }

    /// <summary>
    /// The badge shows only when the manager is active and grownDoubleList[1].state is non-zero.
    /// The displayed counts come from entry 5 of the list.
    /// </summary>
    public void SetDoubleBonusState()
    {
        GrownDoubleManager mgr = GrownDoubleManager.GetInstance();
        if (!mgr.state || mgr.grownDoubleList[1].state == 0)
        {
            parent.gameObject.SetActive(false);
        }
        else
        {
            parent.gameObject.SetActive(true);

            // The ping-pong tween (x 330 to 340) is added once and only re-enabled on later calls,
            // so repeated refreshes never stack components.
            if (tweenPosition == null)
            {
                tweenPosition = parent.AddComponent<TweenPosition>();
                tweenPosition.from = new Vector3(330, -280, 0);
                tweenPosition.to = new Vector3(340, -280, 0);
                tweenPosition.style = UITweener.Style.PingPong;
            }
            else
            {
                tweenPosition.enabled = true;
            }

            useCount.text = LanUtil.getValue(295016) + mgr.grownDoubleList[5].usedItemCount + "/" + mgr.grownDoubleList[5].itemCount;
            useEquipCount.text = LanUtil.getValue(295026) + mgr.grownDoubleList[5].usedEquipCount + "/" + mgr.grownDoubleList[5].equipCount;
        }
    }

    /// <summary>
    /// Shows one cell's details. A closed cell instead opens SoulOpenWindow for that id and returns
    /// early, leaving cellId and the selection frame on the previous cell. isPlayEffect is true
    /// only from UpdateInfo, so the bar animation is kept after a level-up and stopped on a plain
    /// click.
    /// </summary>
    private void UpdateCell(SoulCell cell, bool isPlayEffect = false)
    {
        SoulVO data = SoulManager.GetInstance().GetSoulVO(cell.id);
        if (!data.isOpen)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SoulOpenWindow", 0, 0, null, cell.id));
            return;
        }

        sprSelectedCell.transform.parent = cell.transform;
        sprSelectedCell.transform.localPosition = Vector3.zero;
        sprSelectedCell.transform.localScale = Vector3.one;

        dian.transform.localPosition = dianPosList[cell.id - 1];

        cellId = cell.id;

        // isTopLevel means nextExp is 0. The bar is then pinned full with no text, which also
        // avoids a max of 0.
        if (data.isTopLevel)
        {
            barExp.setMax(1);
            barExp.setValue(1);
            barExp.setText("");
        }
        else
        {
            barExp.setMax((long)data.nextExp);
            barExp.setValue((long)data.curExp);
            // For example, curExp 30 and nextExp 100 show "30/100" with the bar at 30 of 100.
            barExp.setText(data.curExp + "/" + data.nextExp);

            if(!isPlayEffect)
                barExp.StopEffect();
        }
        labName.text = string.Format("{0}{1}", data.cellName, data.levelName);

        for (int i = 0; i < propertyBars.Length; i++)
        {
            propertyBars[i].SetActive(false);
        }
        // index counts the rows filled so far. Each property whose next-level value is positive
        // takes the next free row, in the fixed order attack, defence, maxHp, hurtAttach, crit,
        // critHurt.
        int index = -1;

        //显示数量不固定
        SoulPropertyVO properties = data.propertyVO;
        if (properties.nextProperty.attack > 0)
        {
            index++;
            propertyBars[index].SetActive(true);
            propertyBars[index].SetValue(LanUtil.getValue(295017), properties.curProperty.attack, properties.nextProperty.attack);
        }
        if (properties.nextProperty.defence > 0)
        {
            index++;
            propertyBars[index].SetActive(true);
            propertyBars[index].SetValue(LanUtil.getValue(295018), properties.curProperty.defence, properties.nextProperty.defence);
        }
        if (properties.nextProperty.maxHp > 0)
        {
            index++;
            propertyBars[index].SetActive(true);
            propertyBars[index].SetValue(LanUtil.getValue(295019), properties.curProperty.maxHp, properties.nextProperty.maxHp);
        }
        if (properties.nextProperty.hurtAttach > 0)
        {
            index++;
            propertyBars[index].SetActive(true);
            // hurtAttach and crit are fractions shown as percentages with two decimals. The other
            // properties show as whole numbers.
            propertyBars[index].SetValue(LanUtil.getValue(295020), properties.curProperty.hurtAttach, properties.nextProperty.hurtAttach, 2, true);
        }
        if (properties.nextProperty.crit > 0)
        {
            index++;
            propertyBars[index].SetActive(true);
            propertyBars[index].SetValue(LanUtil.getValue(295021), properties.curProperty.crit, properties.nextProperty.crit, 2, true);
        }
        if (properties.nextProperty.critHurt > 0)
        {
            index++;
            propertyBars[index].SetActive(true);
            propertyBars[index].SetValue(LanUtil.getValue(295022), properties.curProperty.critHurt, properties.nextProperty.critHurt);
        }

        //显示解锁条件
        if (cellId < 10 || index > -1)     //显示了属性后, 不显示解锁条件
        {
            labUnlock.text = "";
            btn2Unlock.gameObject.SetActive(false);
        }
        else if (cellId == 10)
        {
            btn2Unlock.gameObject.SetActive(false);
            if (!FunctionManager.GetInstance().IsOpenedFunction("WingUnlock"))
                labUnlock.text = data.unlockDesc;
            else                    //已开启此功能
                labUnlock.text = "";
        }
        else
        {
            labUnlock.text = data.unlockDesc;
            btn2Unlock.gameObject.SetActive(true);
        }
    }

    private void OnClickCell(SoulCell cell)
    {
        UpdateCell(cell);
    }

    #region 更新

    public void UpdateItem()
    {
        string[] types = new string[] { "4200020010001", "4200030010001", "4200040010001" };

        for (int i = 0; i < toolItems.Length; i++)
        {
            if (toolItems[i] != null)
            {
                // The true flag and the counts field come from PackListUtil. The count is cast to
                // int before being shown against a need of 1.
                long count = PackListUtil.getInstance().getDragInfoVO(types[i], true).counts;
                toolItems[i].SetNeedCount((int)count, 1);
            }
        }
    }
    #endregion

    #region Button
    private void LoadEffectFinish(GameObject go)
    {
        // The render queue is applied both before and after xingdian01 is reparented under dian.
        EffectUtil.SetRenderQueue(go.transform, 3450);
        Transform trans = go.GetComponent<UIEffect>().content.transform.FindChild("xingdian01");
        if (trans != null)
        {
            // Reparenting makes the star effect follow dian as UpdateCell moves it to each
            // selected cell's position.
            trans.parent = dian.transform;
            trans.transform.localPosition = Vector3.zero;
        }
        EffectUtil.SetRenderQueue(go.transform, 3450);
    }

    private void OnClickItem(GameObject go)
    {
        ToolImage toolImage = go.GetComponent<ToolImage>();
        ToolVO vo = toolImage.Value as ToolVO;
        sprSelected.transform.parent = go.transform;
        sprSelected.transform.localPosition = Vector3.zero;
        // Stores the selected item id both on SoulManager and locally, and names the frame after
        // it.
        SoulManager.GetInstance().chooseId = itemid = toolImage.Value.id;
        sprSelected.transform.name = itemid;

        int lastIndex = itemIndex;
        itemIndex = int.Parse(go.transform.name);
        // A repeat click on the slot that is already selected plays the click sound and opens the
        // item detail. A first click only moves the selection.
        if (lastIndex == itemIndex)//第二次点击
        {
            AudioUtil.playClickBtnSound();
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo);
        }
    }

    private void OnBtnClick(GameObject go)
    {
        string btnName = go.name;
        if (btnName == "BtnEquip")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SoulDevourWindow", 0, 0, null, cellId));
        }
        else if (btnName == "BtnItem")
        {
            SoulLevelUpVO vo = new SoulLevelUpVO();
            // itemType is the 1-based slot number and id is the selected cell. Both are -1 if
            // nothing has been chosen yet.
            vo.itemType = itemIndex;
            vo.id = cellId;
            AppFacade.getInstance().SendNotification("sSoulLevelUpItem", vo);
        }
        else if (btnName == "Btn2Unlock")
        {
            // Cells 11 to 13 open the artifact module with cellId - 10, so cell 11 maps to 1 and
            // cell 13 maps to 3. Cell 10 opens the Lua wing window instead.
            if (cellId > 10)
            {
                AppFacade.getInstance().SendNotification("menuOpen",
                    new ModuleParam("artifact", 0, 0, null, cellId - 10));
            }
            else if (cellId == 10)
            {
                AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_WingHuanXingWindow", 0, 0, null, null));
            }
        }
    }
    #endregion

    #region HoldOn

    /// <summary>
    /// Fills the hold-to-show tooltip with its title and description text when the button is held.
    /// </summary>
    private void OnHoldOn(HoldOnTipsButton go)
    {
        HoldOnTipsVO vo = new HoldOnTipsVO();
        vo.title = LanUtil.getValue(295001);
        vo.desc =LanUtil.getValue(295002);

        go.SetData(vo);
    }
    #endregion

    #region testBar
    private GameObject parent;
    private UISprite doubleBonusBG;
    private UILabel useCount;
    private UILabel useEquipCount;

    #endregion

    #region 暴击动画
    internal void ShowCrit()
    {
    }
    /// <summary>
    /// Finds the cell by id, lets it refresh its own data, then redraws the detail area while
    /// keeping the bar effect. Ids with no matching cell are ignored.
    /// </summary>
    internal void UpdateInfo(int id)
    {
        SoulCell cell = cells.Find((c) => c.id == id);
        if (cell != null)
        {
            cell.UpdateData();
            UpdateCell(cell, true);
        }
    }

    /// <summary>
    /// The UpdateVO argument is not read; all three slot counts are recalculated.
    /// </summary>
    internal void UpdateItems(UpdateVO updateVO)
    {
        UpdateItem();
    }

    internal void PlayOpenEffect(int id)
    {
        SoulCell cell = cells.Find((c) => c.id == id);
        if (cell != null)
        {
            cell.PlayOpenEffect();
        }
    }
    #endregion
}

/// <summary>
/// Level-up request body sent with sSoulLevelUpItem, carrying the cell id and the 1-based item
/// slot.
/// </summary>
class SoulLevelUpVO
{
    public int id;
    public int itemType;
    public List<UseItemVO> items = new List<UseItemVO>();
}

public class UseItemVO
{
    public string uuid;
    public int count;
}

/// <summary>
/// Filter settings for devour item selection. Each flag widens its matching threshold to include
/// items below that value.
/// </summary>
public class SoulDevourVO
{
    public int quality;
    public bool isUnderQuality;     //显示低于该品阶的道具
    public int rank;
    public bool isUnderRank;        //显示低于该品阶的道具
    public int star;
    public bool isUnderStar;        //显示低于该星级的道具
}

public class SoulVO
{
    public int id;          //cell id
    public int level;
    public double curExp;
    public double nextExp;
    public GodSoulQuality quality;
    public string name;
    public string cellName;
    public string unlockDesc;
    public int part;
    public string icon;

    /// <summary>
    /// A nextExp of exactly 0 marks the cell as max level. UpdateCell relies on this to skip the
    /// exp ratio.
    /// </summary>
    public bool isTopLevel { get
    {
        return nextExp == 0;
    } }

    public bool isOpen;
    public bool canUnlock;

    public string cellIcon
    {
        // Sprite name built from the quality's numeric value, so a quality of 3 gives "cell3".
        get { return "cell" + (int)quality; }
    }


    public override string ToString()
    {
        string str = "";
        str += "id: " + id + "\n";
        str += "cellName: " + cellName + "\n";
        str += "level: " + level + "\n";
        str += "curExp: " + curExp + "\n";
        str += "nextExp: " + nextExp + "\n";
        str += "quality: " + quality + "\n";
        str += "name: " + name + "\n";
        str += "isTopLevel: " + isTopLevel + "\n";

        return str;
    }

    /// <summary>
    /// Computed anew through SoulUtil.GetProperty on every read, so callers such as UpdateCell read
    /// it once into a local.
    /// </summary>
    public SoulPropertyVO propertyVO { get
    {
        return SoulUtil.GetProperty(id, level);
    } }

    public string levelName { get
    {
        // For example, a name "A" at level 5 gives "A(5" followed by the localized level suffix
        // and ")".
        return name + "(" + level + LanUtil.getValue(295007) + ")";
    } }

    public List<SoulCellOptVO> opts = new List<SoulCellOptVO>();
}

public class SoulCellOptVO
{
    public int id;
    public int level;
}


/// <summary>
/// Current and next-level stats of a cell. UpdateCell shows a row only where the next value is
/// positive.
/// </summary>
public class SoulPropertyVO
{
    public AnData curProperty = new AnData();
    public AnData nextProperty = new AnData();
}
