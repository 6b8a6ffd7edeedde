/*
 * Builds a window where several copies of one base equipment and a material are combined into a
 * higher equipment. The left drag list shows compound-config entries the player's level has
 * unlocked. When CompoundCenter.nowEquipCompoundSubItem is set, Initdata reads that recipe and
 * resets the three equipment slots. Slots are filled one at a time through a selection menu, or
 * all at once from the pack. Each choice is kept in the static CompoundCenter dictionaries keyed
 * by uuid. The compound button checks the slot count and material stock, then sends the chosen
 * uuids as the sreYHEquipSynthetic notification.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class ForeverEquipWindow : Window
{
    //中介者名称
    private const string MEDIATOR_NAME = "ForeverEquipMediator";

    private Button CompoundBtn;
    private Button allCompoundBtn;

    private GameObject LeftPanel;
    private GameObject RightPanel;
    private UIAtlasSimpleBg basebg;
    public DragList dragList;
    
    private EquipCompoundWithSubCell cell;

    private int tweenHeight;

    private UILabel TypeNametxt;

    private GameObject CompoundPanel;

    /// <summary>
    /// The three slots are parallel lists indexed 0 to 2, built at the same positions in the same
    /// order. AddBtn holds the clickable empty slots, AddBtnicon the chosen equipment drawn over
    /// them, and Lockicon the overlays for slots the recipe does not use.
    /// </summary>
    public List<RoundToolImage> AddBtn;
    private List<RoundToolImage> AddBtnicon;
    private RoundToolImage CompoundPanelicon;
    private UILabel ratetxt;
    private UILabel suctxt;
    private UIEffect UIEffect1;
    private UIEffect UIEffect2;

    private GameObject MesPanel;
    private UILabel Notice;

    /// <summary>
    /// The recipe's result equipment, null until Initdata runs with a selected sub item, which is
    /// why onAllClick checks it.
    /// </summary>
    EquipVO Equipdata;
    /// <summary>
    /// How many base equipment copies the recipe needs, from the second entry of Equipneed. It also
    /// caps how many slots the all button fills, and it is the count that makes the rate show 100%.
    /// </summary>
    private int needEquipcount;
    private List<RoundToolImage> Lockicon;
    /// <summary>
    /// The recipe's Mes text, shown in the help tip ahead of a fixed line.
    /// </summary>
    private string mes;
    private RoundToolImage needicon;
    /// <summary>
    /// myVo is the required material as found in the bag, and isneed records whether its count
    /// covers the recipe's amount. While isneed is false, the compound button opens myVo's details
    /// instead of sending.
    /// </summary>
    private ToolVO myVo;
    private bool isneed;

    /// <summary>
    /// The shared selection is cleared before the UI is built, so nothing chosen in an earlier
    /// opening carries over. Because nowEquipCompoundSubItem is null here, the Initdata call at the
    /// end of InitUI changes nothing on opening.
    /// </summary>
    protected override void OnStart() {
        CompoundCenter.nowredhaveChoiclist.Clear();
        CompoundCenter.nowEquipCompoundSubItem = null;
        CompoundCenter.nowEquipCompoundWithSubCell = null;
        AppFacade.getInstance().RegisterMediator(new ForeverEquipMediator(this, MEDIATOR_NAME));
        InitUI();
    }

    /// <summary>
    /// The mediator is removed under the same name used in OnStart, so the facade keeps no handler
    /// for this destroyed window.
    /// </summary>
    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator(MEDIATOR_NAME);
        LoadManager.UnloadUnusedAssets();

        base.destroy();
    }

    protected void InitUI()
    {
        setSize(1000, 530);

        //封装一个创建按钮列表的方法
        GameObject buttonList = new GameObject();
        LuaButtonList lbl = buttonList.AddComponent<LuaButtonList>();
        buttonList.name = "ButtonList";
        buttonList.layer = content.layer;
        buttonList.transform.parent = content.transform;
        lbl.setType(17, "ForeverEquipWindow", "ButtonSwitch");

        LeftPanel = UICreate.createGameObject(content, 0, 0, 0);
        LeftPanel.name = "LeftPanel";
        RightPanel = UICreate.createGameObject(content, 0, 0, 0);
        RightPanel.name = "RightPanel";
        UISprite basebg = UICreate.createUISprite(content, "board2", 500, -230, null, null);
        basebg.SetDimensions(965, 436);
        UISprite jiange = UICreate.createUISprite(basebg.gameObject, "window_jiange", -275, 0, null, null);
        jiange.SetDimensions(40, 436);
        jiange.depth = basebg.depth + 1;

        // Only entries whose opedlevel is at or below the player's level reach the drag list; at
        // level 60, an entry with opedlevel 70 is left out.
        List<object> tempList = JsonUtil.getMiniObject(CompoundConfig.getConfig(), "allForeverEquip") as List<object>;

        List<object> tempList2 = new List<object>();
        for (int i = 0; i < tempList.Count; i++)
        {
            if (PlayerData.getInstance().data.level >= JsonUtil.getInt(CompoundConfig.getConfig(), tempList[i].ToString() + ".opedlevel"))
            {
				tempList2.Add(tempList[i]);
			}
        }

        dragList = new DragList(LeftPanel, new Vector4(-5f, -180f, 235f, 430f),
            DragList.Horizontal, "dragList");
        dragList.setCell<EquipCompoundWithSubCell>(65, 216, 1, 1, 0, 0);
        dragList.setLocation(137, -50, 0);
        dragList.setBarVisible(false);
        dragList.depth = getParentDepth() + 1;
        dragList.setListData(tempList2);

        CompoundPanel = UICreate.createGameObject(RightPanel, 0, 0, 0);
        CompoundPanel.name = "CompoundPanel";

        UIAtlasSimpleBg bgmask = UICreate.createUIAtlasSimpleBg(
            CompoundPanel, UrlManager.ModuleAtlasPath("compound", "hc_bg1"), 610, -230, 736, 436, 0);

        UIAtlasImage bgmask2 = UICreate.createUIAtlasImage(bgmask.gameObject,
            UrlManager.ModuleAtlasPath("compound", "hc_bg2"),0, 10, 356, 356);
        bgmask2.setDepth(1);
        UICreate.createEffect(bgmask2.gameObject, UrlManager.ModelPath("GUI_qianghualiuti", "effects/mainUI"), 0, 0, 0, null, true);

        AddBtn = new List<RoundToolImage>();

        AddBtn.Add(UICreate.create<RoundToolImage>(CompoundPanel, 825, -85));
        AddBtn.Add(UICreate.create<RoundToolImage>(CompoundPanel, 865, -219));
        AddBtn.Add(UICreate.create<RoundToolImage>(CompoundPanel, 825, -350));

        AddBtnicon = new List<RoundToolImage>();

        AddBtnicon.Add(UICreate.createGameObject(CompoundPanel, 825, -85, 0).AddComponent<RoundToolImage>());
        AddBtnicon.Add(UICreate.createGameObject(CompoundPanel, 865, -219, 0).AddComponent<RoundToolImage>());
        AddBtnicon.Add(UICreate.createGameObject(CompoundPanel, 825, -350, 0).AddComponent<RoundToolImage>());

        Lockicon = new List<RoundToolImage>();

        Lockicon.Add(UICreate.create<RoundToolImage>(CompoundPanel, 825, -85));
        Lockicon.Add(UICreate.create<RoundToolImage>(CompoundPanel, 865, -219));
        Lockicon.Add(UICreate.create<RoundToolImage>(CompoundPanel, 825, -350));


        // The slot index is passed as the click parameter and written into the object names,
        // because onADDClick turns the clicked object's name back into an index with int.Parse.
        for (int i = 0; i < AddBtn.Count; i++ )
        {
            AddBtn[i].SetUINone(onADDClick,i.ToString());
            UILabel txt = UICreate.createLabel(AddBtn[i].gameObject,
                        LanUtil.getValue(LanUtil.getValue(310216)), 0, 0,
                        50, 30, 24);
            txt.pivot = UIWidget.Pivot.Center;
            txt.transform.localPosition = Vector3.zero;
            txt.overflowMethod = UILabel.Overflow.ShrinkContent;
            txt.SetDimensions(65, 65);
            txt.effectStyle = UILabel.Effect.None;

            AddBtnicon[i].cellType = PackConfig.cellClickType.GETURL;
            AddBtn[i].name = i.ToString();
            AddBtnicon[i].name = i.ToString();
            AddBtnicon[i].showItemCount = false;

            // The close sprite is a child of the slot icon, so onCancelClick can hide the whole
            // icon through its parent.
            UISprite close = UICreate.createUISprite(AddBtnicon[i].gameObject, "btn_close", 30, 30, onCancelClick, null);
            close.name = i.ToString();
            close.depth = getParentDepth() + 10;
            AddBtnicon[i].gameObject.SetActive(false);

            Lockicon[i].SetLock(onADDClick, i.ToString());
            Lockicon[i].setPackImageDepth(10);
        }

        // Shows the required material with owned and needed counts once Initdata has run.
        needicon = UICreate.createGameObject(CompoundPanel, 339, -238, 0).AddComponent<RoundToolImage>();
        needicon.cellType = PackConfig.cellClickType.GETURL;
        needicon.showItemCount = false;


        CompoundPanelicon = UICreate.createGameObject(bgmask2.gameObject, 0, 0, 0).AddComponent<RoundToolImage>();
        CompoundPanelicon.cellType = PackConfig.cellClickType.GETURL;
        // 提示文本
        suctxt = UICreate.createLabel(bgmask2.gameObject, LanUtil.getValue(262013),
                       0, -200, 200, 30, 24);
        suctxt.pivot = UIWidget.Pivot.Center;
        suctxt.effectStyle = UILabel.Effect.None;
        suctxt.transform.localPosition = new Vector3(0, -200, 0);


        //点击时弹出提示
        UICreate.createUISprite(CompoundPanel, "yiwen", 40, -480, HideOnClick, null);

        //Hide的提示组
        MesPanel = UICreate.createGameObject(CompoundPanel, 0, 0, 0);
        // A full-screen translucent mask under the tip toggles the panel too, so a click outside
        // the tip closes it again.
        UISprite mask = UICreate.createUISprite(MesPanel, "board10", 478, -385, HideOnClick, null);
        mask.SetDimensions(1500, 1500);
        mask.depth = 0;
        mask.alpha = 0.6f;

        UISprite bg = UICreate.createUISprite(MesPanel, "tips", 661, -345, null, null);
        bg.SetDimensions(260, 200);
        bg.depth = getParentDepth() + 5;
        UIPanel bgPanel = bg.gameObject.AddComponent<UIPanel>();
        bgPanel.depth = getParentDepth() + 5;
        // The tip gets its own panel starting at render queue 3500, so it draws after widgets in
        // lower queues.
        bgPanel.renderQueue = UIPanel.RenderQueue.StartAt;
        bgPanel.startingRenderQueue = 3500;

        Notice = UICreate.createLabelType(bg.gameObject,
            "", 101022, 22,
            -280, 240, 100, 20);
        Notice.spacingY = 5;
        Notice.name = "Notice";
        Notice.pivot = UIWidget.Pivot.TopLeft;
        Notice.overflowMethod = UILabel.Overflow.ResizeHeight;
        Notice.transform.localPosition = new Vector3(-120, 88);
        MesPanel.gameObject.SetActive(false);

        // Both buttons share onClickHandler, which tells them apart only by the names set below;
        // renaming either breaks the dispatch.
        CompoundBtn = UICreate.createButton(
            CompoundPanel, LanUtil.getValue(262001), 906, -480, 154, 56,
            28);
        CompoundBtn.name = "CompoundBtn";
        CompoundBtn.styleName = "ButtonOrange";
        CompoundBtn.setDepth(2);
        CompoundBtn.onClick = onClickHandler;

        allCompoundBtn = UICreate.createButton(
            CompoundPanel, LanUtil.getValue(262020), 730, -480, 154, 56,
            28);
        allCompoundBtn.name = "allCompoundBtn";
        allCompoundBtn.styleName = "ButtonOrange";
        allCompoundBtn.setDepth(2);
        allCompoundBtn.onClick = onClickHandler;

        

        Initdata();
    }

    /// <summary>
    /// Opens the detail view of the result equipment; does nothing before a recipe has been loaded.
    /// </summary>
    public void onAllClick(GameObject go)
    {
        if (Equipdata == null)
            return;
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, Equipdata);
    }
    
    /// <summary>
    /// Both the help icon and the mask call this, so each click flips the tip. The text is rebuilt
    /// every time from the current mes.
    /// </summary>
    private void HideOnClick(GameObject go)
    {
        Notice.text = mes + "\n" + LanUtil.getValue(262030);
        MesPanel.gameObject.SetActive(!MesPanel.gameObject.activeSelf);
    }
    
    private void onClickHandler(GameObject go)
    {
        if (go.name == "allCompoundBtn")
        {
            if (CompoundCenter.nowEquipCompoundWithSubCell == null)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(262009));
                return;
            }

            // Only pack equipment whose id equals the recipe's required id and that carries no
            // jewels qualifies. Keying by uuid lists each piece once.
            List<object> equipList = PackListUtil.getInstance().GetEquipOnPack();
            
            CompoundCenter.nowredCanChoiclist.Clear();
            for (int i = 0; i < equipList.Count; i++)
            {
                if (equipList[i] is EquipVO)
                {
                    EquipVO tempvo = equipList[i] as EquipVO;
                    if (tempvo.id == CompoundCenter.ForeverneedEquip && tempvo.jewel_list.Count == 0)
                    {
                        CompoundCenter.nowredCanChoiclist[tempvo.uuid] = tempvo;
                    }
                }   
            }

            if (CompoundCenter.nowredCanChoiclist.Count > 0)
            {
                // The previous choice is dropped, and slots fill from index 0 in dictionary order
                // until needEquipcount pieces are placed; with 5 matches and needEquipcount 2,
                // only slots 0 and 1 are filled.
                CompoundCenter.nowredhaveChoiclist.Clear();

                int indexss = 0;
                foreach (string key in CompoundCenter.nowredCanChoiclist.Keys)
                {
                    // The icon's first child is renamed to the uuid, and onCancelClick uses the
                    // clicked object's name as the key into both dictionaries.
                    GameObject go2 = AddBtnicon[indexss].transform.GetChild(0).gameObject;
                    go2.name = key;
                    go2.SetActive(true);
                    CompoundCenter.nowredhaveChoiclist[key] = CompoundCenter.nowredCanChoiclist[key];
                    AddBtnicon[indexss].Value = CompoundCenter.nowredCanChoiclist[key];
                    AddBtnicon[indexss].gameObject.SetActive(true);
                    AddBtnicon[indexss].setPackImageDepth(5);
                    indexss++;

                    if (indexss >= needEquipcount)
                        break;
                }
                Initsueshow();
            }
            else
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(262022));
            }
        }
        else
        {
            if (CompoundCenter.nowEquipCompoundWithSubCell == null)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(262009));
                return;
            }
            
            // At least needEquipcount pieces must be chosen. Even then, a material shortfall opens
            // the material's detail view instead of sending.
            if (CompoundCenter.nowredhaveChoiclist.Count < needEquipcount)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(262022));
                return;
            }

            if (!isneed)
            {
                ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, myVo);
                return;
            }

            // The request carries the star value stored by Initdata, the result's part and career,
            // and the uuid of every chosen piece.
            YHEquipSynthetic msg = new YHEquipSynthetic();

            msg.star = CompoundCenter.nowwendstar;
            msg.part = Equipdata.part;
            msg.occ = ToolUtil.getItemCareer(Equipdata.id);

            msg.list = new EquipUuidList();

            foreach (string key in CompoundCenter.nowredhaveChoiclist.Keys)
            {
                msg.list.uuidList.Add(key);
            }

            // Effects from the previous attempt are destroyed first so repeated clicks do not
            // stack them; UIEffect2 is the one PlayEffe creates.
            if (UIEffect1 != null)
            {
                Destroy(UIEffect1.gameObject);
            }

            if (UIEffect2 != null)
            {
                Destroy(UIEffect2.gameObject);
            }

            UIEffect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_TYbaoza", "effects/mainUI"), 460, -247, 0, null,
                true);
            AppFacade.getInstance().SendNotification("sreYHEquipSynthetic", msg);
        }
    }

    /// <summary>
    /// Records in nowredEquipToolImage which icon the selection menu should fill, then opens that
    /// menu. The clicked object's name must parse as the slot index.
    /// </summary>
    private void onADDClick(GameObject go)
    {
        if (CompoundCenter.nowEquipCompoundWithSubCell == null)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(262009));
            return;
        }
        CompoundCenter.nowredEquipToolImage = AddBtnicon[int.Parse(go.name)];
        AppFacade.getInstance().SendNotification("menuOpen",
            new ModuleParam("ForeverEquipChoicEquip", 0,
                0,null,null));
    }
    

    /// <summary>
    /// Hides the slot icon that owns the clicked close sprite, moves its equipment back to the
    /// selectable dictionary under the same uuid, then recomputes the rate.
    /// </summary>
    private void onCancelClick(GameObject go)
    {
        go.transform.parent.gameObject.SetActive(false);

        // The uuid taken from the sprite's name must still be in nowredhaveChoiclist, or the
        // indexer throws KeyNotFoundException.
        CompoundCenter.nowredCanChoiclist[go.name] = CompoundCenter.nowredhaveChoiclist[go.name];
        CompoundCenter.nowredhaveChoiclist.Remove(go.name);
        Initsueshow();
    }

    public void InitShowdata(){
        Initsueshow();
    }
    /// <summary>
    /// The rate is all or nothing: 100% only when the chosen count equals needEquipcount exactly,
    /// otherwise 0%, written after the localized label with an NGUI colour tag.
    /// </summary>
    public virtual void Initsueshow()
    {
        if (CompoundCenter.nowredhaveChoiclist.Count == needEquipcount)
        {
            suctxt.text = LanUtil.getValue(262019) + "[007819]100%";
        }
        else
        {
            suctxt.text = LanUtil.getValue(262019) + "[007819]0%";
        }
    }

    /// <summary>
    /// Expands or collapses the sub items under the selected cell by moving every later cell
    /// vertically. The Hashtable supplies count (sub items) and select (expanding or not).
    /// </summary>
    public void OnChangeMainType(object obj)
    {
        Hashtable dicInfo = obj as Hashtable;
        int total = dragList.getTileList.cellList.Count;
        int index = 0;
        //找到自己
        for (int i = 0; i < total; i++)
        {
            cell = (object)dragList.getTileList.cellList[i] as EquipCompoundWithSubCell;
            // Cells are matched by GameObject name; if none matches, index stays 0 and shifting
            // starts from the second cell.
            if (cell.gameObject.name == CompoundCenter.nowEquipCompoundWithSubCell.gameObject.name)
            {
                index = i;
                break;
            }
        }

        // Each sub item takes 75 units, so count 3 moves later cells by 225: down when select is
        // true, back up when false.
        tweenHeight = Convert.ToInt32(dicInfo["count"])*75;
        //自己后面的往后移动
        for (int i = index + 1; i < total; i++)
        {
            cell = (object)dragList.getTileList.cellList[i] as EquipCompoundWithSubCell;
            if (Convert.ToBoolean(dicInfo["select"]))
            {
                cell.transform.localPosition = new Vector3(0,
                    cell.transform.localPosition.y - tweenHeight, 0);
            }
            else
            {
                cell.transform.localPosition = new Vector3(0,
                    cell.transform.localPosition.y + tweenHeight, 0);
            }
        }
    }

    /// <summary>
    /// Loads the selected sub item's recipe from config keys prefixed by its id, resets all slots,
    /// then redoes the material check and locks. Without a selected sub item nothing changes.
    /// </summary>
    public virtual void Initdata()
    {
        if (CompoundCenter.nowEquipCompoundSubItem != null)
        {
            CompoundCenter.nowredhaveChoiclist.Clear();
            string id = CompoundCenter.nowEquipCompoundSubItem.id;
            

            // CompoundID names the result equipment; it is built into an EquipVO, passed through
            // getInstanceEquipVo with its own id, and shown in the centre icon.
            Equipdata =
                MoreUtil.PackVo(JsonUtil.getString(CompoundConfig.getConfig(),
                    id + ".CompoundID")) as EquipVO;
            Equipdata = Equipdata.getInstanceEquipVo(Equipdata, Equipdata.id);
            
            // Every slot returns to its empty add state, clearing icons and locks left from the
            // previous recipe, matching the dictionary cleared above.
            for (int i = 0; i < AddBtn.Count; i++)
            {
                AddBtn[i].gameObject.SetActive(true);
                AddBtnicon[i].gameObject.SetActive(false);
                Lockicon[i].gameObject.SetActive(false);
            }

            CompoundPanelicon.Value = Equipdata;
            CompoundPanelicon.setPackImageDepth(10);

            mes = JsonUtil.getString(CompoundConfig.getConfig(), id + ".Mes");
            CompoundCenter.nowwendstar = JsonUtil.getInt(CompoundConfig.getConfig(), id + ".wendstar");

            // Equipneed is read as [equipment id, count]. The id goes to
            // CompoundCenter.ForeverneedEquip, which the all button matches against, and the count
            // goes to needEquipcount.
            List<object> ItemneedList = JsonUtil.getMiniObject(CompoundConfig.getConfig(), id + ".Equipneed") as List<object>;
            CompoundCenter.ForeverneedEquip = ItemneedList[0].ToString();
            needEquipcount = int.Parse(ItemneedList[1].ToString());

            // Materialneed is [item id, count]. isneed becomes true only when the owned count
            // reaches the required count; owning 3 of 5 leaves it false.
            List<object> ToolneedList = JsonUtil.getMiniObject(CompoundConfig.getConfig(), id + ".Materialneed") as List<object>;

            
            myVo = PackListUtil.getInstance().getVoInBag(ToolneedList[0].ToString(), false);

            int toolneedCount = int.Parse(ToolneedList[1].ToString());
            if (myVo.counts >= toolneedCount)
            {
                isneed = true;
            }
            else {
                isneed = false;
            }

            needicon.Value = myVo;
            needicon.setPackImageDepth(10);
            needicon.SetNeedCount(myVo.counts,toolneedCount);
            // Slots past the required count are locked: with needEquipcount 2, only index 2 gets a
            // lock, since 2 + 1 > 2.
            for (int i = 0; i < AddBtn.Count; i++)
            {
                if (i + 1 > needEquipcount)
                {
                    Lockicon[i].gameObject.SetActive(true);
                }
            }

            Initsueshow();
        }

    }
    /// <summary>
    /// Plays the finishing effect and keeps it in UIEffect2 so the next compound click destroys it.
    /// </summary>
    public void PlayEffe()
    {
        UIEffect2 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZThecheng", "effects/mainUI"), 490, -244, 0, null,
                            true);
    }
}
