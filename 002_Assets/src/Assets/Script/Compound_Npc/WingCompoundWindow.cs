/*
 * Runs a wing compound window. It shows recipes from the "allwing" config, three requirement slots
 * (the first reserved for a chosen wing when the recipe needs one), three result icons, and five
 * extra-equipment slots that raise the success rate shown in suctxt. InitShowdata resets the slots
 * and the CompoundCenter selections, then fills requirements and results from the config entry
 * named by CompoundCenter.NowCompoundCell. Choosing a wing or an extra item opens a menu module
 * through "menuOpen", and the target widget is passed through CompoundCenter fields. The
 * all-compound button instead fills the extra slots straight from the bag. A compound is sent only
 * after a chain of checks and then starts a 1.5 s cooldown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class WingCompoundWindow : BaseCompoundWindow
{

    //mediator 名字
    private const string MEDIATOR_NAME = "WingCompoundMediator";


    //合成
    public Button CompoundBtn;

    /// <summary>
    /// Result icons. InitShowdata sets each object's name to the result item id, and onTipClick
    /// reads that name back.
    /// </summary>
    public List<PackImage> EndBtn;

    /// <summary>
    /// Five extra-equipment buttons named by their index, so onADDClick can parse the name to reach
    /// the matching AddBtnicon.
    /// </summary>
    public List<AtlasButton> AddBtn;

    private List<AtlasButton> needbtn;

    private DragList dragList;
    /// <summary>
    /// True when the selected recipe's index is above 1. Slot 0 is then reserved for a wing and
    /// onNeedClick is allowed to open the wing picker.
    /// </summary>
    private bool isneedwing;

    //成功率显示
    private UILabel suctxt;


    /// <summary>
    /// Both effects are kept so that TosendCompound can destroy the previous pair before creating a
    /// new one, instead of letting them stack.
    /// </summary>
    private UIEffect UIEffect1;
    private UIEffect UIEffect2;

    /// <summary>
    /// Bonus tables for Initsueshow: color is indexed by an item's color value, and grade by the
    /// two digits at position 6 of its id.
    /// </summary>
    private double[] color = { 0f, 0f, 0f, 0.06f, 0.06f, 0.06f };
    private double[] grade = { 0f, 0.05f, 0.05f, 0.05f, 0.05f, 0.05f, 0.05f, 0.05f, 0.05f, 0.05f, 0.05f };

    public List<ToolImage> needicon;

    public ToolImage Lastwingicon;

    /// <summary>
    /// Maps each non-wing requirement to the count the recipe needs. The compound branch of
    /// onClickHandler checks it against bag counts.
    /// </summary>
    private Dictionary<ToolVO, int> needdictionary;
    //判断CD
    private bool isBtnCD;

    /// <summary>
    /// Index-aligned with AddBtn and placed at the same positions. Each icon gets a close sprite as
    /// a child, and clicking it hands the item back.
    /// </summary>
    List<ToolImage> AddBtnicon;

    protected override void OnStart()
    {
        z = -550;


        AppFacade.getInstance().RegisterMediator(new CompoundMediator(this, MEDIATOR_NAME));
        isBtnCD = false;

        InitUI();


    }

    public override void destroy()
    {

        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator(MEDIATOR_NAME);

        base.destroy();
    }


    //初始化内容区域
    private void InitUI()
    {

        base.InitUI();

        GameObject btnlist = new GameObject();
        LuaButtonList t1 = btnlist.AddComponent<LuaButtonList>();
        btnlist.name = "ButtonList";
        btnlist.layer = this.content.layer;
        btnlist.transform.parent = content.transform;

        EndBtn = new List<PackImage>();
        EndBtn.Add(UICreate.createGameObject(RightPanel, 578, -130).AddComponent<PackImage>());
        EndBtn.Add(UICreate.createGameObject(RightPanel, 462, -250).AddComponent<PackImage>());
        EndBtn.Add(UICreate.createGameObject(RightPanel, 699, -250).AddComponent<PackImage>());
        for (int i = 0; i < EndBtn.Count; i++)
        {
            EndBtn[i].setPackImageDepth(5);
            EndBtn[i].cellType = PackConfig.cellClickType.NONE;
            EndBtn[i].onClick = onTipClick;
            EndBtn[i].showItemCount = false;
        }
        // Each "allwing" entry becomes one WingCompundCell in the list built further down.
        List<object> equips = JsonUtil.getMiniObject(CompoundConfig.getConfig(), "allwing") as List<object>;



        needicon = new List<ToolImage>();
        needicon.Add(UICreate.createGameObject(RightPanel, 325, -112).AddComponent<ToolImage>());
        needicon.Add(UICreate.createGameObject(RightPanel, 325, -245).AddComponent<ToolImage>());
        needicon.Add(UICreate.createGameObject(RightPanel, 325, -378).AddComponent<ToolImage>());

        for (int i = 0; i < needicon.Count; i++)
        {
            needicon[i].setPackImageDepth(5);
            needicon[i].cellType = PackConfig.cellClickType.GETURL;
            needicon[i].setSize(62, 62);
            needicon[i].setFrameSize(72, 72);

        }

        //可替换物品(art没有高度翅膀素材特殊处理)
        Lastwingicon = UICreate.createGameObject(RightPanel, 325, -112).AddComponent<ToolImage>();
        Lastwingicon.cellType = PackConfig.cellClickType.NONE;
        Lastwingicon.onClick = onNeedClick;
        Lastwingicon.setSize(62, 62);
        Lastwingicon.setFrameSize(72, 72);
        Lastwingicon.showItemCount = false;



        //需要的装备
        needbtn = new List<AtlasButton>();
        needbtn.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("compound", "fangruchibang"), "", 325, -112, 72, 72));
        needbtn.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("compound", "fangruchibang"), "", 325, -245, 72, 72));
        needbtn.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("compound", "fangruchibang"), "", 325, -378, 72, 72));

        // Only the first requirement slot can open the wing picker; the other two only display
        // materials.
        needbtn[0].onClick = onNeedClick;


        AddBtn = new List<AtlasButton>();
        AddBtn.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("compound", "zengjiajilv"), "", 922, -120, 71, 71));
        AddBtn.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("compound", "zengjiajilv"), "", 922, -246, 71, 71));
        AddBtn.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("compound", "zengjiajilv"), "", 922, -372, 71, 71));

        AddBtn.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("compound", "zengjiajilv"), "", 811, -184, 71, 71));
        AddBtn.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("compound", "zengjiajilv"), "", 811, -306, 71, 71));




        AddBtnicon = new List<ToolImage>();
        AddBtnicon.Add(UICreate.createGameObject(RightPanel, 922, -120).AddComponent<ToolImage>());
        AddBtnicon.Add(UICreate.createGameObject(RightPanel, 922, -246).AddComponent<ToolImage>());
        AddBtnicon.Add(UICreate.createGameObject(RightPanel, 922, -372).AddComponent<ToolImage>());
        AddBtnicon.Add(UICreate.createGameObject(RightPanel, 811, -184).AddComponent<ToolImage>());
        AddBtnicon.Add(UICreate.createGameObject(RightPanel, 811, -306).AddComponent<ToolImage>());

        for (int i = 0; i < AddBtn.Count; i++)
        {
            AddBtn[i].onClick = onADDClick;
            AddBtnicon[i].setPackImageDepth(getParentDepth() + 1);
            AddBtnicon[i].cellType = PackConfig.cellClickType.GETURL;
            AddBtnicon[i].setSize(68, 68);
            AddBtnicon[i].setFrameSize(78, 78);
            // The buttons and icons carry the slot index as their name; onADDClick parses it back
            // to an index.
            AddBtn[i].name = i.ToString();
            AddBtnicon[i].name = i.ToString();

            AddBtnicon[i].showItemCount = false;


            // The close sprite starts with the slot index as its name. The all-compound branch
            // renames it to an item uuid, which onCancelClick uses as its dictionary key.
            UISprite closebtn = UICreate.createUISprite(AddBtnicon[i].gameObject, "btn_close", 30, 30, onCancelClick);
            closebtn.name = i.ToString();


            closebtn.depth = getParentDepth() + 10;

        }

        // The selection is cleared, so every action that needs a recipe returns early until a cell
        // sets it.
        CompoundCenter.NowCompoundCell = null;



        dragList = new DragList(content, new Vector4(-1, -186, 216, 440), DragList.Horizontal, "dragList");
        dragList.setCell<WingCompundCell>(55, 216, 1, 1, 0f, 0);
        dragList.setLocation(125, -55, 0);
        dragList.setBarVisible(false);
        dragList.dragable(true);

        dragList.depth = getParentDepth() +1;

        dragList.setListData(equips);


        //百分比显示
        suctxt = UICreate.createLabelType(RightPanel, LanUtil.getValue(262013), 101020, 588, -386, 1, 1, 20);
        UICreate.createLabelType(RightPanel, LanUtil.getValue(262014), 101020, 585, -442, 1, 1, 20);


        UICreate.createEffect(content, UrlManager.ModelPath("GUI_CBhechengliuti", "effects/mainUI"), 497, -234);

        UICreate.createUISprite(RightPanel, "yiwen", 36, -500);
        UILabel yiwentxt = UICreate.createLabelType(RightPanel, "", 101020, 64, -488, 1, 1, 20);
        yiwentxt.pivot = UIWidget.Pivot.TopLeft;
        yiwentxt.spacingY = 1;
        yiwentxt.text = LanUtil.getValue(262015);


        //说明按钮
        var shuoming = UICreate.createUISprite(RightPanel, "shuoming", 800, -390, onYiwenClick);
        shuoming.depth = 2;

        this.allCompoundBtn.setText(LanUtil.getValue("262020"));
    }

    public void onTipClick(GameObject go)
    {
        // go.name holds the item id that InitShowdata wrote onto the result icon.
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.getVoById(go.name));
    }

    private void onYiwenClick(GameObject go)
    {
        MyAlert.getInstance().showWindow(LanUtil.getValue(262016), onDestoyMyAlert, "", null, 0, false, 24, 400, 250, getParentDepth() + 1);
    }

    private void onDestoyMyAlert()
    {
        MyAlert.getInstance().destroy();
    }

    private void onCancelClick(GameObject go)
    {
        // Hides the whole slot icon (the sprite's parent), moves the item from the chosen set back
        // to the candidates, then recomputes the rate.
        go.transform.parent.gameObject.SetActive(false);

        CompoundCenter.nowCanChoiclist[go.name] = CompoundCenter.nowhaveChoiclist[go.name];


        CompoundCenter.nowhaveChoiclist.Remove(go.name);



        Initsueshow();
    }


    private void onNeedClick(GameObject go)
    {
        // The picker opens only when a recipe is selected and that recipe needs a wing.
        if(CompoundCenter.NowCompoundCell == null || isneedwing == false)
        {
            return;
        }
        // Stores the clicked button and the wing icon in CompoundCenter so the CompoundChoiceWing
        // module knows which widgets to update.
        CompoundCenter.nowWingAtlasbtn = go.GetComponent<AtlasButton>();
        CompoundCenter.nowWingAtlasicon = Lastwingicon;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("CompoundChoiceWing"));
    }

    private void onADDClick(GameObject go)
    {
        if(CompoundCenter.NowCompoundCell == null)
        {
            return;
        }

        // Stores the icon that the picked equipment should fill in CompoundCenter before the
        // CompoundChoiceEquip module opens.
        CompoundCenter.nowEquipToolImage = AddBtnicon[int.Parse(go.name)];

        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("CompoundChoiceEquip"));
    }

    protected override void onClickHandler(GameObject go)
    {

        if (go.name == "allCompoundBtn")
        {
            List<object> canlist = PackListUtil.getInstance().GetEquipOnPack();
            // The candidate list is rebuilt from scratch, with bag equipment ordered by ascending
            // score through ScoreSort.
            canlist.Sort(ScoreSort);
            CompoundCenter.nowCanChoiclist.Clear();

            foreach (object v in canlist)
            {
                if (v is EquipVO)
                {


                    EquipVO t1 = v as EquipVO;


                    // An item is kept only if GetVobyinx returns an item for its part and that
                    // item's score is at least as high. A null result or a lower score skips it.
                    EquipVO tempequip = RedPointDataManager.GetInstance().GetVobyinx(t1.part);

                    if (tempequip == null || tempequip.score < t1.score)
                        continue;



                    // Excludes the wing, cuff, necklace, ring and foot parts, and requires the
                    // digit at position 5 of the id to be 3 or more.
                    int eqindex = ToolUtil.getEquipsPart(t1.id);
                    if (eqindex != ToolUtil.PART_WING && eqindex != ToolUtil.PART_CUFF && eqindex != ToolUtil.PART_NECKLACE && eqindex != ToolUtil.PART_RING1 && eqindex != ToolUtil.PART_RING2 &&
                        int.Parse(t1.id.Substring(5, 1)) >= 3 && eqindex != ToolUtil.PART_FOOT)
                    {

                        // Keyed by uuid, so each bag item appears at most once.
                        CompoundCenter.nowCanChoiclist[t1.uuid] = t1;
                    }
                }
            }


            if (CompoundCenter.nowCanChoiclist.Count > 0)
            {
                CompoundCenter.nowhaveChoiclist.Clear();
                // Slots fill in enumeration order and the loop stops at five. Example: three
                // candidates fill slots 0 to 2, and the loop below hides slots 3 and 4.
                int a = 0;
                foreach (string str in CompoundCenter.nowCanChoiclist.Keys)
                {
                    // Child 0 is treated as the close sprite. It is renamed to the uuid so that
                    // onCancelClick can find this entry.
                    GameObject lockgo = AddBtnicon[a].transform.GetChild(0).gameObject;

                    lockgo.name = str;

                    lockgo.SetActive(true);

                    CompoundCenter.nowhaveChoiclist[str] = CompoundCenter.nowCanChoiclist[str];


                    AddBtnicon[a].Value = CompoundCenter.nowCanChoiclist[str];

                    AddBtnicon[a].gameObject.SetActive(true);
                    ++a;
                    if (a == 5)
                    {
                        break;
                    }

                }
                for (; a < AddBtnicon.Count; ++a)
                {
                    AddBtnicon[a].gameObject.SetActive(false);
                }

                Initsueshow();
            }

            else
            {
                // When nothing qualifies, a message is shown and the current slots are left as
                // they were.
                FloatTextControl.addCenterMulti(LanUtil.getValue(262029));

                return;
            }


        }
        else
        {



            // The checks run in a fixed order: recipe selected, wing chosen when needed, materials
            // sufficient, cooldown, then the number of extra items.
            if (CompoundCenter.NowCompoundCell == null)
            {

                FloatTextControl.addCenterMulti(LanUtil.getValue(262017));
                return;
            }

            if (isneedwing)
            {
                if (CompoundCenter.nowChoicWingdata == null)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(262018));
                    return;
                }


            }

            // The first requirement short in the bag opens its detail view, and nothing is sent.
            foreach (ToolVO temptoll in needdictionary.Keys)
            {
                if (temptoll.counts < needdictionary[temptoll])
                {
                    ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, temptoll);
                    return;
                }
            }


            // The cooldown is checked after the content checks, so a missing item still opens its
            // details during the cooldown.
            if (isBtnCD == true)
                return;


            // With fewer than five extra items a confirmation alert is shown. Its OK callback
            // sends the compound anyway.
            if (CompoundCenter.nowhaveChoiclist.Count < 5)
            {
                showtishi();
                return;
            }


            TosendCompound();
        }

    }

    private void showtishi()
    {
        MyAlert.getInstance().showWindow(LanUtil.getValue(262028), onOKMyAlert, "", onDestoyMyAlert1, 0, false, 24, 400, 250, getParentDepth() + 1);
    }

    private void onOKMyAlert()
    {
        TosendCompound();
    }

    private void onDestoyMyAlert1()
    {

    }

    private void TosendCompound()
    {
        // Invoke resolves SetisBtnCD by its name, which clears the flag after 1.5 s.
        isBtnCD = true;


        Invoke("SetisBtnCD", 1.5f);

        // Old effects are destroyed before a new one is created, so repeated compounds do not
        // stack effects.
        if (UIEffect1 != null)
        {
            GameObject.Destroy(UIEffect1.gameObject);
        }
        if (UIEffect2 != null)
        {
            GameObject.Destroy(UIEffect2.gameObject);
        }
        UIEffect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_TYbaoza", "effects/mainUI"), 425, -247);

        AppFacade.getInstance().SendNotification("sWingCOMPOUND");

    }

    private int ScoreSort(object a, object b)
    {
        // Orders by ascending score: returns 1 when a scores higher, so List.Sort puts the
        // lowest-scoring item first.
        if ((a as EquipVO).score > (b as EquipVO).score)
        {
            return 1;
        }
        else if ((a as EquipVO).score == (b as EquipVO).score)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }

    public void SetisBtnCD()
    {

        isBtnCD = false;
    }

    public override void InitShowdata()
    {
        // The requirement slots reset to their empty-slot art before the new recipe fills them.
        needdictionary = new Dictionary<ToolVO, int>();
        for (int i = 0; i < needbtn.Count; i++)
        {
            needbtn[i].Url = UrlManager.ModuleAtlasPath("compound", "fangruchibang");

            needicon[i].gameObject.SetActive(false);
            needbtn[i].gameObject.SetActive(true);

        }


        // Every extra slot is emptied and its close sprite hidden. The chosen set and the chosen
        // wing are cleared just below, so no old selection carries over.
        for(int o=0;o<AddBtn.Count;++o)
        {
            AddBtnicon[o].transform.GetChild(0).gameObject.SetActive(false);
            AddBtnicon[o].gameObject.SetActive(false);
            AddBtn[o].gameObject.SetActive(true);
        }


        CompoundCenter.nowhaveChoiclist.Clear();
        CompoundCenter.nowChoicWingdata = null;



        string currentname = CompoundCenter.NowCompoundCell.name;
        List<object> needlist = JsonUtil.getMiniObject(CompoundConfig.getConfig(), currentname + ".need") as List<object>;
        // Example: index 3 sets isneedwing, Needwingindex 2 and have 1, so materials fill slots 1
        // and 2. Index 1 or below uses slots 0 to 2.
        int index = JsonUtil.getInt(CompoundConfig.getConfig(), currentname + ".index");
        int have = 0;
        if (index > 1)
        {
            isneedwing = true;
            have = 1;

            CompoundCenter.Needwingindex = index - 1;
        }
        else
        {
            isneedwing = false;

        }


        // Material i goes into slot i + have. The needs together with the wing slot must fit in
        // the three slots.
        for (int i = 0; i < needlist.Count; i++)
        {
            List<object> tempdata = needlist[i] as List<object>;
            ToolVO tempneedvo = PackListUtil.getInstance().getVoInBag(tempdata[0].ToString(),false);

            needbtn[i + have].gameObject.SetActive(false);
            needicon[i + have].gameObject.SetActive(true);
            needicon[i + have].Value = tempneedvo;


            int needcount = int.Parse(tempdata[1].ToString());

            needicon[i + have].SetNeedCount(tempneedvo.counts, needcount);


            needdictionary.Add(tempneedvo, needcount);


        }



        // Unused trailing slots get the unusable-grid art. Example: have 1 and one need give
        // lockCount 1, so needbtn[2] is marked.
        if (needlist.Count < needbtn.Count - have)
        {
            int lockCount = needbtn.Count - have - needlist.Count;
            for (int i = 0; i < lockCount; i++)
            {
                needbtn[needbtn.Count - 1 - i].Url = UrlManager.ModuleAtlasPath("toolIcon", "unuse_grid");
            }
        }




        // Each result id fills one EndBtn in order, so a recipe lists at most three results.
        List<object> endneedids = JsonUtil.getMiniObject(CompoundConfig.getConfig(), currentname + ".CompoundID") as List<object>;

        for (int i = 0; i < endneedids.Count; i++)
        {

            ToolVO tempvo = MoreUtil.getVoById(endneedids[i].ToString());


            EndBtn[i].Value = tempvo;

            EndBtn[i].name = endneedids[i].ToString();
        }

        Initsueshow();


        // Red points are refreshed on every list cell, not only the selected one.
        for(int i=0;i<dragList.getTileList.cellList.Count;++i)
        {
            dragList.getTileList.cellList[i].GetComponent<WingCompundCell>().CheckRed();
        }

    }

    //展示成功率
    public override void Initsueshow()
    {
        // Example: base 0.5 plus one item with color 3 and grade index 1 gives 0.06 × (0.05 + 1) +
        // 0.5 = 0.563, which shows as 56%.
        double base1 = 0.5d;

        // When GetsIndex returns 3 the starting value is 0.2 instead of 0.5; each chosen item then
        // adds its bonus.
        if (CompoundCenter.GetsIndex() == 3)
        {
            base1 = (double)0.2f;
        }
        foreach (string str in CompoundCenter.nowhaveChoiclist.Keys)
        {

            string itemstr = CompoundCenter.nowhaveChoiclist[str].id;

            base1 = color[CompoundCenter.nowhaveChoiclist[str].color] * (grade[int.Parse(itemstr.Substring(6, 2))] + 1) + base1;
        }
        // The result is capped at 100% however many bonuses are added.
        if (base1 > 1)
        {
            base1 = 1;
        }
        // The {0:N0} format rounds to a whole number with group separators.
        suctxt.text = LanUtil.getValue(262019) + string.Format("{0:N0}", base1 * 100) + "%";
    }




    //合成特效
    public override void PlayEffe()
    {
        // The first effect is already created in TosendCompound, so this only schedules the second
        // one 0.2 s later.
        Invoke("PlayEffe1", 0.2f);

    }

    public void PlayEffe1()
    {

        // Kept in UIEffect2 so that the next TosendCompound can destroy it.
        UIEffect2 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZThecheng", "effects/mainUI"), 460, -244);
    }
}
