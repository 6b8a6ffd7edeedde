/*
 * Sub-window where the player picks bag items to feed the pet. It fills a grid of MWDevourCell
 * from the bag and adds color and quality popups plus a star checkbox. Any change to a filter
 * re-runs TOSelect, which clears and then re-clicks cells, and each click edits
 * MountAndPetDataCenter.Devourlist and calls SetaddExp. The devour button sends "sEatPetitem" and
 * closes the window; destroy clears Devourlist. Retsetlistdata rebuilds the grid from the current
 * bag.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections;
using System.Collections.Generic;
using System;
using PureMVC.Patterns;
using msg;

public class MWDevourWindow : SubWindow
{

    /// <summary>
    /// Set to false when the player confirms a devour.
    /// </summary>
    public static bool isAutoEat = true;
    Dictionary<string, object> petDataConfig;

    Dictionary<string, object> ItemData;

    DragList dragList;

    PopupList colorpop;

    PopupList qualitypop;

    UILabel addExp;

    public static MWDevourWindow _instance;

    /// <summary>
    /// Upper bound on equipment color, set by TOSelect from the color popup: index 1 gives 3, 2
    /// gives 4, 3 gives 5.
    /// </summary>
    private int color;

    /// <summary>
    /// Upper bound on the two id digits at offsets 6–7: index 1 gives 100, which admits any
    /// two-digit value; 2 gives 1; 3 gives 2.
    /// </summary>
    private int quality;

    bool isselectstar;

    protected override void OnStart()
    {
        z = -550;
        // Loaded before InitUI because SetaddExp, called from InitUI and from cell clicks, reads
        // petDataConfig.
        petDataConfig = MountEvolutionConfig.getPetConfig();

        InitUI();
    }

    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        // Clearing here gives the next window an empty selection. Cells call Add on uuids, so
        // stale keys would throw.
        MountAndPetDataCenter.Devourlist.Clear();
        _instance = null;
        base.destroy();
    }

    void InitUI()
    {
        // _instance is set before any cell exists, because cell clicks call _instance.SetaddExp.
        _instance = this;
        setSize(620, 460);
		abt = LanUtil.getValue(264007);
        updateReaderQ(3500);
        Button devourBtn = UICreate.createButton(content, LanUtil.getValue(264008), 510, -345, 154, 56, 28);
        devourBtn.gameObject.name = "DevourBtn";
        devourBtn.setDepth(2);
        devourBtn.onClick = OnBtnClick;
        devourBtn.styleName = "ButtonOrange";
        UISprite Squarter = UICreate.createUISprite(content, "window_board", 310, -123);
        Squarter.SetDimensions(580, 370);
        Squarter.depth = 0;

        UISprite Helpbot = UICreate.createUISprite(content, "board1", 310, -277);
        Helpbot.SetDimensions(578, 60);

        addExp = UICreate.createLabelType(gameObject, "", 101024, 22, -398, 1, 1, 20);
        addExp.effectStyle = UILabel.Effect.None;
        addExp.pivot = UIWidget.Pivot.Left;
        addExp.transform.localPosition = new Vector3(18, -420, 0);


        List<System.Object> list = new List<System.Object>();
        Hashtable itemlist = PackListUtil.getInstance().getDataProvides(1);

        // The three exp items are listed first, and only when the bag holds at least one of each.
        if (PackListUtil.getInstance().getDragInfoVO("3220020010001").counts > 0)
        {

            list.Add(PackListUtil.getInstance().getVoInBag("3220020010001", false));
        }
        if (PackListUtil.getInstance().getDragInfoVO("3220030010001").counts > 0)
        {

            list.Add(PackListUtil.getInstance().getVoInBag("3220030010001", false));
        }
        if (PackListUtil.getInstance().getDragInfoVO("3220040010001").counts > 0)
        {

            list.Add(PackListUtil.getInstance().getVoInBag("3220040010001", false));
        }
        // Equipment qualifies only if the sixth id character is 3 or more, its part is not wing,
        // cuff, necklace, either ring or foot, and it has no jewels.
        foreach (object itemVo in itemlist.Values)
        {
            if (itemVo is ToolVO)
            {
                ToolVO tvo = itemVo as ToolVO;
                EquipVO tEVO = itemVo as EquipVO;

                int qp = ToolUtil.getEquipsPart(tvo.id);
                if ((int.Parse(tvo.id.Substring(5, 1)) >= 3) && qp != ToolUtil.PART_WING && qp != ToolUtil.PART_CUFF && qp != ToolUtil.PART_NECKLACE && qp != ToolUtil.PART_RING1 && qp != ToolUtil.PART_RING2 && tEVO.jewel_list.Count == 0 && qp != ToolUtil.PART_FOOT)
                {
                    list.Add(tvo);
                }

            }
        }
        // Pads the grid with 0 entries. Fewer than 18 items are padded to 18; otherwise the list
        // is padded up to a multiple of six. For example, 7 items get 11 padding entries, and 20
        // items get 4 for a total of 24.
        if (list.Count < 18)
        {
            int add = 18 - list.Count;
            for (int k = 0; k < add; k++)
            {
                list.Add(0);
            }
        }
        else
        {
            int add1 = list.Count % 6;
            if (add1 != 0)
            {
                for (int k = 0; k < 6 - add1; k++)
                {
                    list.Add(0);
                }
            }
        }
        dragList = new DragList(content, new Vector4(225, -100, 590, 305), DragList.Horizontal, "dragList");
        dragList.setCell<MWDevourCell>(95, 95, 6, 6, 0f);
        dragList.setLocation(83, 5);//边距
        dragList.setBarVisible(false);//滚动条
        int mdepth = getParentDepth() + 1;
        dragList.depth = mdepth;
        dragList.dragable(true);
        dragList.setListData(list);

        List<System.Object> colorlist = new List<System.Object>();
        colorlist.Add(LanUtil.getValue(310225));
        colorlist.Add(LanUtil.getValue(310226));
        colorlist.Add(LanUtil.getValue(310227));
        colorlist.Add(LanUtil.getValue(310228));


        colorpop = UICreate.CreatePopupList(gameObject, colorlist, 480, -350, 10);
        colorpop.SetDepth(mdepth + 15);
        colorpop.name = "colorpop";
        colorpop.OnItemSelect += OnPopSelect;
        colorpop.SetSize(170, 40);
        // Both popups start at index 1, so the first TOSelect uses color 3 and quality 100.
        colorpop.Index = 1;
        colorpop.setFontsize(24);

		List<System.Object> qualitylist = new List<System.Object>();
		qualitylist.Add(LanUtil.getValue(310225));
		qualitylist.Add(LanUtil.getValue(310229));
		qualitylist.Add(LanUtil.getValue(310230));
		qualitylist.Add(LanUtil.getValue(310231));


		qualitypop = UICreate.CreatePopupList(gameObject, qualitylist, 300, -350, 10);
		qualitypop.SetDepth(mdepth + 15);
		qualitypop.name = "qualitypop";
		qualitypop.OnItemSelect += OnPopSelect;
		qualitypop.SetSize(170, 40);
		qualitypop.Index = 1;
        qualitypop.setFontsize(24);

		// TOSelect runs 0.8 seconds later. The SetaddExp call right after it therefore shows the
		// exp of Devourlist before auto-selection.
		Invoke("TOSelect",0.8f);
        SetaddExp();
        CheckBox selectstar = UICreate.createCheckBox(content, LanUtil.getValue(264009), 50,-278);
        selectstar.Selected = false;
        selectstar.onSelect = OnSelect;
        selectstar.setLabelColor(new Color32(60, 100, 110, 255));
        isselectstar = false;

    }
    void OnSelect(CheckBox go, bool state)
    {
        isselectstar = state;
		TOSelect();
    }
    /// <summary>
    /// Both popups share this handler and are told apart by the names assigned in InitUI.
    /// </summary>
    void OnPopSelect(GameObject go)
    {
        string name = go.name;
        switch (name)
        {
            case "colorpop":
                Debug.Log(colorpop.Index);
                TOSelect();
                break;
            case "qualitypop":
                TOSelect();
                break;

        }
    }
    void TOSelect() {
        // If either popup is at index 0, auto-selection is off. Only equipment, whose id starts
        // with 1, is deselected; exp items keep their state.
        if (colorpop.Index == 0 || qualitypop.Index == 0)
        {
            foreach (ListCell listcell in dragList.getTileList.cellList)
            {
                MWDevourCell mwdevourcell = listcell as MWDevourCell;
                if (mwdevourcell.Mitem != null)
                {
                    if (int.Parse(mwdevourcell.Mitem.id.Substring(0, 1)) == 1)
                        {
                            mwdevourcell.CancelSelected();
                        }
                    }
                
            }
            return;
        }

        if (colorpop.Index == 1)
        {
            color = 3;
        }
        else if (colorpop.Index == 2)
        {
            color = 4;
        }
        else if (colorpop.Index == 3)
        {
            color = 5;
        }
        if (qualitypop.Index == 1)
        {
            quality = 100;
        }
        else if (qualitypop.Index == 2)
        {
            quality = 1;
        }
        else if (qualitypop.Index == 3)
        {
            quality = 2;
        }

        // Every selection is cleared first because onAllClick toggles. Without this pass, a cell
        // that is already selected would be deselected by the second pass.
        foreach (ListCell listcell in dragList.getTileList.cellList)
        {
            MWDevourCell mwdevourcell = listcell as MWDevourCell;
            if (mwdevourcell.Mitem != null )
            {
                mwdevourcell.CancelSelected();
            }
        }
        foreach (ListCell listcell in dragList.getTileList.cellList)
        {
            MWDevourCell mwdevourcell = listcell as MWDevourCell;
            if (mwdevourcell.Mitem != null )
            {
                // Items whose id does not start with 1, such as the exp items, are always
                // selected.
                var id = mwdevourcell.Mitem.id;
                if (int.Parse(id.Substring(0, 1)) == 1)
                {
                    EquipVO devourequipvo = mwdevourcell.Mitem as EquipVO;
                    // Equipment that PlayerData marks as good is never auto-selected.
                    if (!PlayerData.getInstance().isGoodEquip(devourequipvo))
                    {
                        // For example, with color 4 and quality 1, a color-4 item whose id digits
                        // are "01" passes, but "02" does not.
                        if (devourequipvo.color <= color && int.Parse(id.Substring(6, 2)) <= quality)
                        {
                            // Zero-star equipment is always selected. One-star equipment is
                            // selected only when the checkbox is on, and two or more stars never
                            // are.
                            if (devourequipvo.star == 0)
                            {
                                mwdevourcell.onAllClick(mwdevourcell.gameObject);
                            }
                            else
                            {
                                if (isselectstar && devourequipvo.star == 1)
                                {
                                    mwdevourcell.onAllClick(mwdevourcell.gameObject);
                                }
                            }
                        }
                    }
                }
                else
                {
                    mwdevourcell.onAllClick(mwdevourcell.gameObject);
                }
            }
        }
    }
    void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "DevourBtn")
        {
            // With nothing selected, the window shows a floating message and stays open.
            if (MountAndPetDataCenter.Devourlist.Count == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(264010));
                return;
            }
            else
            {
                isAutoEat = false;

                // Clears three red-point states before sending.
                RedPointManager.GetInstance().SetState(66, false);
                RedPointManager.GetInstance().SetState(67, false);
                RedPointManager.GetInstance().SetState(68, false);
                // No body is attached; the selection is carried in
                // MountAndPetDataCenter.Devourlist. PureMVC dispatches synchronously, so the
                // command runs before destroy clears that list.
                AppFacade.getInstance().SendNotification("sEatPetitem");
                destroy();
            }
        }
    }
    /// <summary>
    /// Sums the exp of every selected item. For equipment, the sixth id character picks the list
    /// "Devour.&lt;Grade&gt;", and the two digits after it, minus one, index that list; the entry
    /// is added once regardless of count. Other items add their "addexp" times count. For example,
    /// two items with addexp 50 add 100, and a total of 12.3 shows as 13.
    /// </summary>
    public void SetaddExp()
    {
        float exptotal = 0;
        foreach (string key in MountAndPetDataCenter.Devourlist.Keys)
        {

            SingleItem item = MountAndPetDataCenter.Devourlist[key];
            string itemid = item.itemId.ToString();
            if (int.Parse(itemid.Substring(0, 1)) == 1)
            {
                var Grade = itemid.Substring(5, 1);
                var Star = itemid.Substring(6, 2);

                List<object> valuelist = JsonUtil.getMiniObject(petDataConfig, "Devour." + Grade) as List<object>;
                exptotal += float.Parse(valuelist[int.Parse(Star) - 1].ToString());
            }
            else
            {
                exptotal += JsonUtil.getFloat(PackConfig.getItemByID(itemid.ToString()), "addexp") * item.count;
            }
        }
        MountAndPetDataCenter.addExp = Math.Ceiling(exptotal).ToString();
		addExp.text = LanUtil.getValue(264011) + (MountAndPetDataCenter.addExp);
    }
    /// <summary>
    /// Repeats InitUI's list building for the current bag. It keeps Devourlist as it is and then
    /// refreshes the exp label.
    /// </summary>
    public void Retsetlistdata()
    {
        List<System.Object> list = new List<System.Object>();
        Hashtable itemlist = PackListUtil.getInstance().getDataProvides(1);
        if (PackListUtil.getInstance().getDragInfoVO("3220020010001").counts > 0)
        {

            list.Add(PackListUtil.getInstance().getVoInBag("3220020010001", false));
        }
        if (PackListUtil.getInstance().getDragInfoVO("3220030010001").counts > 0)
        {

            list.Add(PackListUtil.getInstance().getVoInBag("3220030010001", false));
        }
        if (PackListUtil.getInstance().getDragInfoVO("3220040010001").counts > 0)
        {

            list.Add(PackListUtil.getInstance().getVoInBag("3220040010001", false));
        }
        foreach (object itemVo in itemlist.Values)
        {
            if (itemVo is ToolVO)
            {
                ToolVO tvo = itemVo as ToolVO;
                EquipVO tEVO = itemVo as EquipVO;

                int qp = ToolUtil.getEquipsPart(tvo.id);
                if ((int.Parse(tvo.id.Substring(5, 1)) >= 3) && qp != ToolUtil.PART_WING && qp != ToolUtil.PART_CUFF && qp != ToolUtil.PART_NECKLACE && qp != ToolUtil.PART_RING1 && qp != ToolUtil.PART_RING2 && tEVO.jewel_list.Count == 0 && qp != ToolUtil.PART_FOOT)
                {
                    list.Add(tvo);
                }

            }
        }
        if (list.Count < 18)
        {
            int add = 18 - list.Count;
            for (int k = 0; k < add; k++)
            {
                list.Add(0);
            }
        }
        else
        {
            int add1 = list.Count % 6;
            if (add1 != 0)
            {
                for (int k = 0; k < 6 - add1; k++)
                {
                    list.Add(0);
                }
            }
        }

        dragList.setListData(list);
        SetaddExp();
    }
}
