/*
 * Builds the equipment extraction window. OnStart registers the mediator and publishes the static
 * instance, then loads the Intensify atlas. initUI runs when that load completes. It lists worn
 * and packed equipment below the wing part in a scrolling grid, builds one slot unit per
 * extraction slot of the first item, and adds buttons that open the take-out and inlay
 * sub-windows. Selection and operation state (nowExtraBtn, currentOpenHole, indexInlay,
 * updateType) is set from outside. It is read when the mediator forwards server updates, which
 * either refresh slot units or remove a cell and close up the grid.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class ExtractEquipWindow :Window
{
    private ExtractEquipMediator mediator;
    private LuaButtonList buttonList;
    /// <summary>
    /// This is the selected equipment cell. The button handlers and every update handler read its
    /// WaitExtractEquipCell data, so a cell must be selected before any of them runs.
    /// </summary>
    public GameObject nowExtraBtn;
    protected GameObject LeftPanel;
    protected GameObject RightPanel;
    private UIAtlas IntensifyAtlas;
    /// <summary>
    /// List order matches grid order and each cell's index, which TackOutBack relies on when
    /// closing gaps.
    /// </summary>
    private List<WaitExtractEquipCell> cellList = null;
    public static ExtractEquipWindow instance = null;
    private UIScrollView scrollView;
    private UIGrid grid;//上左边排列格
    public UISprite leftBG;//左边背景
    private UILabel atrScore;//装备评分
    /// <summary>
    /// This is a 1-based slot number; handlers index cellExtractList with indexInlay - 1.
    /// </summary>
    public int indexInlay;//镶嵌中的index
    public ExtractStateUnit currentOpenHole=null;
    public Button nextAtrBtn;
    public List<ExtractStateUnit> cellExtractList;
    private Button GiveBtn;
    /// <summary>
    /// Routes the rUpdate notifications: "inlay" refreshes the inlaid slot, "openHole" refreshes
    /// currentOpenHole, and any other value is ignored.
    /// </summary>
    public string updateType;

    protected override void OnStart()
    {
        mediator = new ExtractEquipMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        setSize(1000, 540);
        instance = this;
        // The UI is built in initUI only after the atlas finishes loading, so the UI fields stay
        // null until then.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("Intensify", "").Replace("?",""),
            initUI, null, null, null, 2);

    }
    private void initUI(LoadParam param)
    {
        IntensifyAtlas = param.uiatlas;

        GameObject butList = new GameObject();
        buttonList = butList.AddComponent<LuaButtonList>();
        butList.name = "ButtonList";
        butList.layer = content.layer;
        butList.transform.parent = content.transform;
        buttonList.setType(4, "ExtractEquipWindow", "ButtonSwitch");

        LeftPanel = UICreate.createGameObject(content, 0, 0, 0);
        LeftPanel.name = "LeftPanel";
        

        RightPanel = UICreate.createGameObject(content, 0,0, 0);
        RightPanel.name = "RightPanel";

        GameObject gsl = UICreate.createGameObject(LeftPanel, 0 + 200 - 13, -8 -240, 0);
        leftBG = UICreate.createUISprite(LeftPanel, "board2", 0 + 500, -8 - 222, null, null);
        leftBG.SetDimensions(952, 432);
        UISprite jiangeSprite = UICreate.createUISprite(LeftPanel, "window_jiange", 0 + 385-1, -8 - 220, null, null);
        jiangeSprite.SetDimensions(72, 428);
        jiangeSprite.transform.localEulerAngles = new Vector3(0, 0, 180);
        UISprite Board = UICreate.createUISprite(LeftPanel, "qh_bg1", 0 + 170 + 491, -8 - 221, null, IntensifyAtlas);
        Board.SetDimensions(628, 430);
        scrollView = UICreate.create<UIScrollView>(gsl.gameObject, 0, 0, 0);
        scrollView.panel.depth = getParentDepth() + 1;
        // The clip area is 328 by 424 and only vertical scrolling is allowed, so the list scrolls
        // when the cells (110 units each) exceed that height.
        scrollView.panel.baseClipRegion = new Vector4(0f, 13f, 328, 424f);//区域
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip; //设定剪切类型，表示裁剪出panel的范围的内容，
        scrollView.movement = UIScrollView.Movement.Vertical;
        grid = UICreate.create<UIGrid>(scrollView.gameObject, 0, 170f, 0);
        // TackOutBack shifts cells by this same 110 when one is removed.
        grid.cellHeight = 110f;
        grid.maxPerLine = 1;

        Dictionary<int, EquipVO> dic = PlayerInfoUtil.equipList;
        List<EquipVO> equipList = new List<EquipVO>();
        foreach (var kv in dic)
        {
            // Only worn items whose part number is below the wing part are listed.
            if (kv.Value.part < ToolUtil.PART_WING)
            {
                equipList.Add(kv.Value);
            }

        }
        // Pack category 1 is read; entries that are not EquipVO or are at or above the wing part
        // are skipped. Worn items come first, then pack items, and this order fixes each cell's
        // index.
        Hashtable equipPackList = PackListUtil.getInstance().getDataProvides(1);
           
        EquipVO PackequipList;
        foreach (object equipPack in equipPackList.Values)
        {
            PackequipList = equipPack as EquipVO;
            if (PackequipList != null && PackequipList.part < ToolUtil.PART_WING)
            {
                equipList.Add(equipPack as EquipVO);
            }
        }
        
        cellList = new List<WaitExtractEquipCell>();
        for (int i = 0; i < equipList.Count; i++)
        {
            WaitExtractEquipCell itemCell = UICreate.create<WaitExtractEquipCell>(grid.gameObject, 0, 0, 0);

            itemCell.SetUIData(equipList[i],i);
            // The object is named by uuid, so each cell can be found by its equipment.
            itemCell.gameObject.name = equipList[i].uuid;
            cellList.Add(itemCell);
        }
        //右线下面
        GameObject luaParen =
            UICreate.createGameObject(content, 0 + 166 + 500, -8 -232, 0);
        
        atrScore = UICreate.createLabel(luaParen.gameObject, "", 0 -105, 0 + 185, 100, 30, 30);
        atrScore.depth = abu.depth + 2;
        atrScore.pivot = UIWidget.Pivot.Center;
        atrScore.transform.localPosition = new Vector3(0, 0 + 185, 0);
        atrScore.effectStyle = UILabel.Effect.None;

        GiveBtn = UICreate.createButton(content, LanUtil.getValue("298001")
            , 0 + 700, -8 -473, 154, 56, 28);
        GiveBtn.setDepth(abu.depth + 1);
        GiveBtn.onClick = GiveBtnClick;
        GiveBtn.styleName = "ButtonOrange";
        GiveBtn.effectStyle(UILabel.Effect.None, Color.white);
        Button inLayBtn = UICreate.createButton(content, LanUtil.getValue("298002")
            , 0 + 900, -8 - 473, 154, 56, 28);
        inLayBtn.setDepth(abu.depth + 1);
        inLayBtn.onClick = InlayClick;
        inLayBtn.styleName = "ButtonOrange";
        inLayBtn.effectStyle(UILabel.Effect.None, Color.white);
        // Slot units exist only when at least one equipment is listed. Their count comes from the
        // first item's extractList, and ChangeExtraMsg later indexes them with another item's slot
        // count, so the items are expected to share the same slot count.
        if(cellList.Count>0)
        {
            EquipVO eq = equipList[0];
            cellExtractList = new List<ExtractStateUnit>();
            for (int i = 0; i < eq.extractList.Length; i++)
            {
                // Units stack downward 84 apart (72 height plus a 12 gap): slot 0 at y 130, slot 1
                // at 46, slot 2 at -38.
                GameObject itemGo = UICreate.createGameObject(luaParen.gameObject, 0, 130 - i * (72 + 12)
                    , 0);
                ExtractStateUnit unitItem = UICreate.create<ExtractStateUnit>(itemGo, 0, 0, 0);
                unitItem.setBoard(true);
                unitItem.SetUIdata(eq.extractList[i],eq ,i, "main");
                cellExtractList.Add(unitItem);
               
            }

            // Selecting the first cell fills the right panel for it.
            cellList[0].ShowEquipMsg(cellList[0].gameObject);
        }
    }
    void ShowDesWindow(GameObject go)
    {
        ModuleParam param = new ModuleParam("SystemMsgWindow", 0, 0, null,
            new SystemMsgData(LanUtil.getValue("298032"), LanUtil.getValue("298031"),
            "SubWindow", 600, 490, 0));
        AppFacade.getInstance().SendNotification("menuOpen", param);
    }

    void InlayClick(GameObject go)
    {
        // The selected cell's equipment data is passed to the inlay window as its parameter.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ExtractInlayWindow", 0,0,null,
            nowExtraBtn.GetComponent<WaitExtractEquipCell>().data));
    }

    void GiveBtnClick(GameObject go)
    {
        // The take-out window receives the selected equipment the same way; TackOutBack later
        // sends -1 to the same window name.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ExtractTakeOutWindow",0, 0, null,
            nowExtraBtn.GetComponent<WaitExtractEquipCell>().data));
    }
    
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        this.abv.gameObject.SetActive(true);
        // The localized text for 310247 is itself used as the key of a second lookup.
        ChangeSprTitleTxt(LanUtil.getValue(LanUtil.getValue(310247)));
    }


    public override void destroy()
    {
        // Unregistering stops the mediator from calling into this destroyed view; clearing
        // instance does the same for static callers.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        ExtractEquipWindow.instance = null;
        base.destroy();
    }

    /// <summary>
    /// 换装备刷新
    /// </summary>
    /// <param name="data"></param>
    internal void ChangeExtraMsg(EquipVO data)
    {
        // A slot counts as filled when its key is not an empty string.
        bool haveExtra = false;
        for (int i = 0; i < data.extractList.Length; i++)
        {
            if (data.extractList[i].key != "")
            {
                haveExtra = true;
                break;
            }
        }
        // The take-out button shows only for items not in pack type 1 that have at least one
        // filled slot.
        if (data.packType == 1 || haveExtra==false)
            GiveBtn.gameObject.SetActive(false);
        else
            GiveBtn.gameObject.SetActive(true);
        for (int i = 0; i < data.extractList.Length; i++)
        {
            // This relies on cellExtractList having at least as many units as data.extractList.
            cellExtractList[i].ChangeUI(data.extractList[i],data, i);
        }
        // The score is wrapped in an NGUI colour tag closed by [-].
        atrScore.text = LanUtil.getValue("298033") +
           "[82460a]" +data.synScore +"[-]" ;
    }

    /// <summary>
    /// body的装备获取变化协议处理
    /// </summary>
    /// <param name="data"></param>
    internal void OpenHoleBack(object data)
    {
        if(updateType=="inlay")
        {
            ExtractInlayBack(data, "body");
        }
        else if (updateType == "openHole")
        {
            EquipVO equipVoData = nowExtraBtn.GetComponent<WaitExtractEquipCell>().data;
            // For worn equipment the notification body is the part number, compared as text.
            if(equipVoData.part.ToString()== data.ToString())
            {
                // The slot's data.index is 1-based, hence the -1.
                currentOpenHole.ChangeUI(equipVoData.extractList[currentOpenHole.data.index - 1], equipVoData, 0);
                // nextAtrBtn is re-enabled only if some other code assigned it.
                if (nextAtrBtn != null)
                {
                    nextAtrBtn.SetBtnGray(false);
                    nextAtrBtn.enable = true;
                }
            }
        }
    }

    /// <summary>
    /// 装备取出成功
    /// 1.消除装备小块
    /// 2.关闭取出分配界面
    /// 3.第一个选中
    /// </summary>
    internal void TackOutBack()
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ExtractTakeOutWindow",
            -1, 0, null,null));
        // The index is read before removal; it marks where the following cells start moving up.
        int index = nowExtraBtn.GetComponent<WaitExtractEquipCell>().index;
        cellList.Remove(nowExtraBtn.GetComponent<WaitExtractEquipCell>());
       Destroy(nowExtraBtn.gameObject);
        if (cellList.Count > 0)
        {
            cellList[0].ShowEquipMsg(cellList[0].gameObject);
        }
        else
        {
            // With no cells left the slot units are destroyed, while cellExtractList still holds
            // their references.
            for(int i = 0; i < cellExtractList.Count; i++)
            {
                Destroy(cellExtractList[i].gameObject);
            }
        }

        // After Remove, position index holds the cell that came after the removed one. Removing
        // index 1 of four moves the old cells 2 and 3 up by 110 and renumbers them 1 and 2.
        for (int i = index; i < cellList.Count; i++)
        {
            Vector3 poNow = cellList[i].transform.localPosition;
            cellList[i].transform.localPosition =
                new Vector3(poNow.x, poNow.y + 110, 0);
            cellList[i].index--;
        }
    }

    /// <summary>
    /// 镶嵌返回
    /// </summary>
    /// <param name="data"></param>
    /// <param name="enterType"></param>
    internal void ExtractInlayBack(object data, string enterType)
    {
        EquipVO equipVoData = nowExtraBtn.GetComponent<WaitExtractEquipCell>().data;
        atrScore.text = LanUtil.getValue("298033") +
            equipVoData.synScore;
        // Pack items are matched by uuid, worn items by part, which mirrors the two notification
        // handlers.
        if(enterType== "pack")
        {
            if (equipVoData.uuid == data.ToString())
            {
                // The slot shown is chosen by indexInlay, not by currentOpenHole's old value, so
                // the inlay flow must set indexInlay first.
                currentOpenHole = cellExtractList[indexInlay - 1];
                currentOpenHole.ChangeUI(equipVoData.extractList[currentOpenHole.data.index - 1], equipVoData, 0);
                // This dereferences the inlay window's static instance, so that window is expected
                // to be open when an inlay result arrives.
                ExtractInlayWindow.instance.UpdateUI();
            }
        }
        else if( enterType== "body")
        {
            if (equipVoData.part.ToString() == data.ToString())
            {
                currentOpenHole = cellExtractList[indexInlay - 1];
                currentOpenHole.ChangeUI(equipVoData.extractList[currentOpenHole.data.index - 1], equipVoData, 0);
                ExtractInlayWindow.instance.UpdateUI();
            }
        }
       


    }

    /// <summary>
    /// pack装备获取变化协议处理
    /// </summary>
    /// <param name="data"></param>
    internal void OpenHoleBack_Pack(object data)
    {
        if (updateType == "inlay")
        {
            ExtractInlayBack(data, "pack");
        }
        else if (updateType == "openHole")
        {
            EquipVO equipVoData = nowExtraBtn.GetComponent<WaitExtractEquipCell>().data;
            // Pack updates are matched by uuid rather than by part.
            if (equipVoData.uuid == data.ToString())
            {
                currentOpenHole.ChangeUI(equipVoData.extractList[currentOpenHole.data.index - 1], equipVoData, 0);
                if (nextAtrBtn != null)
                {
                    nextAtrBtn.SetBtnGray(false);
                    nextAtrBtn.enable = true;
                }
            }
        }
    }
}
