/*
 * Lets the player forge a suit bonus onto equipment, with two variants chosen by SuitManager's
 * TaoZtype (1 or 2). OnStart registers SuitMediator and loads the Intensify atlas; initUI builds
 * the window only after that load. Tosetlistdata fills a horizontal drag list with ornament and
 * defense equipment, and OnComplete then auto-clicks the first cell. InitData shows the cell held
 * in IntensifyData.NowSuitCell, reading the suit config by key paths to get the name, bonus tiers,
 * owned counts and required materials. The two tab buttons change TaoZtype and rebuild the list,
 * and the forge button either opens the first missing material or sends the forge notification.
 */
using AssemblyCSharp;
using UnityEngine;

public class SuitWindow : Window
{
    /// <summary>
    /// Indexed by an equipment's Taozhuangtype or by TaoZtype. Entries 1 and 2 are localized
    /// prefixes, and entry 0 serves equipment whose Taozhuangtype is 0.
    /// </summary>
    public string[] suitname = new string[] { "", LanUtil.getValue(262033), LanUtil.getValue(262034) };

    public PlayerEquipPanel equipPanel;

    private System.Collections.Generic.Dictionary<string, object> objData;

    private UISprite bgSprite;

    private LuaButtonList buttonList;

    protected GameObject LeftPanel;

    protected GameObject RightPanel;

    protected Button IntensifyBtn;

    protected UISprite switchBtn;

    protected UISprite switchBtn1;

    protected UILabel switchLab;

    protected UILabel switchLab1;

    private DragList dragList;

    private UILabel Tishitxt;

    private UIEffect UIEffect1;

    private Button forgingBtn;

    private PackImage icon;

    private System.Collections.Generic.List<ToolImage> iconlist;

    private UILabel Nametxt;

    private UILabel Arrttxt;

    private UILabel Statetxt;

    /// <summary>
    /// Id of a required material the player has too few of. InitData resets it to "" and sets it;
    /// the forge click opens this item's details instead of forging.
    /// </summary>
    private string lackid;

    private EquipVO mEquipVO;

    /// <summary>
    /// Every ornament or defense item the player has, before sorting. It is used for the empty-list
    /// hint.
    /// </summary>
    private System.Collections.Generic.List<object> MequipList;

    private UILabel nameLabel;

    private UILabel canduanzhaoLabel;

    /// <summary>
    /// Cover images that sit over the three material slots, paired with iconlist by index.
    /// </summary>
    private System.Collections.Generic.List<UIAtlasImage> Lockicon;

    private UISprite tipsIcon;

    private UISprite tipsIcon1;

    private UIAtlas IntensifyAtlas;

