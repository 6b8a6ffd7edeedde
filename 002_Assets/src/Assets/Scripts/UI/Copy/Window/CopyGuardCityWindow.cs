/*
 * Builds the guard-city activity window from the shouweixiancheng section of the GameCopy config,
 * which supplies the monster, description, reward items and entry ids. OnStart reads the configs,
 * registers a GameCopyFactionMediator with this window and starts loading the module atlas; the UI
 * is built only in loadAtlas, once the atlas the progress bar needs has arrived. The left half
 * holds the monster model, a progress bar and backgrounds; the right half holds the description,
 * reward icons and an enter button that sends sExchallengeFuben. destroy removes the mediator
 * registered in OnStart.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class CopyGuardCityWindow : Window
{
    /// <summary>
    /// Null until loadAtlas runs; initUI depends on it being set first.
    /// </summary>
    UIAtlas _atlas;
    private GameObject objLeft;
    private GameObject objRight;
    private RotationModel modelMonster;
    private UILabel lblTimesLeft;
    private UILabel lblFeedUsed;
    private UISprite spBarBg;
    private UISprite spBar;
    private UILabel lblBar;
    private Button Getinto;
    private Dictionary<string, object> config;
    private Dictionary<string, object> robot;
    protected override void OnStart()
    {
        this.setSize(870, 520);
        config = ConfigManager.getInstance().getMiniJson("GameCopy")
                    as Dictionary<string, object>;
        // From here on config is only the shouweixiancheng section; a missing key throws
        // KeyNotFoundException.
        config = config["shouweixiancheng"] as Dictionary<string, object>;

        // Robot definitions keyed by id string; the monster model is looked up here by config's
        // MonsterID.
        robot = ConfigManager.getInstance().getMiniJson("robot")
                    as Dictionary<string, object>;


        // Question marks are stripped from the atlas path before loading.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy", "").Replace("?", ""), loadAtlas);
        // Registered under the mediator's fixed NAME, which destroy uses to remove it.
        AppFacade.getInstance().RegisterMediator(new GameCopyFactionMediator(this));
    }

    private void loadAtlas(LoadParam param)
    {
        _atlas = param.uiatlas;

        initUI();
    }

    private void initUI()
    {
        titleRes = LanUtil.getValue(310422);
        GameObject objButToggle = new GameObject();
        LuaButtonList buttonList = objButToggle.AddComponent<LuaButtonList>();
        objButToggle.transform.name = "ButtonList";
        objButToggle.layer = content.layer;
        objButToggle.transform.parent = content.transform;
        buttonList.setType((int)LuaButtonList.ListType.GAMECOPYFACTION, "CopyGuardCityWindow", "ButtonSwitch");

        objLeft = new GameObject();
        objLeft.transform.parent = this.gameObject.transform;
        objLeft.transform.localPosition = Vector3.zero;
        objLeft.transform.localScale = Vector3.one;
        objLeft.transform.name = "objLeft";

        // MonsterID is turned into a string key into robot, and that entry's jid names the model
        // under the monster path.
        modelMonster = UICreate.createRotationModel(objLeft, UrlManager.ModelPath(JsonUtil.getString(robot[config["MonsterID"].ToString()], "jid"), "monster"), 0, 0, 0);
        modelMonster.SetLocation(230f, -430f, -150f);
        modelMonster.setColliderCenter(-6, 60, 0);
        modelMonster.setColliderSize(230, 220, 0);
        modelMonster.transform.localScale = Vector3.one;
        modelMonster.transform.localEulerAngles = new Vector3(-15f, 0f, 0f);

        spBarBg = UICreate.createUISprite(objLeft, "jinducao", 244, -490);
        spBarBg.SetDimensions(362, 26);
        spBarBg.depth = 2;
        // The progress bar is created hidden, and nothing in this class makes it visible.
        spBarBg.gameObject.SetActive(false);
        spBar = UICreate.createUISprite(spBarBg.gameObject, "jindutiao1", -135f, 10f, null, _atlas);
        spBar.pivot = UIWidget.Pivot.TopLeft;
        spBar.depth = 3;
        spBar.SetDimensions(269, 18);
        // The position is set again after the pivot change so the bar's top-left corner sits at
        // (-135, 10), with its width growing to the right.
        spBar.transform.localPosition = new Vector3(-135f, 10f);
        lblBar = UICreate.createLabelType(spBarBg.gameObject, LanUtil.getValue(310423), UICreate.TYPE_LABEL_NORMAL, 0, 1, 1, 1, 16);
        lblBar.depth = 4;
        lblBar.effectStyle = UILabel.Effect.Outline;
        // Outline colour is a dark grey of 50/255 on each channel.
        lblBar.effectColor = new Color(50f / 255f, 50f / 255f, 50f / 255f, 1f);

        SimpleBg bg4CopyTimes = UICreate.createSimpleBg(objLeft, UrlManager.GetImagesPath("bg/bgdb_3.png"), 232, -444, 247, 73, 0);
        bg4CopyTimes.depth = 2;
        SimpleBg bg4Monster = UICreate.createSimpleBg(objLeft, UrlManager.GetImagesPath("bg/bgdb_4.png"), 232, -295, 400, 300, 0);
        bg4Monster.depth = 3;


        objRight = new GameObject();
        objRight.transform.name = "objRight";
        objRight.transform.parent = this.gameObject.transform;
        // All right-hand widgets are placed relative to this offset.
        objRight.transform.localPosition = new Vector3(670f, -302f);
        objRight.transform.localScale = Vector3.one;


        UISprite spGap = UICreate.createUISprite(objRight, "window_jiange", -215, 1);
        spGap.SetDimensions(38, 432);
        spGap.transform.localEulerAngles = new Vector3(0f, 0f, 180);

        UISprite sp_bg1 = UICreate.createUISprite(objRight, "board2", -233, 0);
        sp_bg1.SetDimensions(834, 438);

        UISprite sp_ping = UICreate.createUISprite(objRight, "board2", 0, 0, null, MyUISettings.atlas4);
        sp_ping.transform.localPosition = new Vector3(-10, 120 + 66);
        sp_ping.depth = 1;
        sp_ping.SetDimensions(204 + 12, 50);
        UILabel lbl01 = UICreate.createLabelType(sp_ping.gameObject, "[3C646E]" + LanUtil.getValue(181106), 101024, -30, -1, 1, 1, 20);
        lbl01.pivot = UIWidget.Pivot.Center;
        lbl01.transform.localPosition = new Vector3(0, 0, 0);
        UILabel lbl01c = UICreate.createLabelType(objRight, config["ActivityInfo"].ToString(), UICreate.TYPE_LABEL_NORMAL, 0, 0, 364, 130, 20);     
        lbl01c.pivot = UIWidget.Pivot.TopLeft;
        lbl01c.transform.localPosition = new Vector3(-198, 216f - 66);
        lbl01c.spacingY = 6;
        lbl01c.overflowMethod = UILabel.Overflow.ResizeHeight;
        lbl01c.effectStyle = UILabel.Effect.None;


        UISprite sp_pingtwo = UICreate.createUISprite(objRight, "board2", 0, 0, null, MyUISettings.atlas4);
        sp_pingtwo.depth = 1;
        sp_pingtwo.SetDimensions(204 + 12, 50);
        sp_pingtwo.transform.localPosition = new Vector3(-10, -57);
        UILabel lbl02 = UICreate.createLabelType(sp_pingtwo.gameObject, "[3C646E]" + LanUtil.getValue(181107), 101024, -35, -1, 1, 1, 20);
        lbl02.pivot = UIWidget.Pivot.Center;
        lbl02.transform.localPosition = new Vector3(0, 0, 0);

        UILabel lbl02C = UICreate.createLabelType(objRight, config["rewardTips"].ToString(), UICreate.TYPE_LABEL_NORMAL, -80, -200, 1, 1, 20);

        createIntoBtn();
        // Reward ids are spaced 92 apart from -140: items 0, 1, 2 sit at x -140, -48 and 44; a
        // missing or non-list value shows no rewards.
        List<object> list = config["ActivityReward"] as List<object>;
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                createItem(list[i].ToString(), new Vector3(-140 + 92 * i, -134f), objRight);
            }
        }

    }

    public void createIntoBtn()
    {
        // The button hangs on the window root rather than objRight, so its coordinates are
        // window-relative.
        Getinto = UICreate.createButton(this.gameObject, LanUtil.getValue(LanUtil.getValue(310419)), 776, -553, 154, 56, 28);
        Getinto.name = "IntoBtn";
        Getinto.styleName = "ButtonOrange";
        Getinto.onClick = onSingle;
    }

    /// <summary>
    /// The item's GameObject is named with its id so onTipClick can rebuild the item from go.name.
    /// </summary>
    private void createItem(string id, Vector3 pos, GameObject parent)
    {
        ToolImage itemOne = UICreate.create<ToolImage>(parent, 0, 0, 0);
        ToolVO showvo = MoreUtil.PackVo(id);
        itemOne.Value = showvo;
        itemOne.transform.localPosition = pos;
        itemOne.usePackSize = true;
        itemOne.isBindImageShow = false;
        itemOne.isCountLabelShow = false;
        itemOne.w = 72;
        itemOne.h = 72;
        itemOne.gameObject.name = id;
        itemOne.onClick = onTipClick;
    }

    private void onSingle(GameObject go)
    {
        // The list order is entryID then mapID; int.Parse throws FormatException if either config
        // value is not an integer.
        AppFacade.getInstance().SendNotification("sExchallengeFuben",
            new List<int> { int.Parse(config["entryID"].ToString()), int.Parse(config["mapID"].ToString()) });
    }

    public void onTipClick(GameObject go)
    {
        ToolVO vo = MoreUtil.getVoById(go.name);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo);
    }

    /// <summary>
    /// Removing the mediator here pairs with the registration in OnStart, so closing the window
    /// stops notifications from reaching it.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        AppFacade.getInstance().RemoveMediator(GameCopyFactionMediator.NAME);
    }
}
