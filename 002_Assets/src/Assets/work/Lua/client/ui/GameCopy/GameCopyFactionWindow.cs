/*
 * Builds the faction copy window and keeps it in step with GameCopyManager. OnStart reads the
 * factionCopy and robot config tables, registers GameCopyFactionMediator and loads the gameCopy
 * atlas; the load callback lays out the monster model, health bar, texts, buttons and counters,
 * then sends sFactionCopyInfo. rUpdateInfo fills the counters, reward icons and open button text
 * from GameCopyManager, and while the copy cannot be opened it polls sFactionCopyMonster every two
 * seconds, with rUpdateMonster drawing each reply into the bar. onButton checks manager state
 * before it sends a challenge, open or feed notification.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class GameCopyFactionWindow : Window
{
    /// <summary>
    /// Delivered by the asynchronous load in OnStart and null until loadAtlas runs; the bar and
    /// feed icon sprites are drawn from it.
    /// </summary>
    private UIAtlas _atlas;
    /// <summary>
    /// The factionCopy section of the GameCopy config, read for MonsterID, MonsterScale,
    /// ActivityInfo, rewardTips, ActivityReward, entryID and mapID.
    /// </summary>
    private Dictionary<string, object> config;
    private GameObject objLeft;
    private GameObject objRight;
    private RotationModel modelMonster;
    private UILabel lblTimesLeft;
    private UILabel lblFeedUsed;
    private UISprite spBarBg;
    private UISprite spBar;
    private UILabel lblBar;
    private Button btnOpen;
    private UISprite spFeed;
    private Dictionary<string, object> robot;

    protected override void OnStart()
    {
        setSize(870, 520);
        // A missing GameCopy table or factionCopy key makes this line throw, because the indexer
        // or the null cast result fails.
        config = (ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>)["factionCopy"] as Dictionary<string, object>;
        robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
        // Widgets are built only in the load callback, so every widget field stays null until it
        // runs, and the mediator below is registered without waiting for it.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy", "").Replace("?", ""), loadAtlas, null, null, null, 2);
        AppFacade.getInstance().RegisterMediator(new GameCopyFactionMediator(this));
    }

    private void loadAtlas(LoadParam param)
    {
        _atlas = param.uiatlas;
        initUI();
    }

    private void initUI()
    {
        var buttonGroup = new GameObject();
        var groupBtn = buttonGroup.AddComponent<LuaButtonList>();
        buttonGroup.name = "ButtonList";
        buttonGroup.layer = content.layer;
        buttonGroup.transform.parent = content.transform;
        groupBtn.setType(37, "GameCopyFactionWindow", "ButtonSwitch");

        objLeft = new GameObject();
        objLeft.transform.parent = gameObject.transform;
        objLeft.transform.localPosition = Vector3.zero;
        objLeft.transform.localScale = Vector3.one;
        objLeft.name = "objLeft";

        // MonsterID selects a robot entry, and that entry's jid names the monster model to load.
        modelMonster = UICreate.createRotationModel(objLeft, UrlManager.ModelPath(JsonUtil.getString(robot[config["MonsterID"].ToString()], "jid"), "monster"));
        modelMonster.SetLocation(220f, -426f, -150f);
        modelMonster.setColliderCenter(-6, 60, 0);
        modelMonster.setColliderSize(230, 220, 0);
        // MonsterScale must parse as a float or float.Parse throws; it scales the model evenly on
        // all axes.
        modelMonster.transform.localScale = Vector3.one * float.Parse(config["MonsterScale"].ToString());
        spBarBg = UICreate.createUISprite(objLeft, "jinducao", 244f, -490f);
        spBarBg.SetDimensions(362, 26);
        spBarBg.depth = 2;
        // Stays hidden until rUpdateInfo finds that the copy cannot be opened, which is also when
        // monster health is polled.
        spBarBg.gameObject.SetActive(false);
        spBar = UICreate.createUISprite(spBarBg.gameObject, "jindutiao1", -135f, 10f, null, _atlas);
        // With a top-left pivot, the x scale set in rUpdateMonster shrinks the bar toward its left
        // edge.
        spBar.pivot = UIWidget.Pivot.TopLeft;
        spBar.depth = 3;
        spBar.SetDimensions(269, 18);
        spBar.transform.localPosition = new Vector3(-135f, 10f);
        lblBar = UICreate.createLabelType(spBarBg.gameObject, LanUtil.getValue(310423), 101, 0, 1, 1, 1, 16);
        lblBar.depth = 4;
        lblBar.effectStyle = UILabel.Effect.Outline;
        lblBar.effectColor = new Color(0.19607843f, 0.19607843f, 0.19607843f, 1f);

        var bg1 = UICreate.createSimpleBg(objLeft, UrlManager.GetImagesPath(@"bg/bgdb_3.png"), 232, -444, 247, 73);
        bg1.depth = 2;
        var bg2 = UICreate.createSimpleBg(objLeft, UrlManager.GetImagesPath(@"bg/bgdb_4.png"), 232, -295, 400, 300);
        bg2.depth = 3;

        // right
        objRight = new GameObject();
        objRight.name = "objRight";
        objRight.transform.parent = gameObject.transform;
        objRight.transform.localPosition = new Vector3(670f, -302f); ;
        objRight.transform.localScale = Vector3.one;
        var border = UICreate.createUISprite(objRight, "window_jiange", -215, 1);
        border.SetDimensions(38, 432);
        border.transform.localEulerAngles = new Vector3(0, 0, 180f);
        var bg3 = UICreate.createUISprite(objRight, "board2", -233, 0);
        bg3.SetDimensions(834, 438);
        var dt1 = UICreate.createUISprite(objRight, "board2", 0f, 0f, null, MyUISettings.atlas4);
        dt1.transform.localPosition = new Vector3(-10, 186);
        dt1.depth = 1;
        dt1.SetDimensions(216, 50);
        var lbldt1 = UICreate.createLabelType(dt1.gameObject, "[3C646E]" + LanUtil.getValue(181106), 101024, -30, -1, 1, 1, 20);
        lbldt1.pivot = UIWidget.Pivot.Center;
        lbldt1.transform.localPosition = new Vector3(0, 0, 0);

        var lblContent = UICreate.createLabelType(objRight, config["ActivityInfo"].ToString(), 101, 0, 0, 364, 130, 20);
        lblContent.pivot = UIWidget.Pivot.TopLeft;
        lblContent.transform.localPosition = new Vector3(-198f, 150f);
        lblContent.spacingY = 6;
        lblContent.overflowMethod = UILabel.Overflow.ResizeHeight;
        lblContent.effectStyle = UILabel.Effect.None;

        var dt2 = UICreate.createUISprite(objRight, "board2", 0f, 0f, null, MyUISettings.atlas4);
        dt2.depth = 1;
        dt2.SetDimensions(216, 50);
        dt2.transform.localPosition = new Vector3(-10, -57);
        var lbldt2 = UICreate.createLabelType(dt2.gameObject, "[3C646E]" + LanUtil.getValue(181107), 101024, -35, -1, 1, 1, 20);
        lbldt2.pivot = UIWidget.Pivot.Center;
        lbldt2.transform.localPosition = new Vector3(0, 0, 0);

        UILabel lblItemTip = UICreate.createLabelType(objRight, config["rewardTips"].ToString(), 101, -80, -200, 1, 1, 20);
        // The feed button needs no field, because onButton tells buttons apart by these object
        // names.
        createBtn(LanUtil.getValue(181108), "btnFeed", "ButtonOrange", 776, -553).setSize(155, 55);
        btnOpen = createBtn(LanUtil.getValue(181109), "btnStart", "ButtonOrange", 613, -553);
        btnOpen.setSize(155, 55);

        var redPoint = UICreate.createRedPoint(btnOpen.gameObject, "factionCopyStart", 68, 20);
        redPoint.depth = 4;

        lblTimesLeft = UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue(131053), 0, 0), 101, 0, 0, 1, 1, 20);
        lblFeedUsed = UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue(181110), 0, 0), 101022, 0, 0, 1, 1, 20);
        spFeed = UICreate.createUISprite(gameObject, "shouliang", -278f, -560f, null, _atlas);
        // A left pivot makes localPosition the left edge of each widget, which rUpdateInfo relies
        // on when it places spFeed after the feed label's text.
        lblTimesLeft.pivot = lblFeedUsed.pivot = spFeed.pivot = UIWidget.Pivot.Left;
        lblTimesLeft.transform.localPosition = new Vector3(471, -318);
        lblFeedUsed.transform.localPosition = new Vector3(26, -560);
        // Sent last, after every widget that rUpdateInfo writes to exists.
        AppFacade.getInstance().SendNotification("sFactionCopyInfo");
    }

    private Button createBtn(string txt, string btnName, string style, int x, int y)
    {
        var btn = UICreate.createButton(gameObject, LanUtil.getValue(txt), 0, 0, 154, 56, 28);
        btn.name = btnName;
        btn.styleName = style;
        btn.setLocation(x, y, -10);
        btn.onClick = onButton;
        btn.effectStyle(UILabel.Effect.Outline, new Color(0.19607843f, 0.19607843f, 0.19607843f, 1f));
        return btn;
    }

    private void onButton(GameObject obj)
    {
        switch(obj.name)
        {
            case "btnStart":
                // While the copy cannot be opened, the start button sends the challenge request
                // with the config's entryID and mapID and skips the leader, times and feed checks.
                if (!GameCopyManager.getInstance().isFactionCopyCanOpen())
                {
                    ExpPanel.isCallBackShow = false;
                    AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>() { JsonUtil.getInt(config, "entryID"), JsonUtil.getInt(config, "mapID") });
                    break;
                }
                // Only the faction leader may open. Times are checked before feed, so when both
                // are short only the times message shows.
                if (FactionManager.GetInstance().isLeader())
                {
                    if (!GameCopyManager.getInstance().isFactionCopyTimesEnough())
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(181111));
                    }
                    else if (!GameCopyManager.getInstance().isGameCopyFeedEnough())
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(181112));
                    }
                    else
                    {
                        // Set before sFactionCopyOpen is sent; PureMVC delivers notifications
                        // synchronously, so any handler already sees the flag.
                        GameCopyManager.getInstance().isFactionCopyOpen = true;
                        AppFacade.getInstance().SendNotification("sFactionCopyOpen");
                    }
                }
                else
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(181113));
                }
                break;
            case "btnFeed":
                // Counts the held stack of one fixed item, and the whole count is used, not a
                // single unit.
                long count = PackListUtil.getInstance().getDragInfoVO(new string[] { "4180010010001" }).counts; 
                if (count > 0)
                {
                    // The notification carries no body, so the amount to feed is passed through
                    // this manager field.
                    GameCopyManager.getInstance().feeCountUse = count;
                    AppFacade.getInstance().SendNotification("sFactionCopyFeed");
                }
                else
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(181114));
                }
                break;
            default: break;
        }
    }

    private void createItem(string id, Vector3 pos, GameObject parent)
    {
        // Each icon is named by its item id, so onTipClick can look the item up again from the
        // clicked object's name.
        var item = UICreate.create<ToolImage>(parent);
        var vo = MoreUtil.PackVo(id);
        item.Value = vo;
        item.transform.localPosition = pos;
        item.usePackSize = true;
        item.isBindImageShow = false;
        item.isCountLabelShow = false;
        item.w = 72;
        item.h = 72;
        item.name = id;
        item.onClick = onTipClick;
    }

    public void onTipClick(GameObject go)
    {
        var toolVo = MoreUtil.getVoById(go.name);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, toolVo);
    }

    public override void destroy()
    {
        base.destroy();
        // Removes, by name, the mediator that OnStart registered.
        AppFacade.getInstance().RemoveMediator("GameCopyFactionMediator");
    }

    /// <summary>
    /// Keys are level thresholds. The first entry is taken whatever its key, and each later entry
    /// whose key is at most lv replaces it. For example, keys 1, 50, 100 in that order give the 50
    /// list for lv 60 and the 1 list for lv 0. The result is the last qualifying entry in
    /// enumeration order, and an empty table returns null.
    /// </summary>
    private List<object> getRewardList(int lv)
    {
        var list = config["ActivityReward"] as Dictionary<string, object>;
        List<object> reward = null;
        int preLv = 0;
        var enumerator = list.GetEnumerator();
        while(enumerator.MoveNext())
        {
            // Every key must parse as an integer or int.Parse throws.
            preLv = int.Parse(enumerator.Current.Key.ToString());
            if (lv >= preLv || reward == null)
            {
                reward = enumerator.Current.Value as List<object>;
            }
        }
        return reward;
    }

    public void rUpdateInfo()
    {
        // times left, feed left
        if (GameCopyManager.getInstance().isFactionCopyTimesEnough())
        {
            // The remaining count is wrapped in an NGUI color tag closed by [-]; a different tag
            // is used when times run short.
            lblTimesLeft.text = string.Format(LanUtil.getValue(131053), "[3c646e]" + GameCopyManager.getInstance().getFactionCopyTimes() + "[-]", GameCopyManager.getInstance().getFactionCopyTotalTimes());
        }
        else
        {
            lblTimesLeft.text = string.Format(LanUtil.getValue(131053), "[e61e1e]" + GameCopyManager.getInstance().getFactionCopyTimes() + "[-]", GameCopyManager.getInstance().getFactionCopyTotalTimes());
        }

        if (GameCopyManager.getInstance().isGameCopyFeedEnough())
        {
            lblFeedUsed.text = string.Format(LanUtil.getValue(181110), GameCopyManager.getInstance().getFactionCopyFeed(), GameCopyManager.getInstance().getFactionCopyConsumeFeed());
        }
        else
        {
            lblFeedUsed.text = string.Format(LanUtil.getValue(181110), "[ff1400]" + GameCopyManager.getInstance().getFactionCopyFeed() + "[-]", GameCopyManager.getInstance().getFactionCopyConsumeFeed());
        }
        // Puts the feed icon 6 units past the end of the label text; with the label at x 26 and
        // 200 wide, the icon sits at x 232.
        spFeed.transform.localPosition = new Vector3(lblFeedUsed.transform.localPosition.x + lblFeedUsed.width + 6, -560);
        // create item array
        var rList = getRewardList(GameCopyManager.getInstance().getFactionCopyBossLv());
        if (rList != null)
        {
            for(int i = 0; i < rList.Count; i++)
            {
                // Icons are spaced 92 apart from x -140, so they fall at -140, -48, 44 and so on.
                createItem(rList[i].ToString(), new Vector3(-140 + 92 * i, -134), objRight);
            }
        }

        // set open button label
        btnOpen.setText(GameCopyManager.getInstance().isFactionCopyCanOpen() ? LanUtil.getValue(181109) : LanUtil.getValue(181115));

        // set monster blood
        spBarBg.gameObject.SetActive(!GameCopyManager.getInstance().isFactionCopyCanOpen());
        // One check drives the button text, the bar's visibility and the polling: while the copy
        // cannot be opened, sFactionCopyMonster is sent at once and then every two seconds;
        // otherwise the polling stops.
        if (!GameCopyManager.getInstance().isFactionCopyCanOpen())
        {
            // repeated by 2s, to get the monster blood
            InvokeRepeating("toMonsterBlood", 0.0f, 2.0f);
        }
        else
        {
            CancelInvoke("toMonsterBlood");
        }
    }

    /// <summary>
    /// Called by name through InvokeRepeating, so renaming it stops the polling without any error.
    /// </summary>
    private void toMonsterBlood()
    {
        AppFacade.getInstance().SendNotification("sFactionCopyMonster");
    }

    internal void rUpdateMonster(msg.FactionCopyMonster msg)
    {
        // hp over maxHp becomes the bar's x scale, and the label shows both values through
        // NumberUtil.FormatCount.
        var value = (float)(msg.hp / msg.maxHp);
        spBar.transform.localScale = new Vector3(value, 1, 1);
        lblBar.text = NumberUtil.FormatCount((long)msg.hp) + "/" + NumberUtil.FormatCount((long)msg.maxHp);
    }
}
