/*
 * Builds the material compound page on BaseCompoundWindow: a drag list of material recipes from
 * the compound config, two ingredient slots with lock overlays, and a result icon. InitShowdata
 * reads the need list of CompoundCenter.NowCompoundCell, fills the slots with owned counts, and
 * stores the required amounts in needdictionary. The compound buttons check that dictionary and
 * send sMaterialCOMPOUND, with 0 from one button and 1 from the other. A static field exposes the
 * open instance and is cleared on destroy.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class MaterialCompoundWindow : BaseCompoundWindow
{
    //中介者名称
    private const string MEDIATOR_NAME = "MaterialCompoundMediator";


    public DragList dragList;



    private CompoundWithSubCell cell;
    private int tweenHeight;

    private List<RoundToolImage> needbtn;

    private RoundToolImage Endicon;

    /// <summary>
    /// Maps each required material, as found in the bag, to the amount the current recipe needs;
    /// rebuilt by InitShowdata and read by onClickHandler.
    /// </summary>
    private Dictionary<ToolVO,int> needdictionary;

    private List<RoundToolImage> Lockicon;
    //合成按钮CD
    private bool isBtnCD;
    public static MaterialCompoundWindow _MaterialCompoundWindow;
    protected override void OnStart()
    {
        _MaterialCompoundWindow = this;
        isBtnCD = false;
        z = -550;
        AppFacade.getInstance().RegisterMediator(new CompoundMediator(this, MEDIATOR_NAME));
        InitUI();
    }

    public override void destroy()
    {
        _MaterialCompoundWindow = null;
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator(MEDIATOR_NAME);
        base.destroy();
    }

    private void InitUI()
    {
        //父类初始化函数
        base.InitUI();
        //设置一种模板背景
        basebg.Url = UrlManager.ModuleAtlasPath("compound", "hc_bg1");
        gameObject.name = "MaterialCompoundWindow";

        //封装一个创建按钮列表的方法
        GameObject buttonList = new GameObject();
        LuaButtonList luaButtonList = buttonList.AddComponent<LuaButtonList>();
        buttonList.name = "ButtonList";
        buttonList.layer = content.layer;
        buttonList.transform.parent = content.transform;
        luaButtonList.setType(17, "MaterialCompoundWindow", "ButtonSwitch");

        // Shows the recipe's result inside the round background.
        Endicon = UICreate.createGameObject(roundBG.gameObject, 0, 0, 0).AddComponent<RoundToolImage>();
        Endicon.cellType = PackConfig.cellClickType.DEFAULT;
        Endicon.showItemCount = false;

        UILabel sukTxt = UICreate.createLabel(roundBG.gameObject, LanUtil.getValue(262008),
                       0, -200, 200, 30, 24);
        sukTxt.pivot = UIWidget.Pivot.Center;
        sukTxt.effectStyle = UILabel.Effect.None;
        sukTxt.transform.localPosition = new Vector3(0, -200, 0);

        needbtn = new List<RoundToolImage>();

        // Two ingredient slots, indexed like Lockicon, hidden until InitShowdata fills them.
        RoundToolImage need1 = UICreate.createGameObject(RightPanel, 336, -225, 0).AddComponent<RoundToolImage>();

        needbtn.Add(need1);
        needbtn.Add(UICreate.createGameObject(RightPanel, 878, -243, 0).AddComponent<RoundToolImage>());

        for (int i = 0; i < needbtn.Count; i++)
        {
            needbtn[i].cellType = PackConfig.cellClickType.GETURL;
            needbtn[i].gameObject.SetActive(false);
            needbtn[i].showItemCount = false;
        }

        Lockicon = new List<RoundToolImage>();

        Lockicon.Add(UICreate.create<RoundToolImage>(RightPanel, 336, -225));
        Lockicon.Add(UICreate.create<RoundToolImage>(RightPanel, 878, -225));
        for (int i = 0; i < Lockicon.Count; i++)
        {
            // These locks are display only: their click handler is null and the round background's
            // click is removed.
            Lockicon[i].SetLock(null,"hc_quan3");
            Lockicon[i].Round_BG.onClick = null;
            Lockicon[i].gameObject.SetActive(true);
        }


        List<object> materialList = JsonUtil.getMiniObject(CompoundConfig.getConfig(), "allmaterial") as List<object>;

        dragList = new DragList(content, new Vector4(-5f, -175f, 235f, 428f),
             DragList.Horizontal, "dragList");
        dragList.setCell<CompoundWithSubCell>(75, 235, 1, 1, 0, 0);
        dragList.setLocation(145, -53, 0);
        dragList.setBarVisible(false);
        dragList.depth = getParentDepth() + 1;
        // The shared sub-cell list is cleared before the list data is set; InitShowdata later
        // calls CheckRed on every entry in it.
        CompoundCenter.CompoundWithSubCelllist.Clear();
        dragList.setListData(materialList);

        UICreate.createEffect(content, UrlManager.ModelPath("GUI_CLhechengliuti", "effects/mainUI"), 495, -234, 0, null,
                            true);
    }
    /// <summary>
    /// Same expand and collapse shift as the equipment window, but at 65 units per sub item; count
    /// 2 moves later cells by 130.
    /// </summary>
    public override void OnChangeMainType(object obj)
    {
        Hashtable dicInfo = obj as Hashtable;
        int total = dragList.getTileList.cellList.Count;
        int index = 0;
        //找到自己
        for (int i = 0; i < total; i++)
        {
            cell = (object)dragList.getTileList.cellList[i] as CompoundWithSubCell;
            if (cell.gameObject.name == CompoundCenter.NowCompoundwithSubCell.gameObject.name)
            {
                index = i;
                break;
            }
        }

        tweenHeight = Convert.ToInt32(dicInfo["count"])*65;
        //自己后面的往后移动
        for (int i = index + 1; i < total; i++)
        {
            cell = (object)dragList.getTileList.cellList[i] as CompoundWithSubCell;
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
    /// Resets both slots to locked, then fills one slot per need entry in order. The recipe is
    /// looked up by the name of CompoundCenter.NowCompoundCell, and each entry is [item id, count].
    /// </summary>
    public override void InitShowdata()
    {
        for (int i = 0; i < Lockicon.Count; i++)
        {
            needbtn[i].gameObject.SetActive(false);
            Lockicon[i].gameObject.SetActive(true);
        }
        // A fresh dictionary each time stops amounts from the previous recipe from being checked.
        needdictionary = new Dictionary<ToolVO, int>();
        string NowCompoundID = CompoundCenter.NowCompoundCell.name;
        List<object> ItemneedList = JsonUtil.getMiniObject(CompoundConfig.getConfig(), NowCompoundID + ".need") as List<object>;
        
        for (int i = 0; i < ItemneedList.Count; i++)
        {
            List<object> needItem = ItemneedList[i] as List<object>;
            ToolVO needvo = PackListUtil.getInstance().getVoInBag(needItem[0].ToString(),false);

            int ItemneedCount = int.Parse(needItem[1].ToString());
            needbtn[i].Value = needvo;
            needbtn[i].setPackImageDepth(getParentDepth() + 1);
            needbtn[i].SetNeedCount(needvo.counts,ItemneedCount);
            needdictionary.Add(needvo, ItemneedCount);
            needbtn[i].gameObject.SetActive(true);
            Lockicon[i].gameObject.SetActive(false);
        }
        Endicon.Value = PackListUtil.getInstance().getVoInBag(JsonUtil.getString(CompoundConfig.getConfig(), NowCompoundID + ".CompoundID"),false);
        Endicon.setPackImageDepth(getParentDepth() + 1);
        // Red-dot state of every listed sub cell is rechecked after the bag counts are shown.
        if (CompoundCenter.CompoundWithSubCelllist != null)
        {
            for (int i = 0; i < CompoundCenter.CompoundWithSubCelllist.Count; i++)
            {
                CompoundCenter.CompoundWithSubCelllist[i].CheckRed();
            }
        }
    }

    protected override void onClickHandler(GameObject go)
    {
        if (CompoundCenter.NowCompoundCell == null)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(262009));
            return;
        }
        // The cooldown starts before the material check, so even a click that only opens a
        // material's details blocks the buttons for 1.5 seconds. Invoke calls SetisBtnCD by name,
        // so that method must keep its name.
        if (isBtnCD)
            return;
        isBtnCD = true;
        Invoke("SetisBtnCD", 1.5f);
        // The first material whose bag count is below its need opens that material's detail view,
        // and nothing is sent.
        foreach (ToolVO item in needdictionary.Keys)
        {
            if (item.counts < needdictionary[item])
            {
                //材料不够
                ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, item);
                return;
            }
        }
        if (go.name == "CompoundBtn")
        {
            //发送消息
            AppFacade.getInstance().SendNotification("sMaterialCOMPOUND", 0);
        }
        else if (go.name == "allCompoundBtn")
        {
            // The all button sends 1 where the single button sends 0.
            AppFacade.getInstance().SendNotification("sMaterialCOMPOUND", 1);
        }
    }
    public void SetisBtnCD(){
        isBtnCD = false;
    }
    /// <summary>
    /// Plays the burst effect, then the finishing effect 0.2 seconds later. Invoke calls PlayEffe1
    /// by name, so renaming it stops the second effect.
    /// </summary>
    public override void PlayEffe()
    {
        UICreate.createEffect(content, UrlManager.ModelPath("GUI_TYbaoza", "effects/mainUI"), 450, -244, 0, null,
                           true);
        Invoke("PlayEffe1" ,0.2f);
       
    }
    public void PlayEffe1()
    {
        UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZThecheng", "effects/mainUI"), 480, -244, 0, null,
                           true);
    }
}
