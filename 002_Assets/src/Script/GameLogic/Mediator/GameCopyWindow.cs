/*
 * A popup window for a single game copy (dungeon) entry: OnStart loads the shared GameCopy and
 * robot configs, registers a GameCopyMediator and starts an atlas load. The UI is built only once
 * the atlas has arrived and SetOpenData has supplied the config key. initSingleUI reads that key's
 * entry and builds the background, the entry-count label, the ticket icon, the reward icons, the
 * action buttons and a monster or player model, then sends a notification asking for the copy's
 * state. The internal update methods take server data (counts, cooldown, reward flag) and refresh
 * labels, the red point and the cooldown loop. Click handlers check scene, counts, tickets and
 * team state before sending notifications.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using msg;
using Ionic.Zlib;
using AssemblyCSharp;

public class GameCopyWindow : Window
{
    string configName = "";
    /// <summary>
    /// Static, so every instance shares it; each OnStart reloads it from ConfigManager.
    /// </summary>
    static public Dictionary<string, System.Object> config;
    UIAtlas _singleGcAtlas;
    /// <summary>
    /// This copy's entry from config, set in initSingleUI; most handlers read keys from it, so they
    /// assume the UI has been built.
    /// </summary>
    Dictionary<string, System.Object> data;
    List<System.Object> lsVipBuyTimes;
    List<Button> btnList = new List<Button>();

    GameObject modelParent;
    RotationModel monsterModel;
    string dekaronStr;
    UILabel dNum;
    int vipBuyTimes;
    UISprite spCD;
    UILabel lblCD;
    /// <summary>
    /// Remaining entries, computed from server data in rCopyInfo or set by rCopyTimes; zero blocks
    /// single entry and sweep unless the copy is unlimited.
    /// </summary>
    int enterNum = 0;
    int cdTime;
    int maxTimes;
    /// <summary>
    /// Server reward state: 0 and values other than 1 each show a message, and 1 lets the rewards
    /// button send the claim.
    /// </summary>
    int rewardsFlag;
    Dictionary<string, object> robot;
    /// <summary>
    /// Owned count of the ExpendPropID item, kept in sync by ChangeItems; onSingle enters only when
    /// it is above zero.
    /// </summary>
    int Tickets = 0;

    private PackImage toolImg;

    List<System.Object> items;
    List<System.Object> lsCantEnter;
    Button Getinto;
    Button Getinto1;
    Button matching;
    Button Sweep;
    Button rewardsBtn;

    string gameCopyName = "";

    protected override void OnStart()
    {
        setSize(875, 520);
        config = AssemblyCSharp.ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, System.Object>;
        robot = AssemblyCSharp.ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
        // The atlas loads asynchronously and loadAtlas is the callback, so UI building waits for
        // it.
        AssemblyCSharp.LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy","").Replace("?",""), loadAtlas, null, null, null, 2);
        AssemblyCSharp.AppFacade.getInstance().RegisterMediator(new GameCopyMediator(this));
    }
    //-------------
    void loadAtlas(AssemblyCSharp.LoadParam param)
    {
        // Builds the UI only if SetOpenData has already stored a config key; otherwise the atlas
        // is kept and nothing is drawn.
        _singleGcAtlas = param.uiatlas;
        if (configName != "")
        {
            initSingleUI(configName);
        }
      
    }

    public override void SetOpenData(System.Object data)
    {
        base.SetOpenData(data);
        // The open data is used as the key into the GameCopy config, for example "3025000", which
        // also switches on god-soul rewards.
        configName = data.ToString();

    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // data is null until initSingleUI has run, so the title is set here only when the UI was
        // built before this point.
        if (data != null)
        {
            ChangeSprTitleTxt(data["name"].ToString());
        }
        buttonlistbgSprite.gameObject.SetActive(false);
    }

    void initSingleUI(string gameCopyName)
    {
        if (config == null) return;

        this.gameCopyName = gameCopyName;

        // Throws if the key is missing from config; ActivityReward, name, EnterNum, buy,
        // ExpendPropID, rewardTips, ActivityInfo, btns and MonsterID are read without checks
        // below, so the entry must have them.
        data = config[gameCopyName] as Dictionary<string, System.Object>;
        items = data["ActivityReward"] as List<System.Object>;
        // Cleared before the btns methods run, so the layout loop further down places only buttons
        // made for this entry.
        btnList.Clear();

        if (data.ContainsKey("cantEnter"))
        {
            lsCantEnter = data["cantEnter"] as List<System.Object>;
        }
        ChangeSprTitleTxt(data["name"].ToString());
        UISprite beijing = UICreate.createUISprite(content, "window_board", 435, -200, null, null);
        beijing.SetDimensions(825, 485);

        Image bgn = UICreate.create<Image>(gameObject, 230, -271);
        bgn.setDepth(1);
        bgn.Url = UrlManager.GetImagesPath("bg/bgdb_1.png");
        bgn.setSize(412, 483);
        bgn.setEnable(false);
        SimpleBg pic = UICreate.createSimpleBg(bgn.gameObject, UrlManager.GetImagesPath("bg/bgdb_3.png"), 0, -170, 247, 73, 0);
        pic.depth = 2;
        SimpleBg lizhao = UICreate.createSimpleBg(bgn.gameObject, UrlManager.GetImagesPath("bg/bgdb_4.png"), 0, -20, 400, 300, 0);
        lizhao.depth = 3;

        CameraModelContainer.textureDepth = 3;
        CameraModelContainer container = UICreate.create<CameraModelContainer>(gameObject, 230, -270);
        container.SetSize(420, 460);
        AssemblyCSharp.RotationPlayer rotationplayer = new AssemblyCSharp.RotationPlayer(container.GetContentGo(), "", null, null, null);
        container.AddModel(rotationplayer);
        rotationplayer.setLocation(0, 0, 0);
        rotationplayer.setLocalScale(1, 1, 1);
        // The player-model container is hidden for "jingyan" and "shouweixiancheng"; modelParent
        // further down is shown only for those two names, so exactly one of the two models is
        // visible.
        container.gameObject.SetActive(!(gameCopyName.ToString() == "jingyan") && !(gameCopyName.ToString() == "shouweixiancheng"));
        

        // An EnterNum of 0 marks the copy as unlimited; then no plus button and no count label are
        // made, and dNum stays null, which is why every later dNum write checks isInfinite.
        if (int.Parse(data["EnterNum"].ToString()) == 0)
        {
            isInfinite = true;

        }
        dekaronStr = "[e61e1e]0[-]/" + data["EnterNum"];
        CustomInlayButton PlusBtn;
        if (!isInfinite)
        {
            PlusBtn = UICreate.createCustomInlayButton(gameObject, "btnsmall_add", "btnsmall_add", "click_Mask", "", 650, -275, null, "MyUISettings", false);
            // The plus button is hidden when ServerConfig.rvtype is 1 or when the entry's buy
            // value is "0", but its click handler is set in both cases.
            if (ServerConfig.rvtype == 1)
                PlusBtn.gameObject.SetActive(false);
            else
            {
                if (data["buy"].ToString() == "0")
                    PlusBtn.gameObject.SetActive(false);
            }
            PlusBtn.onClick = buyGcnum;

        }


        // An ExpendPropID of "0" means entry needs no item; any other id shows the item's icon and
        // owned count and seeds Tickets.
        if (data["ExpendPropID"].ToString() != "0")
        {
            UILabel crenci = UICreate.createLabelType(gameObject, "[3C646E]" + LanUtil.getValue(181117), 101, 25, -550, 100, 30, 24);
            PackInfoVO pvo = PackListUtil.getInstance().getDragInfoVO(data["ExpendPropID"].ToString(), true);

            toolImg = UICreate.create<PackImage>(gameObject, 0, 0, 0);
            toolImg.Value = MoreUtil.PackVo(data["ExpendPropID"].ToString());
            toolImg.transform.localPosition = new Vector3(165, -550);
            toolImg.ChangeItemFramSize(60, 60);
            toolImg.isCountLabelShow = false;
            toolImg.SetNeedCount((int)pvo.counts, 1);
            toolImg.cellType = PackConfig.cellClickType.DEFAULT;
            Tickets = (int)pvo.counts;
        }

        UILabel hint = UICreate.createLabelType(gameObject, data["rewardTips"].ToString(), 101, 0, 0, 1, 1, 20);
        hint.pivot = UIWidget.Pivot.Left;
        hint.transform.localPosition = new Vector3(488, -490);

        // The cooldown panel starts hidden; startCDLoop shows it and stopCDLoop hides it again,
        // and its close sprite asks to clear the cooldown.
        spCD = UICreate.createUISprite(gameObject, "btnsmall_kuang", 744, -550, null, null);
        spCD.depth = 2;
        spCD.SetDimensions(202, 37);
        UISprite closeCD = UICreate.createUISprite(spCD.gameObject, "btnsmall_close",
                82, 0, onClearCD, null);
        closeCD.SetDimensions(44, 41);
        closeCD.depth = spCD.depth + 1;
        lblCD = UICreate.createLabelType(spCD.gameObject,LanUtil.getValue(310418), 101, -18, -2, 1, 1, 20);
        lblCD.effectStyle = UILabel.Effect.None;
        lblCD.depth = 3;
        spCD.gameObject.SetActive(false);

        GameObject transRight = new GameObject();
        transRight.name = "transRight";
        transRight.transform.parent = gameObject.transform;
        transRight.transform.localPosition = new Vector3(654, -304);
        transRight.transform.localScale = Vector3.one;


        UILabel dekaron;
        if (!isInfinite)
        {
            dekaron = UICreate.createLabel(transRight.gameObject, "[3C646E]" + LanUtil.getValue(181116), -182, 30, 100, 30, 20);
            dekaron.effectStyle = UILabel.Effect.None;
            dNum = UICreate.createLabel(dekaron.gameObject, dekaronStr, 100, 0, 100, 30, 20);
            dNum.effectStyle = UILabel.Effect.None;
        }

        UISprite jiange = UICreate.createUISprite(transRight, "window_jiange", -200, 33);
        jiange.SetDimensions(40, 485);
        jiange.transform.localEulerAngles = new Vector3(0, 0, 180);
        UISprite middle = UICreate.createUISprite(transRight, "board2", 0, 0, null, MyUISettings.atlas4);
        middle.transform.localPosition = new Vector3(-10, 235);
        middle.depth = 1;
        middle.SetDimensions(216, 50);
        UILabel middletxt = UICreate.createLabel(middle.gameObject, "[3C646E]" + LanUtil.getValue(181106), 0, 0, 100, 30, 24);
        middletxt.pivot = UIWidget.Pivot.Center;
        middletxt.transform.localPosition = new Vector3(0, 0, 0);
        UILabel text = UICreate.createLabel(transRight, data["ActivityInfo"].ToString(), 0, 0, 100, 30, 20);
        text.pivot = UIWidget.Pivot.TopLeft;
        text.transform.localPosition = new Vector3(-182, 190);
        text.spacingY = 6;
        text.SetDimensions(364, 130);
        text.effectStyle = UILabel.Effect.None;
        text.overflowMethod = UILabel.Overflow.ResizeHeight;

        UISprite bottom = UICreate.createUISprite(transRight, "board2", 0, 0, null, MyUISettings.atlas4);
        bottom.transform.localPosition = new Vector3(-10, -30);
        bottom.depth = 1;
        bottom.SetDimensions(216, 50);
        UILabel bottomtxt = UICreate.createLabel(bottom.gameObject, "[3C646E]" + LanUtil.getValue(181107), 0, 0, 100, 30, 24);
        bottomtxt.pivot = UIWidget.Pivot.Center;
        bottomtxt.transform.localPosition = new Vector3(0, 0, 0);


        GameObject awards = new GameObject();
        awards.transform.parent = gameObject.transform;
        awards.transform.localPosition = Vector3.zero;
        awards.transform.localScale = Vector3.one;

        hint.effectStyle = middletxt.effectStyle = bottomtxt.effectStyle=UILabel.Effect.None;                                       
        // Only the "3025000" key gets god-soul icons; every other key shows ActivityReward entries
        // as item icons from x 500, 95 apart, so three rewards sit at 500, 595 and 690.
        if (configName == "3025000")
            createGodSoul(awards);
        else
        {
            int vecx = 500;
            for (int index = 0; index < items.Count; index++)
            {
                ToolImage toolImage = UICreate.create<ToolImage>(awards, 0, 0, 0);
                ToolVO toolVO = MoreUtil.PackVo(items[index].ToString());
                toolImage.Value = toolVO;
                toolImage.transform.localPosition = new Vector3(vecx, -419);
                toolImage.usePackSize = true;
                toolImage.isCountLabelShow = false;
                toolImage.w = 72;
                toolImage.h = 72;
                vecx += 95;

                toolImage.cellType = PackConfig.cellClickType.DEFAULT;
            }             
        }
       

        // Each btns string must name a public parameterless method of this class, such as
        // createSingleBtn, because GetMethod with no flags finds public members only; an unknown
        // name makes method null and Invoke throws.
        List<System.Object> lsbtns = data["btns"] as List<System.Object>;
        if (lsbtns != null && lsbtns.Count > 0)
        {
            for (int index = 0; index < lsbtns.Count; index++)
            {
                // The config order of the names sets the order of btnList and so the placement
                // below.
                System.Reflection.MethodInfo method = this.GetType().GetMethod(lsbtns[index].ToString());
                method.Invoke(this, null);
            }
        }


        int tx = 776;
        // Buttons are laid out right to left from x 776 in steps of 163, so three buttons land at
        // 776, 613 and 450.
        for (int index = 0; index < btnList.Count; index++)
        {
            btnList[index].gameObject.transform.localPosition = new Vector3(tx, -550, -10);
            tx -= 163;
        }

        // modelParent is made only once per window; a second initSingleUI call reuses it and keeps
        // its first visibility and position.
        if (modelParent == null)
        {
            modelParent = new GameObject();
            modelParent.transform.parent = gameObject.transform;
            modelParent.transform.localPosition = new Vector3(0, 20, 0);
            modelParent.transform.localScale = Vector3.one;
            modelParent.name = "modelParent";
            if (gameCopyName.ToString() == "shouweixiancheng")
            {
                modelParent.transform.localPosition = new Vector3(0, 50, 0);
                modelParent.transform.localEulerAngles = new Vector3(-15, 0, 0);
            }
            modelParent.gameObject.SetActive((gameCopyName.ToString() == "jingyan") || (gameCopyName.ToString() == "shouweixiancheng"));
        }

       

        // The monster model path comes from the robot table's "jid" value for the entry's
        // MonsterID.
        if (robot.ContainsKey(data["MonsterID"].ToString()))
        {
            monsterModel = UICreate.createRotationModel(modelParent.gameObject,
                        UrlManager.ModelPath(JsonUtil.getString(robot[data["MonsterID"].ToString()], "jid"), 
                        "monster"));
        }
        else
        {
            monsterModel = UICreate.createRotationModel(modelParent.gameObject,
                        UrlManager.ModelPath(JsonUtil.getString(robot[config["MonsterID"].ToString()], "jid"), 
                        "monster"));
        }
        monsterModel.SetLocation(230, -430, -150);
        monsterModel.setColliderCenter(-6, 60, 0);
        monsterModel.setColliderSize(230, 220, 0);

        // Asks for this copy's current state by entryID; counts, cooldown and reward flag are
        // filled in later through the update methods.
        AppFacade.getInstance().SendNotification("sGeneralCopyInfo", JsonUtil.getInt(data, "entryID"));
    }
    void createGodSoul(GameObject p)
    {
        // God-soul icons start at x 528 and sit 90 apart, each shown at level 1.
        for (int i = 0; i < items.Count; i++)
        {
            ToolImage toolImage = UICreate.create<ToolImage>(p, 0, 0, 0);
            // The item id is stored as the GameObject name so onGodSoul can parse it back from the
            // clicked object.
            toolImage.name = items[i].ToString();
            toolImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            toolImage.setLocation(528 + i*90, -419, 0);
            toolImage.isCountLabelShow = false;
            toolImage.setPackImageDepth(2);
            soulVO = GodSoulUtil.CreateGodSoul(int.Parse(items[i].ToString()));
            toolImage.Url = UrlManager.ModuleAtlasPath( "godSoul", soulVO.icon);
            toolImage.SetBRightText(string.Format("Lv.{0}", 1));
            toolImage.onClick = onGodSoul;
        }
    }
    /// <summary>
    /// Shared by createGodSoul and onGodSoul; it holds whichever soul was built or clicked last.
    /// </summary>
    GodSoulVO soulVO;
    void onGodSoul(GameObject go)
    {
        // Rebuilds the soul from the clicked icon's name and fixes its level to 1 before opening
        // the detail view.
        soulVO = GodSoulUtil.CreateGodSoul(int.Parse(go.name));
        soulVO.level = 1;
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GODSOULBONUS, GodSoulUtil.SoulVoWithToolVo(soulVO));
    }


    void onClearCD(GameObject obj)
    {
        // Asks the player to confirm first; only the confirm callback toClear sends the clear
        // request for this entryID.
        MyAlert.getInstance().showWindow(LanUtil.getValue(181118), toClear);
    }

    void toClear()
    {
        AppFacade.getInstance().SendNotification("sClearCopyCD", JsonUtil.getInt(data, "entryID"));
    }

    //------------------
    public void createSingleBtn()
    {
        Getinto = UICreate.createButton(gameObject, LanUtil.getValue(181119), 0, 0, 154, 56);
        Getinto.name = "SingleBtn";
        Getinto.styleName = "ButtonOrange";
        Getinto.onClick = onSingle;
        // Each create method appends to btnList in the order btns lists it, and onButton and
        // setButtonAti find these buttons by name and field.
        btnList.Add(Getinto);
    }
    //-------------
    public void createTeamBtn()
    {
        // Two buttons are added: TeamBtn goes to onTeam, and matchBtn goes to onButton, which
        // selects its branch by the name set here.
        Getinto1 = UICreate.createButton(gameObject, LanUtil.getValue(181120), 0, 0, 154, 56);
        Getinto1.name = "TeamBtn";
        Getinto1.styleName = "ButtonOrange";
        Getinto1.onClick = onTeam;
        btnList.Add(Getinto1);
        matching = UICreate.createButton(gameObject, LanUtil.getValue(181121), 0, 0, 154, 56);
        matching.name = "matchBtn";
        matching.styleName = "ButtonCancel";
        matching.onClick = onButton;
        btnList.Add(matching);
    }
    //-----------
    public void createIntoBtn()
    {
        Getinto = UICreate.createButton(gameObject, LanUtil.getValue(LanUtil.getValue(310419)), 0, 0, 154, 56);
        Getinto.name = "IntoBtn";
        Getinto.styleName = "ButtonOrange";
        Getinto.onClick = onSingle;
        btnList.Add(Getinto);
    }

    //-----------
    public void createSweepBtn()
    {
        // SweepBtn goes to onButton, which requires remaining entries and enough sweep items.
        Sweep = UICreate.createButton(gameObject, LanUtil.getValue(181122), 0, 0, 154, 56);
        Sweep.name = "SweepBtn";
        Sweep.styleName = "ButtonCheng";
        Sweep.onClick = onButton;
        btnList.Add(Sweep);
    }
    //----------
    public void createRewardsBtn()
    {
        // Claim button; the red point shown on it follows the state RedPointManager holds for id
        // 128, which rCopyInfo sets from the reward flag.
        rewardsBtn = UICreate.createButton(gameObject, LanUtil.getValue(115057), 0, 0, 154, 56);
        rewardsBtn.name = "RewardsBtn";
        rewardsBtn.onClick = onButton;
        rewardsBtn.styleName = "ButtonOrange";
        btnList.Add(rewardsBtn);
        RedPoint _RewardsPoint = UICreate.createRedPoint(rewardsBtn.gameObject, "RedLimitTreasureAward", 74, 24);
    }
    //------------
    void buyGcnum(GameObject go)
    {
        // Opens the VIP purchase window and passes this copy's config key so it can find the same
        // entry.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopyVipBuyTimesWindow", 0, 0, null, gameCopyName));
    }

    void onSingle(GameObject go)
    {     
        // The scene check runs first; in a blocked scene nothing else happens, not even the
        // no-entries prompt.
        if (!checkIsCanIn())
        {
            return;
        }
        // With zero entries left on a limited copy the buy or VIP prompt is shown instead of
        // entering.
        if (enterNum == 0 && !isInfinite)
        {
            showNoTimes();
        }
        else
        {
            if (data["ExpendPropID"].ToString() != "0")
            {
                // With a ticket item configured, entry needs at least one ticket; otherwise the
                // item check runs and may open the quick-buy shop.
                if (Tickets > 0)
                {
                    AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>() { JsonUtil.getInt(data, "entryID"), JsonUtil.getInt(data, "mapID") });
                }
                else
                {
                    if(CompoundCenter.CheckticketIsEnough(data["ExpendPropID"].ToString())){}
                    else MallConfig.QuickBuy(data["ExpendPropID"].ToString());
                }
            }
            else
            {
                AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>() { JsonUtil.getInt(data, "entryID"), JsonUtil.getInt(data, "mapID") });
            }
        }
          
    }
    /// <summary>
    /// Refreshes the ticket count when items are added; it does nothing when no ticket icon was
    /// built, that is when ExpendPropID is "0".
    /// </summary>
    internal void ChangeItems(UpdateVO updateVO)
    {
        if (toolImg == null)
        {
            return;
        }
        if (updateVO.type == UpdateConfig.ADD)
        {
            for (int i = 0; i < updateVO.uList.Count; i++)
            {
                PackUpdateVO vo = updateVO.uList[i];
                string id = data["ExpendPropID"].ToString();
                // Reads the owned count again from the pack list instead of adding the update's
                // amount, so Tickets and the icon match the pack.
                if (ToolUtil.equalsId(vo.id, id, true))
                {
                    int num = (int)(PackListUtil.getInstance().getDragInfoVO(id, true)).counts;
                    Tickets = num;
                    toolImg.SetNeedCount(num, 1);
                }
            }
        }
    }

    void onTeam(GameObject go)
    {
        if (!checkIsCanIn())
        {
            return;
        }
        // mTeamFBType is set to the case being prompted so toTeamCreate can see which case it came
        // from.
        mTeamFBType = TeamFBType.Node;
        List<TeamMemVo> teamList = TeamManager.GetInstance().MyTeamMes.mems;
        // With no team, the player is asked to create one; confirming runs toTeamCreate.
        if (teamList.Count == 0)
        {
            mTeamFBType = TeamFBType.CreateTeam;
            MyAlert.getInstance().showWindow(LanUtil.getValue(181000), toTeamCreate);
            return;
        }
        if (TeamManager.GetInstance().Myisleader())
        {
            // A leader with other members enters at once; a leader alone must confirm first, and
            // enterTeamCopy checks again whether a solo entry is allowed.
            if (teamList.Count > 1)
            {
                enterTeamCopy();
            }
            else 
                if (teamList.Count == 1)
            {
                mTeamFBType = TeamFBType.TeamNumOne;
                MyAlert.getInstance().showWindow(LanUtil.getValue(181001), enterTeamCopy);
                return;
            }
        }
        else
        {
            // A non-leader cannot start the copy; confirming sends a reminder to the leader and
            // shows a floating message.
            MyAlert.cancelEnable = true;
            MyAlert.getInstance().showWindow(LanUtil.getValue(104152), delegate
            {
                AppFacade.getInstance().SendNotification("SremindLeader", 0);
                FloatTextControl.addCenterMulti(LanUtil.getValue(104153));

            }, "", null, 0, false, 24, 400, 250, this.getParentDepth() + 1);
            return;
        }
    }

    void onButton(GameObject go)
    {
        // The branch is chosen by the name set in the create methods: matchBtn, RewardsBtn,
        // SweepBtn, or any other name, which enters directly.
        if (go.name == "matchBtn")
        {
            List<TeamMemVo> teamList = TeamManager.GetInstance().MyTeamMes.mems;
            // Without a team a member matching request is sent; a leader whose team is below
            // TeamManager.maxcount asks for team matching; others send nothing, but the team
            // window still opens.
            if (teamList.Count == 0)
            {
                // teamMapID takes precedence over mapID when the entry has it, in both matching
                // requests.
                AppFacade.getInstance().SendNotification("SmemberCreateMatching", data.ContainsKey("teamMapID") ? JsonUtil.getInt(data, "teamMapID") : JsonUtil.getInt(data, "mapID"));
            }
            else
            {
                if (TeamManager.GetInstance().Myisleader() && teamList.Count < TeamManager.maxcount)
                {
                    AppFacade.getInstance().SendNotification("SteamCreateMatching", data.ContainsKey("teamMapID") ? JsonUtil.getInt(data, "teamMapID") : JsonUtil.getInt(data, "mapID"));
                }
            }
            // The team list panel gets the entryID after a "#", and this window closes itself if
            // it is showing.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TeamWindow", 0, 0, null, "TeamListPanel#" + JsonUtil.getInt(data, "entryID")));
            if (isShow) destroy();
        }
        else
            if (go.name == "RewardsBtn")
            {
                if (rewardsFlag == 0)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(181125));
                    return;
                }
                else if (rewardsFlag == 1)
                {
                    // Clears red point 128 before the claim is sent.
                    RedPointManager.GetInstance().SetState(128, false);
                    AppFacade.getInstance().SendNotification("sCopyGetReward", JsonUtil.getInt(data, "entryID"));
                     
                }
                else
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(181126));
                    return;
                }                

            }
            else
            if (go.name == "SweepBtn")
            {
                if (enterNum == 0)
                {
                    showNoTimes();
                    return;
                }
                // Sweeping needs the counts of two items to add up to at least 3, for example 1
                // and 2; otherwise the sweep item's quick-buy opens.
                long submityou = PackListUtil.getInstance().getDragInfoVO("3200030000001", true).counts;
                long submityufdghffhfyou1 = PackListUtil.getInstance().getDragInfoVO(JsonUtil.getString(data, "sweepItemID"), true).counts;
                
                if ((submityou + submityufdghffhfyou1) >= 3)
                {
                    // The FuBenManager fields and makeSweepData are set before the sweep window
                    // opens, since that window is given only the mapID.
                    FuBenManager.getInstance().strTempSweepWindow = "GameCopy";
                    FuBenManager.getInstance().curSweepUseItemID = JsonUtil.getString(data, "sweepItemID");
                    FuBenManager.getInstance().makeSweepData("", JsonUtil.getString(data, "name"), gameCopyName, data["vipTimes"] as List<System.Object>, JsonUtil.getInt(data, "mapID"));
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopySweep", 0, 0, null, JsonUtil.getInt(data, "mapID")));
                }
                else
                {
                    MallConfig.QuickBuy(JsonUtil.getString(data, "sweepItemID"));
                }
                return;
            }
            else
            {
                if (checkIsCanIn())
                {
                    AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>() { JsonUtil.getInt(data, "entryID"), JsonUtil.getInt(data, "mapID") });
                }
               
            }
    }

    void showNoTimes()
    {

        // If the VIP allowance for buying entries is used up, the player either learns no higher
        // VIP level adds any, or is offered the next level that does.
        if (isCurVipTimesZero())
        {
            if (isNoVipTimesLeftAfterUpgrate())
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(181123));
            }
            else
            {
                MyAlert.cancelEnable = true;
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(181124), getNextVipUpgrate()), openVip);
            }
             
        }
        else
        {
            MyAlert.cancelEnable = true;
            // The purchase price is fixed at 50; this is the amount checked against bind gold.
            int buyPrice = 50;
            string str = string.Format(LanUtil.getValue("181104"), buyPrice,data["name"]);
            if (PlayerData.getInstance().data.moneyData.bind_gold < buyPrice)
            {
				// A bind-gold shortfall is covered from gold: with 20 bind gold the shortfall is
				// 30, and with 10 gold rr is -20, so the charge prompt opens for 20 and no
				// purchase dialog is shown.
				double value = buyPrice - PlayerData.getInstance().data.moneyData.bind_gold;
				str = string.Format(LanUtil.getValue(LanUtil.getValue(310420)),value);
				double rr = PlayerData.getInstance().data.moneyData.gold - value;
				if(rr < 0)
				{
					ChargePromptWindow.getInstance().ShowWindow((int)(Math.Abs(rr)), 
					                                            1);
					return;
				}
            }
            MyAlert.getInstance().showWindow(str, buyTimes);
        }
       
    }
    bool checkIsCanIn()
    {
        if (lsCantEnter != null)
        {
            for (int i = 0; i < lsCantEnter.Count; i++)
            {
                // Entry is refused when any cantEnter id equals the current scene id divided by
                // 1000.
                if (int.Parse(lsCantEnter[i].ToString()) == MapConfig.currSceneId / 1000)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(115098));
                    return false;
                }
            }
            
        }
        return true;
    }
    void buyTimes()
    {
        AppFacade.getInstance().SendNotification("sBuyExpFubenTime", JsonUtil.getInt(data, "entryID"));
    }
    enum TeamFBType
    {
        Node,
        TeamNumOne,
        NoTeamLeader,
        CreateTeam,
        GoFB
    }
    TeamFBType mTeamFBType = TeamFBType.Node;
    void enterTeamCopy()
    {
        int entryID = JsonUtil.getInt(data, "entryID");
        // A one-member team may enter only when the daily task manager reports a true remaining
        // state for this entryID; otherwise a message is shown.
        if (TeamManager.GetInstance().MyTeamMes.mems.Count == 1 && !TaskDailyManager.GetInstance().GetRemainingstatebyid(entryID.ToString()))
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(104158));
        }
        else
        {
            if (data.ContainsKey("teamMapID"))
            {
                AppFacade.getInstance().SendNotification("SrequestEnterCopy", JsonUtil.getInt(data, "teamMapID"));
            }
            else
            {
                AppFacade.getInstance().SendNotification("SrequestEnterCopy", JsonUtil.getInt(data, "mapID"));
            }
        }

    }

    void openVip()
    {
        // Players with VIP time remaining go to the privilege window; the rest go to the VIP
        // purchase window.
        if (VipInfoVO.getInstance().remainTime > 0)
        {
            AppFacade.getInstance().SendNotification("menuOpen", 
                              LuaUtil.getModuleParam("Lua_VipprivilegeWindow", 0, 0, null));
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", 
                              LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow", 0, 0, null));
        }
    
    }

    void toTeamCreate()
    {
        if (mTeamFBType == TeamFBType.NoTeamLeader)
        {
            return;
        }
        // The team window's selected copy is teamMapID when present, otherwise mapID; then the
        // create-team panel opens and this window closes.
        if (data.ContainsKey("teamMapID"))
        {
            TeamManager.GetInstance().Choicekind = data["teamMapID"].ToString();
        }
        else
        {
            TeamManager.GetInstance().Choicekind = data["mapID"].ToString();
        }

          
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TeamWindow", 0, 0, null, "CreatTeamPanel"));
        onClose(null);
    }
    void loadMonster(LoadParam param)
    {
        float scale = float.Parse(data["MonsterScale"].ToString());
        if (monsterModel != null)
        {
            
            Destroy(monsterModel);
        }
    }


    public override void destroy()
    {
        base.destroy();
        // The mediator registered in OnStart is removed here by name, so the name must match the
        // one GameCopyMediator registers under.
        AppFacade.getInstance().RemoveMediator("GameCopyMediator");
    }
    #region 更新数据
    internal void rCopyInfo(CopyInfo body)
    {
        maxTimes = body.totalTimes;
        // Remaining entries are total minus used, floored at zero: totalTimes 3 with times 5 gives
        // -2, shown as 0.
        enterNum = maxTimes - body.times;
        enterNum = enterNum < 0 ? 0 : enterNum;
        // Running out on a limited copy calls doEndTime on LimitActiviteHintUI.
        if (enterNum <= 0 && !isInfinite)
        {
            LimitActiviteHintUI.getInstance().doEndTime();
        }

        if (!isInfinite)
        {
            // Zero remaining entries are drawn in red, for example "0/3"; otherwise the count uses
            // the normal text color.
            dNum.text = (enterNum == 0) ? "[ff1400]" + enterNum + "[-]/" + maxTimes : "[3C646E]" + enterNum + "/" + maxTimes;
             
        }
        vipBuyTimes = body.vipBuyTimes;
        rewardsFlag = body.awardFlag;
        // Red point 128 is lit only while the reward flag is 1.
        RedPointManager.GetInstance().SetState(128,rewardsFlag == 1);
        if (body.cdTm > 0)
        {
            // The remaining cooldown is cdTm minus the current tick divided by 1000; with cdTm
            // 1000 and a quotient of 940 it starts at 60 and drops by one each second.
            cdTime = Mathf.RoundToInt((long)body.cdTm - TimeUtil.getNowTick() / 1000);
            startCDLoop();
        }
        else
        {
            cdTime = 0;
            // With no cooldown, setCD with cdTime 0 goes to stopCDLoop, which changes nothing
            // unless a loop was running.
            setCD();
        }
    }
    bool isLooping = false;
    void startCDLoop()
    {
        // The isLooping guard stops a second InvokeRepeating from being scheduled, which would
        // count down twice as fast.
        if (!isLooping)
        {
            spCD.gameObject.SetActive(true);
            isLooping = true;
            InvokeRepeating("setCD", 0f, 1f);
        }
    }

    void stopCDLoop()
    {
        if (isLooping)
        {
            isLooping = false;
            spCD.gameObject.SetActive(false);
            CancelInvoke("setCD");
            // Ending the cooldown shows the entry buttons again.
            setButtonAti(true);
            
        }
    }

    void setCD()
    {
        if (cdTime > 0)
        {
            // Each second the label is updated, the counter falls by one and the entry buttons
            // stay hidden until it reaches zero.
            lblCD.text = LanUtil.getValue(310421) + DateUtil.MsToStr(cdTime, false);
            cdTime--;
            setButtonAti(false);
        }
        else
        {
            stopCDLoop();
        }
    }

    /// <summary>
    /// The four entry buttons are hidden or shown together; rewardsBtn is not among them, so
    /// claiming stays possible during a cooldown.
    /// </summary>
    public void setButtonAti(bool isactive)
    {
        if (Getinto != null)
        {
            Getinto.gameObject.SetActive(isactive);
        }
        if (Getinto1 != null)
        {
            Getinto1.gameObject.SetActive(isactive);
        }
        if (matching != null)
        {
            matching.gameObject.SetActive(isactive);
        }
        if (Sweep != null)
        {
            Sweep.gameObject.SetActive(isactive);
        }
    }
    bool isInfinite = false;
    internal void rCopyTimes(object body)
    {
        // The body must be a boxed int or the cast throws; negative values are shown as 0 and the
        // total comes from the last rCopyInfo.
        enterNum = (int)body;
        enterNum = enterNum < 0 ? 0 : enterNum;
        if (!isInfinite)
        {
            dNum.text = (enterNum == 0) ? "[ff1400]" + enterNum + "[-]/" + maxTimes : "[3C646E]" + enterNum + "/" + maxTimes;
            
        }
    }

    /// <summary>
    /// Reads the per-VIP-level allowance from vipTimes on first use, by level index; levels past
    /// the list's end get 0, so with [0,1,2] level 2 gives 2 and level 5 gives 0.
    /// </summary>
    int GetVipTimes(int vipLV)
    {
        if (lsVipBuyTimes == null)
        {
            lsVipBuyTimes = data["vipTimes"] as List<System.Object>;
        }
        return vipLV < lsVipBuyTimes.Count ? int.Parse(lsVipBuyTimes[vipLV].ToString()) : 0;
    }

    bool isCurVipTimesZero()
    {
        // True when purchases at the current level have reached the allowance, for example
        // allowance 2 with 2 bought.
        return GetVipTimes(VipInfoVO.getInstance().vipLevel) - vipBuyTimes <= 0;
    }

    int getNextVipUpgrate()
    {
        // Scans levels above the current one up to 13 and returns the first whose allowance is
        // larger, or -1 when none is.
        for (int i = VipInfoVO.getInstance().vipLevel + 1; i < 14; i++)
        {
            if (GetVipTimes(i) > GetVipTimes(VipInfoVO.getInstance().vipLevel))
            {
                return i;
            }
        }
        return -1;
    }

    bool isNoVipTimesLeftAfterUpgrate()
    {
        return getNextVipUpgrate() == -1;
    }

    #endregion
}
