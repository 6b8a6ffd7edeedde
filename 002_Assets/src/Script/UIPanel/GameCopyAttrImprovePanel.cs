/*
 * Builds a scrollable panel that shows a few attribute values, a hint that links to the next task
 * to improve, and a list of recommended equipment with action links under each item; it can also
 * add a strengthening summary box. OnStart sets the size and calls initUI, which lays out the
 * widgets top to bottom; each later widget's y depends on the label heights measured before it.
 * rUpdateAttr, createEquipList and updataStrongUp fill that layout from GameCopyManager,
 * RedPointManager and the other managers. createEquipList keeps every widget it creates in the
 * lists below, so a rebuild can first destroy the previous rows. GameCopyManager's
 * isGameCopyImproveOpen, isCheckAlert and curAlertMapID are shared with other code and are set
 * here on open, on close and on the go button.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 副本提升面板
/// </summary>
public class GameCopyAttrImprovePanel : SubWindow
{
    /// <summary>
    /// lblAttr holds the colored attribute lines; lblNotFinish is the red underlined hint whose
    /// click runs onLink.
    /// </summary>
    UILabel lblAttr, lblNotFinish;
    BoxCollider boxNotFinish;  
    UISprite spBg;
    FinishLabel spComplete;

    /// <summary>
    /// These five lists own the widgets made by createEquipList and createLabel. createEquipList
    /// destroys and clears all of them before it rebuilds, so a widget left out of these lists
    /// would stay on screen after a refresh.
    /// </summary>
    List<UISprite> lsFlags = new List<UISprite>();
    List<UILabel> lsFlagsLabel = new List<UILabel>();
    List<UILabel> lsFlagsName = new List<UILabel>();
    List<UILabel> lsLinkLabel = new List<UILabel>();
    List<UISprite> lsSpLine = new List<UISprite>();

    /// <summary>
    /// sp is reused: initUI first points it at the attribute header and then at the equipment
    /// header. createEquipList and createBagView read its position and height as their anchor, so
    /// its last value must be the equipment header.
    /// </summary>
    UISprite sp;
    Image imgBag;
    Button btnBuy;
    /// <summary>
    /// None of these are required; setEffVisible and the go button check them for null before use.
    /// </summary>
    UIEffect effFinger, effItem, effWeapon;

    Button btnGo;

    GameObject goScrollView;
    UISprite spContent;

    /// <summary>
    /// StrongBg stays null until createStrongView runs; rUpdateBagView uses that null to build the
    /// strengthening view only once.
    /// </summary>
    UISprite StrongBg;                              //强化区域背景
    UIScrollView StrongScl;                         //强化区域scrollView
    /// <summary>
    /// Parallel to strongTypeId: row i of that array holds the red-point ids for the name at index
    /// i here. Both arrays have 11 entries, and updataStrongUp indexes them together, so adding or
    /// removing a type means editing both in the same place.
    /// </summary>
    private string[] strongTypeName = new string[]  //强化区域名称组
    {
        LanUtil.getValue(310401),LanUtil.getValue(310402),LanUtil.getValue(310403),
        LanUtil.getValue(310404),LanUtil.getValue(310405),LanUtil.getValue(310406),
        LanUtil.getValue(310407),LanUtil.getValue(310408),LanUtil.getValue(310409),
        LanUtil.getValue(310410),LanUtil.getValue(310411)
    };

    /// <summary>
    /// Column 0 is the id that must be open for the row to appear at all. Columns 0 and 1 are both
    /// tested for a showing red point, and a 0 in column 1 means the row has no second id.
    /// </summary>
    private int[,] strongTypeId = new int[,]        //强化区域id组
    {
        {(int)RedPointManager.MsgID.MWBONE_TYPE,0}, {271,381},
        {382,385},
        {378,379}, {376,0},
        {(int)RedPointManager.MsgID.EQUIPINTENSIFY,0}, {(int)RedPointManager.MsgID.EQUIPINLAY,0}, 
        {400,0},{387,0},
        {79,0},{320,0}
    };

    protected override void OnStart()
    {
        // z, setSize and abt are SubWindow members; the size and title are set before initUI
        // builds content inside that frame.
        z = -350;
        setSize(450, 482);
        abt = LanUtil.getValue(181058);
        initUI();
        // The mediator is registered after initUI, so all widgets exist before the manager flag
        // below is set.
        AppFacade.getInstance().RegisterMediator(new GameCopyAttrImproveMediator(this));
        GameCopyManager.getInstance().isGameCopyImproveOpen = true;
    }


    /// <summary>
    /// Undoes OnStart. isCheckAlert is restored to true because onButton clears it when the player
    /// presses the go button.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        GameCopyManager.getInstance().isCheckAlert = true;
        AppFacade.getInstance().RemoveMediator(GameCopyAttrImproveMediator.NAME);
        GameCopyManager.getInstance().isGameCopyImproveOpen = false;
    }


    void initUI()
    {
        // Sets the panel's render queue to 3500. onLoadEffFinish later puts effects on 3550, so
        // they draw after the panel.
        isClickClose = false;
        updateReaderQ(3500);
        // The board is anchored by its top edge, so the later y positions measure down from its
        // top.
        spBg = UICreate.createUISprite(content, "board2", 225, -156, null);
        spBg.SetDimensions(414, 385);
        spBg.pivot = UIWidget.Pivot.Top;
        spBg.transform.localPosition = new Vector3(225, 54, 0);


       // All list content is parented under spContent inside this drag panel, so only spContent
       // scrolls; the go button hangs from spBg and stays fixed.
       goScrollView = GameCopyUtil.initDragPanel(content.transform, "", 414, 385, this.getParentDepth() + 1);
       goScrollView.transform.localPosition = new Vector3(225, 14, 0);
       spContent = UICreate.createUISprite(goScrollView, "", 0, 0);
       spContent.SetDimensions(414, 600);
       spContent.pivot = UIWidget.Pivot.Top;
       spContent.transform.localPosition = new Vector3(0, 36, 0);
       spContent.name = "spContent";
       // The collider b lets drags on empty space scroll the view. Its size and center are set at
       // the end of initUI, once the list height is known.
       BoxCollider b = spContent.gameObject.AddComponent<BoxCollider>();
       spContent.gameObject.AddComponent<UIDragScrollView>().scrollView = goScrollView.GetComponent<UIScrollView>();
       lblAttr = UICreate.createLabelType(spContent.gameObject, "", 101, 0, 0, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20);
       lblAttr.pivot = UIWidget.Pivot.TopLeft;
       lblAttr.spacingY = 10;
       lblAttr.transform.localPosition = new Vector3(-175, -67, 0);
       lblAttr.effectStyle = UILabel.Effect.None;

        sp = UICreate.createUISprite(spContent.gameObject, "board2", 0, -29, null, MyUISettings.atlas4);
        sp.depth = 2;
        UICreate.createLabelType(sp.gameObject, LanUtil.getValue(181059), 127, 0, 0, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20).effectStyle = UILabel.Effect.None;
        sp.SetDimensions(207, 44);

        spComplete = UICreate.createfinishlabel(spContent.gameObject, 0, 135, -97, -0.01f);
        spComplete.setDepth(1);
        // lblAttr is still empty here, so this position uses the empty label's height. rUpdateAttr
        // moves the hint label again once the text is filled in.
        spComplete.transform.localPosition = new Vector3(135, -57 - lblAttr.height / 2);
        spComplete.gameObject.SetActive(false);

        lblNotFinish = UICreate.createLabelType(spContent.gameObject, "", 101, 135, -49 - lblAttr.height / 2, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20);

        boxNotFinish = lblNotFinish.gameObject.AddComponent<BoxCollider>();
        lblNotFinish.autoResizeBoxCollider = true;
        lblNotFinish.gameObject.AddComponent<UIEventListener>().onClick = onLink;
        lblNotFinish.color = new Color32(230, 30, 30, 255);
        lblNotFinish.effectStyle = UILabel.Effect.None;
        // This must run before the second header is placed. It fills lblAttr, so the -87 -
        // lblAttr.height below puts the equipment header under the real attribute text.
        rUpdateAttr();
        // sp now refers to the equipment header, which createEquipList uses as the top of its
        // rows.
        sp = UICreate.createUISprite(spContent.gameObject, "board2", 0, -87 - lblAttr.height, null, MyUISettings.atlas4);
        sp.depth = 2;
        UICreate.createLabelType(sp.gameObject, LanUtil.getValue(181060), 127, 0, 0, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20).effectStyle = UILabel.Effect.None;
        sp.SetDimensions(207, 44);
        // createEquipList returns the y of its lowest row, a negative offset from spContent's top.
        // For example, y = -300 makes spContent 340 high and centers the collider at -170; with
        // Top pivot that is half the height below the top. An empty list returns 420, which still
        // yields a height of 460.
        int y = createEquipList();
        spContent.SetDimensions(414, Mathf.Abs(y) + 40);
        b.size = new Vector3(414, Mathf.Abs(y) + 40);
        b.center = new Vector3(0, -Mathf.Abs(y) / 2 - 20);


        btnGo = UICreate.createButton(spBg.gameObject, LanUtil.getValue(181063), 0, -425, 154, 56, 28);
        btnGo.name = "btnGo";
        btnGo.styleName = "ButtonOrange";
        btnGo.onClick = onButton;
        btnGo.setDepth(3);
        btnGo.effectStyle(UILabel.Effect.None, Color.white);


        // Asks for the bag state only when the copy's attributes include a bag item.
        if (GameCopyManager.getInstance().isAttrContainKey("bag_item_id"))
        {
            AppFacade.getInstance().SendNotification(GameCopyCommand.COMMAND_SINGLE_BAG_STATE);
        }
        // Level 70 and below plays one voice clip; above 70 plays the other.
        int lvl = PlayerData.getInstance().data.lvl;
        if (lvl <= 70)
            AudioManager.play("nb_63");
        else
            AudioManager.play("nb_64");
    }


    /// <summary>
    /// Picks the hint text from a priority chain in which the first true condition wins. onLink
    /// walks a chain in the same order to decide where a click goes, so reordering one without the
    /// other makes the hint open the wrong window. Every branch wraps the text in NGUI [u]...[-]
    /// underline markup so the label reads as a link.
    /// </summary>
    private void setUnFinishTxt()
    {
        //坐骑
        if (PackListUtil.getInstance().getDragInfoVO(new string[] { "3060010010001" }).counts > 0)
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104164) + "[-]";
        }
        //强化
        else if (RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.EQUIPINTENSIFY))
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104165) + "[-]";
        }
        //镶嵌
        else if (RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.EQUIPINLAY))
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104171) + "[-]";
        }
        //圣装
        else if (RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.SHENGYUAN_INTENSIFY_ID))
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104172) + "[-]";
        }
        //宝物
        else if ((RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.MWBONE_TYPE)
            || RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.MWEQUIP_TYPE) )
            && MountAndPetDataCenter.MWServerData != null)
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104173) + "[-]";
        }
        //宠物培养
        else if (MountAndPetDataCenter.CheckisCanUp(false) && MountAndPetDataCenter.MWServerData != null)
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104181) + "[-]";
        }
        //法印镶嵌
        else if (FayinManager.GetInstance().m_isIndestyRed())
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104174) + "[-]";
        }
        //法印分解
        else if (FayinBagData.getInstance().FayinIsUpLevel())
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104167) + "[-]";
        }
        //魔王宝箱
        else if (TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY) != null && TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY).state != TaskState.LOCK && TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY).state != TaskState.END)
            lblNotFinish.text = "[u]" + LanUtil.getValue(104175) + "[-]";
        //历练
        else if(TaskDailyManager.GetInstance().GetRemainingstatebyid("3007000"))
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104168) + "[-]";
        }
        //讨伐
        else if (TaskDailyManager.GetInstance().GetRemainingstatebyid("3009000"))
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104169) + "[-]";
        }
        else if (PlayerData.getInstance().getEquipPart_Copy(12, true) == null && (PackListUtil.getInstance().getItemListBySpecia(2) == null || PackListUtil.getInstance().getItemListBySpecia(2).Count ==0))
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104176) + "[-]";
        }
        else
        {
            lblNotFinish.text = "[u]" + LanUtil.getValue(104170) + "[-]";
        }
    }


    /// <summary>
    /// Click handler for lblNotFinish. It closes all popups first and then checks the same
    /// conditions again at click time, so the target can differ from the hint if state changed
    /// after the hint was drawn.
    /// </summary>
    void onLink(GameObject go)
    {
        PopupUtil.closeAllWin();
        //3060010010001（坐骑进阶进度）
        if (PackListUtil.getInstance().getDragInfoVO(new string[] { "3060010010001" }).counts > 0)
        {
            FunctionManager.GetInstance().DoFunction("Ride");
        }
        else if (RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.EQUIPINTENSIFY))
        {
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.EQUIPINTENSIFY, 0));
        }
        else if (RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.EQUIPINLAY))
        {
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.EQUIPINLAYWINDOW, 0));
        }
        else if (RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.SHENGYUAN_INTENSIFY_ID))
        {
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.SUITWINDOW, 0));
        }
        //宝物和宠物培养
        else if (RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.MWBONE_TYPE) || RedPointManager.GetInstance().IsShow((int)RedPointManager.MsgID.MWEQUIP_TYPE))
        {
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.PETGROWUP, 0));
        }
        //宠物培养
        else if (MountAndPetDataCenter.MWServerData != null && MountAndPetDataCenter.CheckisCanUp(true))
        {
            return;
        }
        //法印镶嵌
        else if (FayinManager.GetInstance().m_isIndestyRed())
        {
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.FAYININLAYWINDOW, 0));
        }
        //法印分解
        else if (FayinBagData.getInstance().FayinIsUpLevel())
        {
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.FAYINDISCOMPOSEWINDOW, 0));
        }
        //魔王宝箱
        else if (TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY) != null && TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY).state != TaskState.LOCK && TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY).state != TaskState.END)
        {
            // Reads the bounty task a fourth time to get its id; the condition above ensures it is
            // not null.
            TaskVO vo = TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY);
            TaskManager.GetInstance().DoTask(vo.id);
        }
        //历练
        else if (TaskDailyManager.GetInstance().GetRemainingstatebyid("3007000"))
        {
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.GAMECOPY, 0, 0, null, GameCopyCommand.JUMP_EXP));
        }
        //讨伐
        else if (TaskDailyManager.GetInstance().GetRemainingstatebyid("3009000"))
        {
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.TEAMTREASUREWINDOW, 0));
        }
        else if (PlayerData.getInstance().getEquipPart_Copy(12, true) == null && (PackListUtil.getInstance().getItemListBySpecia(2) == null || PackListUtil.getInstance().getItemListBySpecia(2).Count == 0))
        {
            // Quick-buys the fixed item id that matches the empty-slot case in setUnFinishTxt.
            MallConfig.QuickBuy("1120030210201");
        }
        else
        {
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.MALLPANEL, 0, 0, null, "3"));
        }
    }

    /// <summary>
    /// Rebuilds the recommended-equipment rows and returns the y of the lowest row (or link) so
    /// callers can size the scroll content. The first five loops destroy and clear the widgets from
    /// the previous build.
    /// </summary>
    int createEquipList()
    {
        int i = 0;
        for (; i < lsFlagsLabel.Count; i++)
        {
            Destroy(lsFlagsLabel[i].gameObject);
        }
        lsFlagsLabel.Clear();
        for (i = 0; i < lsFlags.Count; i++)
        {
            Destroy(lsFlags[i].gameObject);
        }
        lsFlags.Clear();
        for (i = 0; i < lsFlagsName.Count; i++)
        {
            Destroy(lsFlagsName[i].gameObject);
        }
        lsFlagsName.Clear();
        for (i = 0; i < lsLinkLabel.Count; i++)
        {
            Destroy(lsLinkLabel[i].gameObject);
        }
        lsLinkLabel.Clear();

        for (i = 0; i < lsSpLine.Count; i++)
        {
            Destroy(lsSpLine[i].gameObject);
        }
        lsSpLine.Clear();


        // Gets the recommended item ids already sorted; each id becomes one row whose text is
        // built from the id string.
        List<object> list = GameCopyManager.getInstance().getSortAttrUpRecommand(GameCopyManager.ATTR_UP_RECOMMAND);

        // If the list is empty, 420 is returned unchanged.
        int y = 420;
        int plusY = 0;
        for (i = 0; i < list.Count; i++)
        {
            string str = list[i].ToString();
            UILabel label = UICreate.createLabelType(spContent.gameObject, "", 107, 0, 0, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20);
            label.text = string.Format(LanUtil.getValue(181062), ToolUtil.GetPartNameById(str));
            label.pivot = UIWidget.Pivot.Left;
            // Each row starts 10 below the equipment header, steps 40 per row, and moves down by
            // plusY, the extra height taken by the link rows of earlier items. Example: header y =
            // -200 and height 44 gives a first row at -254; if that row added 60 extra, the second
            // sits at -254 - 40 - 60 = -354.
            label.transform.localPosition = new Vector3(-175, sp.transform.localPosition.y - sp.height - 10 - i * 40 - plusY);
            label.effectStyle = UILabel.Effect.None;
            lsFlagsLabel.Add(label);
            y = (int)label.transform.localPosition.y;
            UILabel labelName = UICreate.createLabelType(spContent.gameObject, "", 101, 0, 0, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20);
            labelName.pivot = UIWidget.Pivot.Left;
            // The item name follows the prefix label at its measured width. The GameObject is
            // named with the item id, which onTip reads back to open the item details.
            labelName.transform.localPosition = new Vector3(-172 + label.width, label.transform.localPosition.y);
            UIEventListener.Get(labelName.gameObject).onClick = onTip;
            BoxCollider box = labelName.gameObject.AddComponent<BoxCollider>();
            labelName.autoResizeBoxCollider = true;
            labelName.gameObject.name = str;
            labelName.text = "[u]" + ToolUtil.getItemNameWithColorById(str) + "[-]";
            labelName.effectStyle = UILabel.Effect.None;
            lsFlagsName.Add(labelName);
            // An item already equipped gets a check icon and no links. Otherwise the third
            // character of the id picks which link set is offered, so ids shorter than three
            // characters would throw in Substring.
            if (PlayerInfoUtil.IsUseEquipById(str))
            {
                UISprite spFlag = UICreate.createUISprite(spContent.gameObject, "icon_right", 140, label.transform.localPosition.y, null, null);
                lsFlags.Add(spFlag);
                spFlag.depth = 2;
            }
            else
            {
                if (str.Substring(2,1) != "3")
                {
                    // The four branches cover every open/closed combination of the two functions.
                    // Each link is 30 below the last, and the hook link always comes last. Both y
                    // and plusY move by the extra link height (60, 30 or 0) so that the return
                    // value and the next row start below the links.
                    if (FunctionManager.GetInstance().IsOpenedFunction("GoldPoint") && FunctionManager.GetInstance().IsOpenedFunction("EquipTreasure"))
                    {
                        createLabel((int)label.transform.localPosition.y, onEquip, "[u]" + LanUtil.getValue(104177) + "[-]");
                        createLabel((int)label.transform.localPosition.y - 30, onExchange, "[u]" + LanUtil.getValue(104178) + "[-]");
                        createLabel((int)label.transform.localPosition.y - 60, onHook, "[u]" + LanUtil.getValue(115066) + "[-]", true);
                        y -= 60;
                        plusY += 60;
                    }
                    else if(FunctionManager.GetInstance().IsOpenedFunction("GoldPoint") && !FunctionManager.GetInstance().IsOpenedFunction("EquipTreasure"))
                    {
                        createLabel((int)label.transform.localPosition.y, onExchange, "[u]" + LanUtil.getValue(104178) + "[-]");
                        createLabel((int)label.transform.localPosition.y - 30, onHook, "[u]" + LanUtil.getValue(115066) + "[-]", true);
                        y -= 30;
                        plusY += 30;
                    }
                    else if (!FunctionManager.GetInstance().IsOpenedFunction("GoldPoint") && FunctionManager.GetInstance().IsOpenedFunction("EquipTreasure"))
                    {
                        createLabel((int)label.transform.localPosition.y, onEquip, "[u]" + LanUtil.getValue(104177) + "[-]");
                        createLabel((int)label.transform.localPosition.y - 30, onHook, "[u]" + LanUtil.getValue(115066) + "[-]", true);
                        y -= 30;
                        plusY += 30;
                    }
                    else if (!FunctionManager.GetInstance().IsOpenedFunction("GoldPoint") && !FunctionManager.GetInstance().IsOpenedFunction("EquipTreasure"))
                    {
                        createLabel((int)label.transform.localPosition.y, onHook, "[u]" + LanUtil.getValue(115066) + "[-]", true);
                    }
                }
                else
                {
                    // The same scheme as above, with the daily task 3009000's remaining state
                    // taking the place of the second function check.
                    if (FunctionManager.GetInstance().IsOpenedFunction("Dabao") && TaskDailyManager.GetInstance().GetRemainingstatebyid("3009000"))
                    {
                        createLabel((int)label.transform.localPosition.y, onAttack, "[u]" + LanUtil.getValue(104179) + "[-]");
                        createLabel((int)label.transform.localPosition.y - 30, onTeamTreasure, "[u]" + LanUtil.getValue(104180) + "[-]");
                        createLabel((int)label.transform.localPosition.y - 60, onHook, "[u]" + LanUtil.getValue(115066) + "[-]", true);
                        y -= 60;
                        plusY += 60;
                    }
                    else if (FunctionManager.GetInstance().IsOpenedFunction("Dabao") && !TaskDailyManager.GetInstance().GetRemainingstatebyid("3009000"))
                    {
                        createLabel((int)label.transform.localPosition.y, onAttack, "[u]" + LanUtil.getValue(104179) + "[-]");
                        createLabel((int)label.transform.localPosition.y - 30, onHook, "[u]" + LanUtil.getValue(115066) + "[-]", true);
                        y -= 30;
                        plusY += 30;
                    }
                    else if (!FunctionManager.GetInstance().IsOpenedFunction("Dabao") && TaskDailyManager.GetInstance().GetRemainingstatebyid("3009000"))
                    {
                        createLabel((int)label.transform.localPosition.y, onTeamTreasure, "[u]" + LanUtil.getValue(104180) + "[-]");
                        createLabel((int)label.transform.localPosition.y - 30, onHook, "[u]" + LanUtil.getValue(115066) + "[-]", true);
                        y -= 30;
                        plusY += 30;
                    }
                    else if (!FunctionManager.GetInstance().IsOpenedFunction("Dabao") && !TaskDailyManager.GetInstance().GetRemainingstatebyid("3009000"))
                    {
                        createLabel((int)label.transform.localPosition.y, onHook, "[u]" + LanUtil.getValue(115066) + "[-]", true);
                    }
                }
                
            }
        }
        // y is the lowest row's y minus its extra link height; initUI uses its absolute value plus
        // 40 as the content height.
        return y;
    }

    /// <summary>
    /// Makes one clickable blue link at x 97 and records it in lsLinkLabel so the next rebuild
    /// removes it. The pivot is Left, so the label starts at its transform; the collider center is
    /// moved half the width to the right to cover the text.
    /// </summary>
    void createLabel(int y, UIEventListener.VoidDelegate action, string str, bool isLine = false)
    {
        // The x of 140 given here is replaced by the 97 set below after the pivot change.
        UILabel label = UICreate.createLabelType(spContent.gameObject, "[u]" + str + "[-]", 101, 140, y, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20);
        BoxCollider box = label.gameObject.AddComponent<BoxCollider>();
        label.gameObject.AddComponent<UIEventListener>().onClick = action;
        label.color = new Color32(60, 100, 110, 255);
        label.depth = 2;
        label.pivot = UIWidget.Pivot.Left;
        label.transform.localPosition = new Vector3(97, y);
        label.effectStyle = UILabel.Effect.None;
        label.text = "[u]" + str + "[-]";
        box.center = new Vector3(label.width / 2, 0);
        box.size = new Vector3(label.width, label.height);

        lsLinkLabel.Add(label);
    }

    void onEquip(GameObject go)
    {
        PopupUtil.closeAllWin();
        AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.EQUIPTREASUREWINDOW, 0));
    }

    void onExchange(GameObject go)
    {
        PopupUtil.closeAllWin();
        AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.GOLDPOINTWINDOW, 0));
    }

    /// <summary>
    /// Unlike the other link handlers, this one does not close popups before starting the hook
    /// search.
    /// </summary>
    void onHook(GameObject go)
    {
        WorldMapUtil.toFindNearMonsterAndHook();
    }

    void onAttack(GameObject go)
    {
        PopupUtil.closeAllWin();
        AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.OBTAINTREASURE, 0, 0, null, 2));
    }

    void onTeamTreasure(GameObject go)
    {
        PopupUtil.closeAllWin();
        AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.TEAMTREASUREWINDOW, 0));
    }

    /// <summary>
    /// Builds the strengthening view only if the copy has a bag item key and the view has not been
    /// built yet, so repeated calls add nothing.
    /// </summary>
    public void rUpdateBagView()
    {
        if (GameCopyManager.getInstance().isAttrContainKey(GameCopyManager.ATTR_BAG_ITEMID))
        {
            if(StrongBg == null)
            { createStrongView(); }
        }
    }

    //创建背包
    void createBagView()
    {
        // Placed relative to sp, so it depends on sp already pointing at the equipment header.
        imgBag = UICreate.create<Image>(spBg.gameObject, -340, sp.transform.localPosition.y-20, 0);
        imgBag.setDepth(0);
        imgBag.Url = UrlManager.GetImagesPath("fuben/fbtc_bg1.png");
        imgBag.setEnable(false, false);

        btnBuy = UICreate.createButton(imgBag.gameObject, LanUtil.getValue(181061), 20, -120, 154, 56, 28);
        btnBuy.name = "btnBuy";
        btnBuy.styleName = "ButtonOrange";
        btnBuy.onClick = onButton;
        btnBuy.setDepth(4);

        ToolImage img = UICreate.create<ToolImage>(imgBag.gameObject, 0, 0, 0);
        img.setDepth(5);
        // The bag item list holds one entry per career; career is 1-based, so career 1 reads index
        // 0. onButton picks the item the same way.
        img.Value = MoreUtil.PackVo((GameCopyManager.getInstance().getAttrByKey(GameCopyManager.ATTR_BAG_ITEMID) as List<object>)[PlayerData.getInstance().data.career - 1].ToString());
        img.transform.localPosition = new Vector3(-76, 6);
        img.usePackSize = true;
        img.isCountLabelShow = false;
        img.w = 72;
        img.h = 72;
        img.cellType = PackConfig.cellClickType.DEFAULT;
        effItem = UICreate.createEffect(img.gameObject, UrlManager.ModelPath("wupin_shanguang", UrlManager.EFFECTS_PATH), -178, -155, 0, onLoadEffFinish, true);

        UISprite spArrow = UICreate.createUISprite(imgBag.gameObject, "up_arrow", -18, 138, null, null);
        spArrow.depth = 2;


        UISprite spNum = UICreate.createUISprite(imgBag.gameObject, "zlts_zl", -140, 0, null, MyUISettings.number);
        spNum.depth = 2;
        spNum.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        spNum.transform.localPosition = new Vector3(-68, -66);

        spNum = UICreate.createUISprite(imgBag.gameObject, "zlts_jia", -140, 0, null, MyUISettings.number);
        spNum.depth = 2;
        spNum.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        spNum.transform.localPosition = new Vector3(-22, -66);

        // Every digit of the added power becomes its own "zlts_" sprite, 20 apart. For example,
        // 125 gives three sprites at x 0, 20 and 40, to the right of the two fixed sprites at -68
        // and -22.
        int addPower = int.Parse(GameCopyManager.getInstance().getAttrByKey(GameCopyManager.ATTR_ADD_POWER).ToString());

        for (int i = 0; i < addPower.ToString().Length; i++)
        {
            spNum = UICreate.createUISprite(imgBag.gameObject, "zlts_" + addPower.ToString().Substring(i,1), -140 + i * 30, 0, null, MyUISettings.number);
            spNum.depth = 2;
            spNum.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            spNum.transform.localPosition = new Vector3(i * 20, -66);
        }
        List<object> weaponPos = GameCopyManager.getInstance().getAttrByKey(GameCopyManager.ATTR_WEAPON_POS) as List<object>;
        List<object> weaponScale = GameCopyManager.getInstance().getAttrByKey(GameCopyManager.ATTR_WEAPON_SCALE) as List<object>;
        List<object> weaponRot = GameCopyManager.getInstance().getAttrByKey(GameCopyManager.ATTR_WEAPON_ROT) as List<object>;
        // The weapon path is split at its last slash. For "a/b/c" the model name is "c" and the
        // folder is "a/b"; a path without a slash gives pos = -1, the whole string as the name and
        // Substring(0, -1) for the folder, which throws.
        string str = (GameCopyManager.getInstance().getAttrByKey(GameCopyManager.ATTR_WEAPON) as List<object>)[PlayerData.getInstance().data.career - 1].ToString();
        int pos = str.LastIndexOf("/");
        // The position, scale and rotation settings are lists per career, each holding 2 or 3
        // numbers as strings and parsed with float.Parse here.
        effWeapon = UICreate.createEffect(imgBag.gameObject, UrlManager.ModelPath(str.Substring(pos + 1, str.Length - pos - 1), str.Substring(0, pos)),
            float.Parse((weaponPos[PlayerData.getInstance().data.career - 1] as List<object>)[0].ToString()), float.Parse((weaponPos[PlayerData.getInstance().data.career - 1] as List<object>)[1].ToString()),
            -200, onLoadEffFinish, true);

        effWeapon.transform.localScale = new Vector3(float.Parse((weaponScale[PlayerData.getInstance().data.career - 1] as List<object>)[0].ToString()), float.Parse((weaponScale[PlayerData.getInstance().data.career - 1] as List<object>)[1].ToString()), float.Parse((weaponScale[PlayerData.getInstance().data.career - 1] as List<object>)[2].ToString()));
        effWeapon.transform.localEulerAngles = new Vector3(float.Parse((weaponRot[PlayerData.getInstance().data.career - 1] as List<object>)[0].ToString()), float.Parse((weaponRot[PlayerData.getInstance().data.career - 1] as List<object>)[1].ToString()), float.Parse((weaponRot[PlayerData.getInstance().data.career - 1] as List<object>)[2].ToString()));
    }

    //创建强化
    void createStrongView()
    {
        // Anchored on spBg, one depth above it, to the right of the main board.
        StrongBg = UICreate.createUISprite(spBg.gameObject, "window_bg", 345,-175f,null, MyUISettings.atlas4);
        StrongBg.SetDimensions(246, 302);
        StrongBg.depth = spBg.depth+1;
        UISprite TitleSp = UICreate.createUISprite(StrongBg.gameObject, "board2", 0f, 110f, null, MyUISettings.atlas4);
        TitleSp.depth = StrongBg.depth + 1;
        TitleSp.SetDimensions(207, 44);
        UILabel lblTitleName = UICreate.createLabelType(TitleSp.gameObject, LanUtil.getValue(LanUtil.getValue(310412)),
                                                         127, 0, 0, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20);
        lblTitleName.pivot = UIWidget.Pivot.Center;
        lblTitleName.transform.localPosition = Vector3.zero
            ;
        // The scroll view clips its children softly to a 200 by 150 area. updataStrongUp parents
        // its rows under StrongScl, so they are clipped to that area.
        GameObject goScrollView = UICreate.createGameObject(StrongBg.gameObject, 0, 7, 0);
        StrongScl = goScrollView.AddComponent<UIScrollView>();
        StrongScl.disableDragIfFits = false;
        UIPanel panel = StrongScl.GetComponent<UIPanel>();
        StrongScl.movement = UIScrollView.Movement.Vertical;
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.depth = this.getParentDepth()+1;
        panel.baseClipRegion = new Vector4(0, 0, 200, 150);
        // This collider is a sibling of the scroll view; its UIDragScrollView forwards drags over
        // the area to StrongScl.
        GameObject goScrollContent = UICreate.createGameObject(StrongBg.gameObject, 0, 7, 0);
        UIWidget Content = goScrollContent.AddComponent<UIWidget>();
        goScrollContent.AddComponent<UIDragScrollView>();
        goScrollContent.AddComponent<BoxCollider>().size = new Vector3(200, 150, 0);
        goScrollContent.GetComponent<UIDragScrollView>().scrollView = StrongScl;
        RedPointManager redPointMgr = RedPointManager.GetInstance();
        // Hides the whole box first. updataStrongUp shows it again only if at least one open type
        // has a showing red point, so the box stays hidden when nothing can be strengthened.
        UpdataStrongState(false);
        updataStrongUp();

        Button btn_StrongBtn = UICreate.createButton(StrongBg.gameObject, LanUtil.getValue(LanUtil.getValue(310413)), 0, -105, 154, 56, 28);
        btn_StrongBtn.name = "strongUp";
        btn_StrongBtn.styleName = "ButtonOrange";
        btn_StrongBtn.onClick = strongUpClick;
        btn_StrongBtn.setDepth(StrongBg.depth + 1);
    }

    //强化提示
    void updataStrongUp()
    {
        // Adds one row for each type whose column-0 id is open, 25 apart in order of the arrays.
        // For example, the third open type is at y = 50 - 2 * 25 = 0. Rows are only added here,
        // never removed.
        RedPointManager redPointMgr = RedPointManager.GetInstance();
        int index = 0;
        for (int i = 0; i < strongTypeName.Length; i++)
        {
            if (redPointMgr.IsOpen(strongTypeId[i, 0]))
            {
                GameObject Obj_post = UICreate.createGameObject(StrongScl.gameObject, -35, 50 - index * 25, 0);
                UILabel lblName = UICreate.createLabelType(Obj_post, strongTypeName[i],
                                                         124, 0, 0, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20);
                UISprite spFlag = UICreate.createUISprite(Obj_post, "icon_right", 100, 0, null, null);
                UILabel lblUpName = UICreate.createLabelType(Obj_post, LanUtil.getValue(310414),
                                                         125020, 100, 0, UIWidget.Pivot.Top, UILabel.Anchor.Left, 20);
                // Each row shows a check icon by default; the "up" label replaces it when a red
                // point is found below.
                lblUpName.gameObject.SetActive(false);
                index ++;
                spFlag.SetDimensions(30, 22);
                // Tests both ids of the row and skips 0 entries. The first showing red point swaps
                // the icon for the label, makes StrongBg visible and stops checking that row.
                for (int j = 0; j < 2; j++)
                {
                    if (strongTypeId[i, j] != 0)
                    {
                        if (redPointMgr.IsShow(strongTypeId[i, j]))
                        {
                            spFlag.gameObject.SetActive(false);
                            lblUpName.gameObject.SetActive(true);
                            UpdataStrongState(true);
                            break;
                        }
                    }
                }
            }
        }
    }

    //强化按钮监听
    void strongUpClick(GameObject go)
    {
        AppFacade.getInstance().SendNotification(EquipCommand.ONEKEY_STRONG, 0);
    }

    /// <summary>
    /// 3550 is above the 3500 set for the panel in initUI, so the loaded effects draw after the
    /// panel's widgets.
    /// </summary>
    void onLoadEffFinish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3550);
    }

    void onTip(GameObject go)
    {
        // go.name is the item id that createEquipList gave the name label.
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.getVoById(go.name));
    }

    /// <summary>
    /// Shared handler, told apart by GameObject name: "btnGo" starts the challenge, and any other
    /// name runs the bag purchase.
    /// </summary>
    void onButton(GameObject go)
    {
        if (go.name == "btnGo")
        {
            // destroy sets this back to true when the panel closes.
            GameCopyManager.getInstance().isCheckAlert = false;
            if (effFinger != null)
            {
                effFinger.gameObject.SetActive(false);
            }
            // The first value rounds curAlertMapID down to a multiple of 100 and the second is the
            // id itself; for 10203 the list is [10200, 10203].
            AppFacade.getInstance().SendNotification(GameCopyCommand.SEND_EXCHALLENGE_COPY, new List<int> { GameCopyManager.getInstance().curAlertMapID - GameCopyManager.getInstance().curAlertMapID % 100 ,GameCopyManager.getInstance().curAlertMapID});
        }
        else
        {
            // The item is looked up by career as in createBagView. Its BoxItemCount is compared
            // with free pack space before any money is checked.
            ToolVO vo = MoreUtil.PackVo((GameCopyManager.getInstance().getAttrByKey(GameCopyManager.ATTR_BAG_ITEMID) as List<object>)[PlayerData.getInstance().data.career - 1].ToString());
            int size = ItemCommand.GetPackLeftCount();
            if (size < vo.BoxItemCount)
            {
                MyAlert.cancelEnable = true;
                // If the pack is too full, the alert shows how many slots are needed and can send
                // the player to the pack through toOpenBag.
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(104150), vo.BoxItemCount),
                    toOpenBag);
            }
            else
            {
                // The price comes from the current map id; with too little money the charge prompt
                // gets the same amount.
                if (MoneyConfig.isEnoughMoney(GameCopyManager.getInstance().getImproveGoldByID(GameCopyManager.getInstance().curAlertMapID)))
                {
                    effFinger.transform.parent = btnGo.transform;
                    effFinger.transform.localPosition = Vector3.zero;
                    AppFacade.getInstance().SendNotification(GameCopyCommand.SEND_BUYSINGLECOPY_BAG, GameCopyManager.getInstance().curAlertMapID);
                }
                else
                {
                    ChargePromptWindow.getInstance().ShowWindow(GameCopyManager.getInstance().getImproveGoldByID(GameCopyManager.getInstance().curAlertMapID));
                }
            }
        }
    }

    /// <summary>
    /// Sends the two GameCopyCommand notifications with false and then opens the pack window.
    /// </summary>
    void toOpenBag()
    {
        AppFacade.getInstance().SendNotification(GameCopyCommand.SEND_SETHELL_MODEL, false);
        AppFacade.getInstance().SendNotification(GameCopyCommand.SEND_SINGLEBAG_EFF, false);
        AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.PACKWINDOW));
    }

    /// <summary>
    /// Builds one line for each of attribute indices 0 to 3 with a positive value, as color prefix,
    /// name, "：", value and "[-]". A zero or negative value adds no line. The trailing newline is
    /// cut off so lblAttr.height covers only the real lines.
    /// </summary>
    private void rUpdateAttr()
    {
        string str = "";
        bool hasUnFinish = false;
        for (int i = 0; i < 4; i++)
        {
            int value = GameCopyManager.getInstance().getAttrValue(i);
		        if (value > 0)
		        {
			        str += GameCopyManager.getInstance().getAttrColorByIndexAndvalue(i, value) +
				        GameCopyManager.getInstance().getAttrByIndex(i) + "：" + value + "[-]\n";
			        // An attribute whose color prefix is "[ff1400]" marks the attributes as
			        // unfinished, which decides which branch below runs.
			        if (GameCopyManager.getInstance().getAttrColorByIndexAndvalue(i, value) == "[ff1400]")
			        {
				        hasUnFinish = true;
			        }
            }
        }

        if (str.Length > 0)
            str = str.Substring(0, str.Length - 1);
        lblAttr.text = str;
        // Both branches keep spComplete hidden. With nothing unfinished the hint text is cleared;
        // otherwise setUnFinishTxt fills it and the hint is placed beside the middle of the
        // attribute text. The null check matters only if this runs before initUI has created
        // spComplete.
        if (!hasUnFinish && spComplete != null)
        {
            spComplete.gameObject.SetActive(false);
	        spComplete.transform.localPosition = new Vector3(135, -57 - lblAttr.height / 2);
            lblNotFinish.text = "";
        }
        else if (spComplete != null)
        {
            spComplete.gameObject.SetActive(false);
            setUnFinishTxt();
	        lblNotFinish.transform.localPosition = new Vector3(135, -57 - lblAttr.height / 2);
        }
    }

    private void rUpdateFlag()
    {
        createEquipList();
    }

    /// <summary>
    /// Always refreshes the attributes. The equipment rows are destroyed and rebuilt only when
    /// isFlag is true.
    /// </summary>
    public void rUpdate(bool isFlag = false)
    {
        rUpdateAttr();
        if (isFlag)
        {
            rUpdateFlag();
        }
    }

    /// <summary>
    /// Each effect may not exist, so each is null-checked before it is toggled.
    /// </summary>
    public void setEffVisible(bool b)
    {
        if (effFinger != null)
        {
            effFinger.gameObject.SetActive(b);
        }
        if (effItem != null)
        {
            effItem.gameObject.SetActive(b);
        }
        if (effWeapon != null)
        {
            effWeapon.gameObject.SetActive(b);
        }
    }
    /// <summary>
    /// 是否可强化
    /// </summary>
    /// <param name="state"></param>
    public void UpdataStrongState(bool state)
    {
        // StrongBg must already exist, so this may only be called after createStrongView has
        // created it.
        StrongBg.gameObject.SetActive(state);
    }
}
