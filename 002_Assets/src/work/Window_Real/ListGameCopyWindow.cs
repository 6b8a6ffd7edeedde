/*
 * Builds a Unity window that lists the instances of one copy group, picked by the config key
 * passed to SetOpenData. OnStart sizes the window, starts loading the atlas and registers the
 * mediator. When the atlas arrives, initSingleUI reads the GameCopy and robot configs, creates one
 * clickable image per entry, preselects an entry, sends a copy-info request and draws the selected
 * entry through updateInfo. Clicks go through changeInfo to updateInfo, and the two bottom buttons
 * go through onButton. rPetCopyInfo and rPetCopyTimes write the remaining-times label. SetOpenData
 * must run before the atlas callback, because initSingleUI indexes the config by gameCopyName.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 首领挑战 副本列表选择
/// </summary>
public class ListGameCopyWindow : Window
{
    private UIAtlas _atlas;

    /// <summary>
    /// Both fields are static, so every instance shares them, and each run of initSingleUI
    /// overwrites them with the current group's config.
    /// </summary>
    public static Dictionary<string, object> copyConfig;
    public static List<object> lsConfig;
    /// <summary>
    /// Indexes both lsConfig and lsImgBtns. Both lists are filled in the same loop and order, so
    /// one index is valid for both.
    /// </summary>
    private int curSelectIndex = 0;
    private Dictionary<string, object> curSelectData;
    private Dictionary<string, object> robot;


    private string gameCopyName;
    private List<object> obj = new List<object>();
    private int lastPanelOffY;
    private UIPanel dragPanel;
    private GameObject faqiGcList;
    private List<Image> lsImgBtns = new List<Image>();
    private UILabel dNum;
    private CustomInlayButton sprAdd;
    private UILabel activityInfoLabel;
    private UILabel rewardTips;
    private GameObject rewardParent;
    private UISprite spTabSelect;
    /// <summary>
    /// Set only by rPetCopyInfo. Until that runs, rPetCopyTimes shows a maximum of 0.
    /// </summary>
    private int maxTimes;

    /// <summary>
    /// Stays null when the group config has no "cantEnter" key, so onButton checks for null before
    /// looping.
    /// </summary>
    private List<object> lsCantEnter;

    protected override void OnStart()
    {
        setSize(870, 520);
        // The UI is built only in the loadAtlas callback, so the other members are null until the
        // load completes.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy").Replace("?", ""), loadAtlas, null, null, null, 2);
        AppFacade.getInstance().RegisterMediator(new ListGameCopyMediator(this));
    }

    public override void SetOpenData(System.Object data)
    {
        gameCopyName = data.ToString();
    }

    private void loadAtlas(LoadParam param)
    {
        _atlas = param.uiatlas;
        initSingleUI();
    }


    private void initSingleUI()
    {
        //cfg检查
        robot = ConfigManager.getInstance().getMiniJson(CsvFileConst.robot) as Dictionary<string, object>;
        // gameCopyName must be a key of the GameCopy config, otherwise the dictionary indexer
        // throws.
        copyConfig = (ConfigManager.getInstance().getMiniJson(CsvFileConst.GameCopy) as Dictionary<string, object>)[gameCopyName] as Dictionary<string, object>;
        lsConfig = copyConfig["list"] as List<object>;


        if (copyConfig.ContainsKey("cantEnter"))
        {
            lsCantEnter = copyConfig["cantEnter"] as List<object>;
        }

        UISprite boardright = UICreate.createUISprite(gameObject, "board2", 434, -299);
        boardright.depth = -1;
        boardright.SetDimensions(834, 432);
        faqiGcList = GameCopyUtil.initDragPanel(gameObject.transform, "", 400, 418, getParentDepth());
        faqiGcList.transform.localPosition = new Vector3(220, -144);
        dragPanel = faqiGcList.GetComponent<UIPanel>();
        spTabSelect = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0);
        spTabSelect.SetDimensions(388, 128);
        // Entry i is placed at y = -115 * i, so the third entry (i = 2) sits at -230.
        for (int i = 0; i < lsConfig.Count; i++)
        {
            // The icon file name is the "jid" of the robot record keyed by the entry's monster id.
            Image jgtp = UICreate.createImage(faqiGcList.gameObject, UrlManager.GetImagesPath("icon/bossBigIcon/" + JsonUtil.getString(robot[JsonUtil.getString(lsConfig[i], Param.MonsterID)], "jid") + PathConst.PNG_SUFFIX), -6, (-115 * i), 50, 50);
            jgtp.setDepth(2);
            jgtp.onClick = changeInfo;
            jgtp.setSize(382, 110);

            //加载滚动条
            UIScrollView mScrollView = faqiGcList.GetComponent<UIScrollView>();
            //拖动显示控制
            mScrollView.restrictWithinPanel = true;

            jgtp.gameObject.AddComponent<UIDragScrollView>().scrollView = mScrollView;
            // Entries above the player's level are only greyed out and stay clickable, so onButton
            // checks the level again.
            jgtp.setGray(PlayerData.getInstance().data.lvl < JsonUtil.getInt(lsConfig[i], "level"));
            lsImgBtns.Add(jgtp);


            UISprite boardName = UICreate.createUISprite(jgtp.gameObject, "board2", 97, 35);
            boardName.depth = 3;
            // changeInfo parses this name back into the entry index, so it must stay the numeric
            // index.
            boardName.name = i.ToString();
            boardName.SetDimensions(174, 37);
            UILabel lblName = UICreate.createLabelType(boardName.gameObject, JsonUtil.getString(lsConfig[i], Param.name), 132, 0, 0, 1, 1);
            lblName.pivot = UIWidget.Pivot.Left;
            lblName.transform.localPosition = new Vector3(-80, 0);
            lblName.effectStyle = UILabel.Effect.None;

            UILabel lblInfo = UICreate.createLabelType(jgtp.gameObject, JsonUtil.getString(lsConfig[i], Param.info), 107);
            lblInfo.pivot = UIWidget.Pivot.Left;
            lblInfo.transform.localPosition = new Vector3(15, -4);
            lblInfo.effectStyle = UILabel.Effect.None;

            //选中玩家等级可进入的最后一个
            if (JsonUtil.getInt(lsConfig[i], Param.level) <= PlayerData.getInstance().data.lvl)
            {
                curSelectIndex = i;
            }
        }
        // An empty "list" in the config makes this index out of range.
        curSelectData = lsConfig[curSelectIndex] as Dictionary<string, object>;


        UILabel titRight1 = UICreate.createLabelType(gameObject, LanUtil.getValue(181116), 107, 471, -295);
        titRight1.effectStyle = UILabel.Effect.None;

        dNum = UICreate.createLabelType(gameObject, "", 101, 530, -295);
        dNum.effectStyle = UILabel.Effect.None;

        sprAdd = UICreate.createCustomInlayButton(gameObject, "btnAdd", "btnsmall_add", "click_Mask", "", 574, -294);
        sprAdd.onClick = buyGcnum;
        // The buy-times button is hidden whenever ServerConfig.rvtype is non-zero.
        if (ServerConfig.rvtype != 0) sprAdd.gameObject.SetActive(false);

        UISprite boardjt = UICreate.createUISprite(gameObject, "window_jiange", 0, 0);
        boardjt.SetDimensions(44, 428);
        boardjt.transform.localPosition = new Vector3(424, -299);
        boardjt.transform.localEulerAngles = new Vector3(0, 0, 180);

        UISprite boardlib1 = UICreate.createUISprite(gameObject, "board2", 651, -114, null, MyUISettings.atlas4);
        boardlib1.depth = 1;
        boardlib1.SetDimensions(216, 50);
        UICreate.createLabelType(boardlib1.gameObject, LanUtil.getValue(181106), 107024).effectStyle = UILabel.Effect.None;
        activityInfoLabel = UICreate.createLabelType(gameObject, "", 101, 0, 0, 364);
        activityInfoLabel.pivot = UIWidget.Pivot.TopLeft;
        activityInfoLabel.spacingY = 6;
        activityInfoLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        activityInfoLabel.transform.localPosition = new Vector3(433, -146);
        activityInfoLabel.effectStyle = UILabel.Effect.None;



        UISprite boardlib2 = UICreate.createUISprite(gameObject, "board2", 651, -350, null, MyUISettings.atlas4);
        boardlib2.depth = 1;
        boardlib2.SetDimensions(216, 50);
        UICreate.createLabelType(boardlib2.gameObject, LanUtil.getValue(181107), 107024).effectStyle = UILabel.Effect.None;
        rewardTips = UICreate.createLabelType(gameObject, "", 101, 593, -502);
        rewardTips.effectStyle = UILabel.Effect.None;

        // Reward icons are grouped under this object so that updateInfo can destroy all of them
        // before drawing a new selection.
        rewardParent = new GameObject();
        rewardParent.transform.parent = gameObject.transform;
        rewardParent.transform.localPosition = new Vector3(0, -9);
        rewardParent.transform.localScale = Vector3.one;

        createSweepBtn();
        createSingleBtn();
        // Requests copy info for the group's entryID.
        AppFacade.getInstance().SendNotification(NotifyConst.sGeneralCopyInfo, JsonUtil.getInt(copyConfig, "entryID"));



        // Must come last, because updateInfo uses spTabSelect, both labels and rewardParent
        // created above.
        updateInfo();
    }

    private void createSweepBtn()
    {
        Button Butshop = UICreate.createButton(gameObject, LanUtil.getValue(181122), 612, -553, 153, 55, 28);
        Butshop.name = "matching";
        Butshop.styleName = "ButtonCancel";
        Butshop.onClick = onButton;
        Butshop.effectStyle(UILabel.Effect.None, Color.white);
    }
    private void createSingleBtn()
    {
        Button Butshop = UICreate.createButton(gameObject, LanUtil.getValue(181119), 776, -552, 153, 55, 28);
        Butshop.name = "Getinto";
        Butshop.styleName = "ButtonOrange";
        Butshop.onClick = onButton;
        Butshop.effectStyle(UILabel.Effect.None, Color.white);
    }

    private void changeInfo(GameObject go)
    {
        UISprite sprite = go.GetComponentInChildren<UISprite>();
        // Takes the name of the first UISprite found under the clicked image. int.Parse throws if
        // that name is not a number.
        curSelectIndex = int.Parse(sprite.name);
        curSelectData = lsConfig[curSelectIndex] as Dictionary<string, object>;
        updateInfo();
    }

    private void updateInfo()
    {
        // Moves the single selection frame under the chosen image instead of creating a new frame
        // each time.
        spTabSelect.transform.parent = lsImgBtns[curSelectIndex].transform;
        spTabSelect.transform.localPosition = new Vector3(-3, -2);
        spTabSelect.transform.localScale = Vector3.one;


        activityInfoLabel.text = curSelectData[Param.ActivityInfo].ToString();
        rewardTips.text = curSelectData[Param.rewardTips].ToString();
        // GameObject.Destroy is deferred to the end of the frame, so childCount stays stable while
        // the old icons are queued for removal and new ones are added.
        for (int i = 0; i < rewardParent.transform.childCount; i++)
        {
            GameObject temp = rewardParent.transform.GetChild(i).gameObject;
            GameObject.Destroy(temp);
        }
        // The ActivityReward list must be present in the entry, otherwise obj.Count throws.
        obj = curSelectData[Param.ActivityReward] as List<object>;
        for (int i = 0; i < obj.Count; i++)
        {
            ToolImage toolImage = UICreate.create<ToolImage>(rewardParent);
            toolImage.Value = MoreUtil.PackVo(obj[i].ToString());
            // Icons are spaced 95 units apart starting at x = 472, so the third reward (i = 2)
            // sits at 662.
            toolImage.transform.localPosition = new Vector3(472 + i * 95, -425);
            toolImage.isCountLabelShow = false;
            toolImage.setPackImageDepth(4);
            toolImage.cellType = PackConfig.cellClickType.DEFAULT;
        }
    }
    private void buyGcnum(GameObject go)
    {
        AppFacade.getInstance().SendNotification(NotifyConst.menuOpen, new ModuleParam(ModuleConst.GameCopyVipBuyTimesWindow, 0, 0, null, gameCopyName));
    }
    private void onButton(GameObject go)
    {
        if (go.name == "Getinto")
        {
            if (lsCantEnter != null)
            {
                for (int i = 0; i < lsCantEnter.Count; i++)
                {
                    // The current scene id is divided by 1000 with integer division and compared
                    // with each listed value. Scene 12005 matches an entry of 12.
                    if (int.Parse(lsCantEnter[i].ToString()) == MapConfig.currSceneId / 1000)
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(115098));
                        return;
                    }
                }
            }
            // The level is checked again here because greyed entries can still be selected.
            if (JsonUtil.getInt(curSelectData, Param.level) > PlayerData.getInstance().data.lvl)
            {
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(181131), JsonUtil.getInt(curSelectData, Param.level)));
            }
            else
            {
                // Sends the group's entryID and the selected entry's mapID, then closes the
                // window.
                AppFacade.getInstance().SendNotification(NotifyConst.sExchallengeFuben, new List<int>() { JsonUtil.getInt(copyConfig, "entryID"), JsonUtil.getInt(curSelectData, "mapID") });
                onClose(null);
            }
        }
        else if (go.name == "matching")
        {
            long dragInfo = PackListUtil.getInstance().getDragInfoVO("3200030000001", true).counts;//物品使用
            long ticketThree = PackListUtil.getInstance().getDragInfoVO("3200030000004", true).counts;
            // Counts of the two items are added together. A total of at least 3 opens the sweep
            // window, otherwise quick buy is offered for the second item.
            if (dragInfo + ticketThree >= 3)
            {
                FuBenManager.getInstance().strTempSweepWindow = "ListGameCopy";
                FuBenManager.getInstance().curSweepUseItemID = "3200030000004";
                // Sweep data is stored on FuBenManager before the sweep window is opened,
                // including "ListGameCopy" as the source window and the group's vipTimes list.
                FuBenManager.getInstance().makeSweepData("", JsonUtil.getString(curSelectData, Param.name), gameCopyName, copyConfig["vipTimes"] as List<object>, JsonUtil.getInt(curSelectData, "mapID"));
                AppFacade.getInstance().SendNotification(NotifyConst.menuOpen, new ModuleParam(ModuleConst.GameCopySweep, 0, 0, null, JsonUtil.getInt(curSelectData, "mapID")));
            }
            else
            {
                MallConfig.QuickBuy("3200030000004");
            }
        }
    }

    public override void destroy()
    {
        base.destroy();
        // Removes the mediator registered in OnStart, by its name.
        AppFacade.getInstance().RemoveMediator("ListGameCopyMediator");
    }

    /// <summary>
    /// 精英副本参与次数
    /// </summary>
    /// <param name="body"></param>
    internal void rPetCopyTimes(object body)
    {
        string params2 = body.ToString();
        // A count of "0" is drawn in red and the colour is closed with [-] before the slash.
        // Otherwise the whole text uses one colour: with body 2 and maxTimes 5, the label reads
        // "[3c646e]2/5".
        if (params2 == "0")
        {
            params2 = "[e61e1e]" + body + "[-][3c646e]/" + maxTimes;
        }
        else
        {
            params2 = "[3c646e]" + body + "/" + maxTimes;
        }
        dNum.text = params2;
    }

    internal void rPetCopyInfo(msg.CopyInfo body)
    {
        // Caches the total so that later rPetCopyTimes updates can show the same maximum.
        maxTimes = body.totalTimes;
        // Remaining count is total minus used. A total of 5 with 3 used shows "2/5", and 0
        // remaining is drawn in red.
        int params1 = body.totalTimes - body.times;
        if (params1 == 0)
        {
            dNum.text = "[e61e1e]" + params1 + "[-][3c646e]/" + maxTimes;
        }
        else
        {
            dNum.text = "[3c646e]" + params1 + "/" + maxTimes;
        }
    }
}