    protected override void OnStart()
    {
        base.OnStart();
        AppFacade.getInstance().RegisterMediator(new SuitMediator(this));
        // initUI runs only when the atlas load completes, so fields created there stay null until
        // then.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("Intensify", "").Replace("?", ""), new LoadRequest.DownCompleteDelegate(this.initUI), null, null, null, 2);
    }

    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator("SuitMediator");
        base.destroy();
        // Clears the shared cell list after teardown, so PlayEffe never walks cells of a closed
        // window.
        SuitManager.GetInstance().SuitCelllist.Clear();
    }

    private void initUI(LoadParam param)
    {
        this.IntensifyAtlas = param.uiatlas;
        setSize(1000, 540);
        // Resets to the first variant on every open, to match switchBtn starting with the selected
        // sprite "btn12".
        SuitManager.GetInstance().TaoZtype = 1;
        {
            GameObject buttonListObject = new GameObject();
            this.buttonList = buttonListObject.AddComponent<LuaButtonList>();
            buttonListObject.name = "ButtonList";
            buttonListObject.layer = content.layer;
            buttonListObject.transform.parent = content.transform;
            this.buttonList.setType(4, "SuitWindow", "ButtonSwitch");
        }
        this.LeftPanel = UICreate.createGameObject(content, 0f, 0f, 0f);
        this.LeftPanel.name = "LeftPanel";
        this.RightPanel = UICreate.createGameObject(content, 0f, 0f, 0f);
        this.RightPanel.name = "RightPanel";
        UISprite panelBg = UICreate.createUISprite(this.LeftPanel, "board2", 498f, -238f, null, null);
        panelBg.SetDimensions(958, 432);
        UISprite divider = UICreate.createUISprite(this.LeftPanel, "window_jiange", 383f, -234f, null, null);
        divider.SetDimensions(72, 430);
        divider.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
        UISprite rightBg = UICreate.createUISprite(this.LeftPanel, "qh_bg1", 661f, -237f, null, this.IntensifyAtlas);
        rightBg.SetDimensions(628, 434);
        UISprite iconBg = UICreate.createUISprite(this.LeftPanel, "qh_bg4", 551f, -233f, null, this.IntensifyAtlas);
        iconBg.SetDimensions(408, 416);
        // onComplete calls OnComplete, which selects the first cell.
        this.dragList = new DragList(content, new Vector4(-4f, -133f, 330f, 366f), DragList.Horizontal, "dragList");
        this.dragList.setCell<SuitCell>(104, 280, 1, 1, 0f, 0);
        this.dragList.setLocation(182, -137, 0);
        this.dragList.onComplete = new UIEventListener.VoidDelegate(this.OnComplete);
        this.dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
        this.dragList.setBarVisible(false);
        this.dragList.dragable(true);
        this.dragList.depth = this.getParentDepth() + 1;
        // Must run after dragList exists, because it calls setListData, and before the MequipList
        // check below, which it fills. tipsIcon does not exist yet, so the SetRedstate calls
        // inside do nothing here.
        this.Tosetlistdata();
        this.Tishitxt = UICreate.createLabelType(this.LeftPanel, LanUtil.getValue(232035), 108022, 180, -220, 1, 1, 20);
        // The hint shows only when the player has no ornament or defense item at all, not when
        // only the eligible ones are missing.
        if (this.MequipList.Count == 0)
        {
            this.Tishitxt.gameObject.SetActive(true);
        }
        else
        {
            this.Tishitxt.gameObject.SetActive(false);
        }
        this.Nametxt = UICreate.createLabelType(this.RightPanel, "", 106020, 755, -58, 1, 1, 20);
        this.Nametxt.pivot = UIWidget.Pivot.Left;
        this.Nametxt.depth = 5;
        this.Nametxt.effectStyle = UILabel.Effect.None;
        this.nameLabel = UICreate.createLabelType(this.RightPanel, "", 124020, 542, -275, 1, 1, 20);
        this.nameLabel.depth = 5;
        this.nameLabel.effectStyle = UILabel.Effect.None;
        this.canduanzhaoLabel = UICreate.createLabelType(this.RightPanel, "", 108020, 542, -328, 1, 1, 20);
        this.canduanzhaoLabel.depth = 5;
        this.canduanzhaoLabel.effectStyle = UILabel.Effect.None;
        this.Statetxt = UICreate.createLabelType(this.RightPanel, "", 106020, 820, -78, 1, 1, 20);
        this.Statetxt.depth = 5;
        this.Statetxt.effectStyle = UILabel.Effect.None;
        UISprite nameBg = UICreate.createUISprite(this.LeftPanel, "qh_jianbian", 545f, -275f, null, this.IntensifyAtlas);
        nameBg.SetDimensions(154, 40);
        nameBg.depth = 1;
        this.Arrttxt = UICreate.createLabelType(this.RightPanel, "", 107020, 730, -118, 1, 1, 20);
        this.Arrttxt.pivot = UIWidget.Pivot.TopLeft;
        this.Arrttxt.spacingY = 8;
        this.Arrttxt.depth = 5;
        this.Arrttxt.effectStyle = UILabel.Effect.None;
        UILabel hintLabel = UICreate.createLabelType(this.RightPanel, "", 101022, 20, -487, 1, 1, 20);
        hintLabel.pivot = UIWidget.Pivot.Left;
        hintLabel.transform.localPosition = new Vector3(70f, -487f, 0f);
        hintLabel.text = LanUtil.getValue(262032);
        hintLabel.effectStyle = UILabel.Effect.None;
        // The forge button shares onClickHandler and lands in its final else branch, because its
        // name matches none of the other branches.
        this.forgingBtn = UICreate.createButton(content, LanUtil.getValue("262031"), 902, -484, 155, 50, 28);
        this.forgingBtn.name = "forgingBtn";
        this.forgingBtn.setDepth(2);
        this.forgingBtn.onClick = new UIEventListener.VoidDelegate(this.onClickHandler);
        this.forgingBtn.styleName = "ButtonOrange";
        // switchBtn starts selected ("btn12", teal label) and switchBtn1 unselected ("btn11", grey
        // label). onClickHandler swaps these same sprites and colours.
        this.switchBtn = UICreate.createUISprite(content, "btn12", 100f, -53f, new UIEventListener.VoidDelegate(this.onClickHandler), MyUISettings.atlas);
        this.switchBtn.name = "switchBtn";
        this.switchBtn.SetDimensions(150, 50);
        this.switchBtn.depth = 6;
        this.switchLab = UICreate.createLabel(this.switchBtn.gameObject, LanUtil.getValue(232036), -61, 0, 100, 30, 20);
        this.switchLab.effectStyle = UILabel.Effect.None;
        this.switchLab.color = new Color32(60, 100, 110, 255);
        this.switchLab.depth = this.switchBtn.depth + 1;
        this.switchLab.fontSize = 24;
        this.switchBtn1 = UICreate.createUISprite(content, "btn11", 255f, -53f, new UIEventListener.VoidDelegate(this.onClickHandler), MyUISettings.atlas);
        this.switchBtn1.name = "switchBtn1";
        this.switchBtn1.SetDimensions(150, 50);
        this.switchBtn1.depth = 6;
        // switchBtn1 is turned 180 degrees about z. Its label and red dot are turned back by -180
        // so they read upright, and their offsets are given in the flipped space.
        this.switchBtn1.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
        this.switchLab1 = UICreate.createLabel(this.switchBtn1.gameObject, LanUtil.getValue(232037), 72, 0, 100, 30, 20);
        this.switchLab1.transform.localEulerAngles = new Vector3(0f, 0f, -180f);
        this.switchLab1.effectStyle = UILabel.Effect.None;
        this.switchLab1.color = new Color32(130, 130, 130, 255);
        this.switchLab1.depth = this.switchBtn1.depth + 1;
        this.switchLab1.fontSize = 24;
        this.tipsIcon = UICreate.createUISprite(this.switchBtn.gameObject, "hongdian", 63f, 15f, null, null);
        this.tipsIcon.depth = 10;
        this.tipsIcon.gameObject.SetActive(false);
        this.tipsIcon1 = UICreate.createUISprite(this.switchBtn1.gameObject, "hongdian", 63f, -15f, null, null);
        this.tipsIcon1.depth = 10;
        this.tipsIcon1.transform.localEulerAngles = new Vector3(0f, 0f, -180f);
        this.tipsIcon1.gameObject.SetActive(false);
        this.icon = UICreate.createGameObject(this.RightPanel, 546f, -206f, 0f).AddComponent<PackImage>();
        this.icon.setPackImageDepth(3);
        this.icon.cellType = PackConfig.cellClickType.DEFAULT;
        this.icon.showItemCount = false;
        this.iconlist = new System.Collections.Generic.List<ToolImage>();
        // Three material slots with the centre slot (x 547) first, then left and right. InitData
        // fills them in this order, so a single material lands in the centre.
        ToolImage item = UICreate.createGameObject(this.RightPanel, 547f, -384f, 10f).AddComponent<ToolImage>();
        this.iconlist.Add(item);
        item = UICreate.createGameObject(this.RightPanel, 439f, -384f, 10f).AddComponent<ToolImage>();
        this.iconlist.Add(item);
        item = UICreate.createGameObject(this.RightPanel, 655f, -384f, 10f).AddComponent<ToolImage>();
        this.iconlist.Add(item);
        this.Lockicon = new System.Collections.Generic.List<UIAtlasImage>();
        // Each lock cover uses the same position and order as the matching iconlist slot, so index
        // i pairs a slot with its cover.
        this.Lockicon.Add(UICreate.createUIAtlasImage(this.RightPanel, UrlManager.ModuleAtlasPath("toolIcon", "toolBG_1"), 547, -384, 80, 78));
        this.Lockicon.Add(UICreate.createUIAtlasImage(this.RightPanel, UrlManager.ModuleAtlasPath("toolIcon", "toolBG_1"), 439, -384, 80, 78));
        this.Lockicon.Add(UICreate.createUIAtlasImage(this.RightPanel, UrlManager.ModuleAtlasPath("toolIcon", "toolBG_1"), 655, -384, 80, 78));
        for (int i = 0; i < this.iconlist.Count; i++)
        {
            ToolImage toolImage = this.iconlist[i];
            toolImage.setPackImageDepth(3);
            toolImage.cellType = PackConfig.cellClickType.GETURL;
            toolImage.setSize(66, 66);
            toolImage.setFrameSize(76, 76);
            this.Lockicon[i].setDepth(10);
        }
        UISprite helpIcon = UICreate.createUISprite(content, "yiwen", 45f, -485f, new UIEventListener.VoidDelegate(this.ShowMsg), null);
        helpIcon.depth = 2;
    }

    private void ShowMsg(GameObject go)
    {
        SystemMsgData objData = new SystemMsgData(LanUtil.getValue("232038"), LanUtil.getValue("232039"), "SubWindow", 580, 363, 0);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, objData));
    }

    /// <summary>
    /// Builds the drag list for the current TaoZtype. Items already matching the variant come
    /// first, and all others follow in the order of the player's equipment dictionary.
    /// </summary>
    private void Tosetlistdata()
    {
        System.Collections.Generic.Dictionary<int, EquipVO> equipList = PlayerData.getInstance().data.equipList;
        this.MequipList = new System.Collections.Generic.List<object>();
        foreach (System.Collections.Generic.KeyValuePair<int, EquipVO> current in equipList)
        {
            EquipVO equipVO = current.Value;
            // Only equipment whose index is in the ornament or defense id lists can take a suit.
            if (SuitManager.GetInstance().Ornamentsidlist.Contains(equipVO.index) || SuitManager.GetInstance().defenselist.Contains(equipVO.index))
            {
                this.MequipList.Add(current.Value);
            }
        }
        System.Collections.Generic.List<object> matchingEquips = new System.Collections.Generic.List<object>();
        System.Collections.Generic.List<object> otherEquips = new System.Collections.Generic.List<object>();
        EquipVO equip;
        if (SuitManager.GetInstance().TaoZtype == 1)
        {
            for (int i = 0; i < this.MequipList.Count; i++)
            {
                equip = (this.MequipList[i] as EquipVO);
                // First variant: an item counts as matching with star >= 1, color >= 4 and
                // Taozhuangtype 0. For example, star 1 and color 4 with type 0 goes first, while
                // the same item with color 3 goes to the tail.
                if (equip.star >= 1 && equip.color >= 4)
                {
                    if (equip.Taozhuangtype == 0)
                    {
                        matchingEquips.Add(equip);
                    }
                    else
                    {
                        otherEquips.Add(equip);
                    }
                }
                else
                {
                    otherEquips.Add(equip);
                }
            }
        }
        else
        {
            for (int i = 0; i < this.MequipList.Count; i++)
            {
                equip = (this.MequipList[i] as EquipVO);
                // Second variant needs star >= 2, color >= 4 and Taozhuangtype 1. For example, an
                // item with star 2, color 5 and type 1 goes first, and one with type 0 goes to the
                // tail.
                if (equip.star >= 2 && equip.color >= 4)
                {
                    if (equip.Taozhuangtype == 1)
                    {
                        matchingEquips.Add(equip);
                    }
                    else
                    {
                        otherEquips.Add(equip);
                    }
                }
                else
                {
                    otherEquips.Add(equip);
                }
            }
        }
        // Matching items lead the list, so the first cell, which OnComplete auto-clicks, is a
        // matching item whenever one exists.
        matchingEquips.AddRange(otherEquips);
        // Red dots are cleared on each rebuild.
        this.SetRedstate(0);
        this.SetRedstate1(0);
        this.dragList.setListData(matchingEquips);
    }

    private void onClickHandler(GameObject go)
    {
        if (go.name == "switchBtn")
        {
            SuitManager.GetInstance().TaoZtype = 1;
            this.switchBtn1.spriteName = "btn11";
            this.switchLab1.color = new Color32(130, 130, 130, 255);
            this.switchLab.color = new Color32(60, 100, 110, 255);
            this.switchBtn.spriteName = "btn12";
        }
        else if (go.name == "switchBtn1")
        {
            SuitManager.GetInstance().TaoZtype = 2;
            this.switchBtn1.spriteName = "btn12";
            this.switchBtn.spriteName = "btn11";
            this.switchLab1.color = new Color32(60, 100, 110, 255);
            this.switchLab.color = new Color32(130, 130, 130, 255);
        }
        else if (go.name == "yiwen")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SuitintroductionPanel", 0, 0, null, null));
        }
        else
        {
            // The forge click checks materials first. If InitData found a shortfall, it opens that
            // item's detail and returns without rebuilding the list.
            if (this.lackid != "")
            {
                ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.getVoById(this.lackid));
                return;
            }
            // Sends the selected item's index. The list is rebuilt right after, without waiting
            // for any reply.
            AppFacade.getInstance().SendNotification("S_taozhuangDuanzhao", this.mEquipVO.index);
        }
        // Reached after a tab switch, the "yiwen" branch or a forge send, so the list always
        // reflects the current TaoZtype.
        this.Tosetlistdata();
    }

    private void OnComplete(GameObject go)
    {
        // Invoke finds the method by its name string, so renaming Choicefirst would stop the
        // auto-select without a compile error. The 0.1 s delay lets jumpToPage run first.
        base.Invoke("Choicefirst", 0.1f);
        this.dragList.jumpToPage(1, true);
    }

    private void Choicefirst()
    {
        // Simulates a click on the first cell, so the list must hold at least one cell when this
        // runs.
        this.dragList.getTileList.cellList[0].GetComponent<SuitCell>().onAllClick(this.dragList.getTileList.cellList[0].gameObject);
    }

    /// <summary>
    /// Refreshes the right panel from IntensifyData.NowSuitCell and does nothing when no cell is
    /// selected. All slots, locks, labels and lackid are reset first, so nothing from the previous
    /// selection is left.
    /// </summary>
    public void InitData()
    {
        if (IntensifyData.NowSuitCell == null)
        {
            return;
        }
        for (int i = 0; i < this.iconlist.Count; i++)
        {
            this.iconlist[i].Value = null;
            this.Lockicon[i].gameObject.SetActive(true);
        }
        this.canduanzhaoLabel.text = "";
        this.Statetxt.text = "";
        this.Nametxt.text = "";
        // The cell is refreshed before its Equipdata is read.
        IntensifyData.NowSuitCell.updateData();
        this.lackid = "";
        this.mEquipVO = IntensifyData.NowSuitCell.Equipdata;
        this.icon.Value = this.mEquipVO;
        this.nameLabel.text = SuitManager.GetInstance().GetNameColor(ToolUtil.getItemColor(this.mEquipVO.id)) + this.suitname[this.mEquipVO.Taozhuangtype] + this.mEquipVO.name;
        // The detail panel needs star >= 1 and color >= 3. Below that, the else branch greys out
        // the button and shows no bonuses.
        if (this.mEquipVO.star >= 1 && this.mEquipVO.color >= 3)
        {
            int grade = ToolUtil.getItemGrade(this.mEquipVO.id);
            System.Collections.Generic.Dictionary<string, object> suitAttrs;
            System.Collections.Generic.List<object> list;
            // Ornaments have config only at item grade 4 or higher. Below that, list and suitAttrs
            // stay null, so no name, bonuses or materials are shown.
            if (SuitManager.GetInstance().Ornamentsidlist.Contains(this.mEquipVO.index))
            {
                if (ToolUtil.getItemGrade(this.mEquipVO.id) >= 4)
                {
                    list = (JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), "taozhuan.name.Ornaments.4") as System.Collections.Generic.List<object>);
                    // The name list is indexed by career - 1, so career 1 takes the first entry.
                    // The variable list is reused right after for the materials.
                    this.Nametxt.text = this.suitname[SuitManager.GetInstance().TaoZtype] + list[PlayerData.getInstance().data.career - 1];
                    if (SuitManager.GetInstance().TaoZtype == 1)
                    {
                        // Ornament material key, for example index 2 in the first variant:
                        // "taozhuan.need.Ornaments.2.epicneed".
                        list = (JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), string.Concat(new object[]
						{
							"taozhuan.need.Ornaments.",
							this.mEquipVO.index,
							".epicneed"
						})) as System.Collections.Generic.List<object>);
                    }
                    else
                    {
                        list = (JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), string.Concat(new object[]
						{
							"taozhuan.need.Ornaments.",
							this.mEquipVO.index,
							".legendneed"
						})) as System.Collections.Generic.List<object>);
                    }
                    suitAttrs = (JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), "taozhuan.attr.Ornaments") as System.Collections.Generic.Dictionary<string, object>);
                }
                else
                {
                    list = null;
                    suitAttrs = null;
                }
            }
            else
            {
                // Armor suit name comes from the grade. The armor branch does not check grade, so
                // a missing key simply leaves Nametxt empty.
                list = (JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), "taozhuan.name.armors." + grade) as System.Collections.Generic.List<object>);
                if (list != null)
                {
                    this.Nametxt.text = this.suitname[SuitManager.GetInstance().TaoZtype] + list[PlayerData.getInstance().data.career - 1];
                }
                if (SuitManager.GetInstance().TaoZtype == 1)
                {
                    // Armor material key uses part and grade, for example part 3 and grade 5 in
                    // the second variant: "taozhuan.need.armors.3.5.legendneed".
                    list = (JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), string.Concat(new object[]
					{
						"taozhuan.need.armors.",
						this.mEquipVO.part,
						".",
						grade,
						".epicneed"
					})) as System.Collections.Generic.List<object>);
                }
                else
                {
                    list = (JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), string.Concat(new object[]
					{
						"taozhuan.need.armors.",
						this.mEquipVO.part,
						".",
						grade,
						".legendneed"
					})) as System.Collections.Generic.List<object>);
                }
                suitAttrs = (JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), "taozhuan.attr.armors." + grade) as System.Collections.Generic.Dictionary<string, object>);
            }
            if (suitAttrs == null)
            {
                this.Arrttxt.text = "";
            }
            else
            {
                string attrText = "";
                // Each key of suitAttrs is one bonus tier. Its "index" is the number of pieces
                // needed, and "attr" or "legendattr" holds the bonuses for the current variant.
                foreach (string current in suitAttrs.Keys)
                {
                    string entryText = "";
                    System.Collections.Generic.Dictionary<string, object> tierConfig = suitAttrs[current] as System.Collections.Generic.Dictionary<string, object>;
                    System.Collections.Generic.List<object> tierAttrs;
                    if (SuitManager.GetInstance().TaoZtype == 1)
                    {
                        tierAttrs = (tierConfig["attr"] as System.Collections.Generic.List<object>);
                    }
                    else
                    {
                        tierAttrs = (tierConfig["legendattr"] as System.Collections.Generic.List<object>);
                    }
                    entryText = string.Concat(new object[]
					{
						entryText,
						"【",
						tierConfig["index"],
						LanUtil.getValue(310304)
					});
                    bool isFirstLine = true;
                    foreach (object current2 in tierAttrs)
                    {
                        // Each bonus is [name, value, flag]. Flag "0" shows the stored value as it
                        // is; any other flag treats the value as a fraction, so "0.05" shows as
                        // "5%".
                        System.Collections.Generic.List<object> attr = current2 as System.Collections.Generic.List<object>;
                        object attrValue = attr[1].ToString();
                        if (attr[2].ToString() == "0")
                        {
                            attrValue = string.Format("{0:N0}", attrValue);
                        }
                        else
                        {
                            attrValue = string.Format("{0:N0}", float.Parse(attrValue.ToString()) * 100f) + "%";
                        }
                        // The first bonus line follows the tier header, and later lines get ten
                        // spaces so they line up under it.
                        if (isFirstLine)
                        {
                            isFirstLine = false;
                            entryText = entryText + attr[0] + " +" + attrValue + "\n";
                        }
                        else
                        {
                            entryText = entryText + "          " + attr[0] + " +" + attrValue + "\n";
                        }
                    }
                    int ownedCount;
                    // Statetxt is rewritten on every tier with the same "(owned/total)" count, for
                    // example "(3/5)", where total is the size of the ornament or defense id list.
                    if (SuitManager.GetInstance().Ornamentsidlist.Contains(this.mEquipVO.index))
                    {
                        ownedCount = SuitManager.GetInstance().GetOrnamentCount(SuitManager.GetInstance().TaoZtype);
                        this.Statetxt.text = string.Concat(new object[]
						{
							"(",
							SuitManager.GetInstance().GetOrnamentCount(SuitManager.GetInstance().TaoZtype),
							"/",
							SuitManager.GetInstance().Ornamentsidlist.Count,
							")"
						});
                    }
                    else
                    {
                        ownedCount = SuitManager.GetInstance().GetDefenseCount(SuitManager.GetInstance().TaoZtype, grade);
                        this.Statetxt.text = string.Concat(new object[]
						{
							"(",
							SuitManager.GetInstance().GetDefenseCount(SuitManager.GetInstance().TaoZtype, grade),
							"/",
							SuitManager.GetInstance().defenselist.Count,
							")"
						});
                    }
                    // A tier is wrapped in an NGUI colour tag (green) once the owned count reaches
                    // its piece count. For example, with 3 owned and tiers 2 and 4, only tier 2
                    // turns green.
                    if (ownedCount >= int.Parse(tierConfig["index"].ToString()))
                    {
                        entryText = "[41ff00]" + entryText + "[-]";
                    }
                    attrText += entryText;
                }
                this.Arrttxt.text = attrText;
            }
            if (list != null)
            {
                // Materials for the player's career, each as [item id, needed count]. Each one
                // fills the next slot and removes its lock, and slots left without a material stay
                // locked.
                System.Collections.Generic.List<object> needItems = list[PlayerData.getInstance().data.career - 1] as System.Collections.Generic.List<object>;
                int iconIndex = 0;
                foreach (object current3 in needItems)
                {
                    System.Collections.Generic.List<object> needItem = current3 as System.Collections.Generic.List<object>;
                    this.iconlist[iconIndex].Value = MoreUtil.getVoById(needItem[0].ToString());
                    this.iconlist[iconIndex].SetNeedCount(PackListUtil.getInstance().getDragInfoVO(needItem[0].ToString(), true).counts, int.Parse(needItem[1].ToString()));
                    // If several materials are short, the last short one checked becomes lackid.
                    if (PackListUtil.getInstance().getDragInfoVO(needItem[0].ToString(), true).counts < int.Parse(needItem[1].ToString()))
                    {
                        this.lackid = needItem[0].ToString();
                    }
                    this.Lockicon[iconIndex].gameObject.SetActive(false);
                    iconIndex++;
                }
            }
            string btnStyle = "ButtonGray";
            // The forge button is enabled and orange only when the cell reports IsCanSuit;
            // otherwise it is grey and disabled.
            if (IntensifyData.NowSuitCell.IsCanSuit)
            {
                btnStyle = "ButtonOrange";
            }
            this.forgingBtn.styleName = btnStyle;
            this.forgingBtn.enable = IntensifyData.NowSuitCell.IsCanSuit;
            if (this.mEquipVO.star >= 2 && this.mEquipVO.color >= 4 && this.mEquipVO.Taozhuangtype == 1)
            {
                this.canduanzhaoLabel.text = LanUtil.getValue(310305);
            }
        }
        else
        {
            this.forgingBtn.styleName = "ButtonGray";
            this.forgingBtn.enable = false;
            this.Arrttxt.text = "";
        }
    }

    public void SetRedstate(int state)
    {
        // The null check covers calls made before initUI has created the dot, such as the
        // Tosetlistdata call during setup. Only state 1 shows it.
        if (this.tipsIcon != null)
        {
            this.tipsIcon.gameObject.SetActive(state == 1);
        }
    }

    public void SetRedstate1(int state)
    {
        if (this.tipsIcon1 != null)
        {
            this.tipsIcon1.gameObject.SetActive(state == 1);
        }
    }

    public void PlayEffe()
    {
        // Destroys the previous effect so only one forge effect is alive at a time.
        if (this.UIEffect1 != null)
        {
            UnityEngine.Object.Destroy(this.UIEffect1.gameObject);
        }
        this.UIEffect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_taozhuang", "effects/mainUI"), 492f, -240f, 0f, null, true);
        this.SetRedstate(0);
        this.SetRedstate1(0);
        // After the dots are cleared, every cell in SuitManager's shared list refreshes its data
        // and runs CheckRed.
        for (int i = 0; i < SuitManager.GetInstance().SuitCelllist.Count; i++)
        {
            SuitManager.GetInstance().SuitCelllist[i].updateData();
            SuitManager.GetInstance().SuitCelllist[i].CheckRed();
        }
    }
}
