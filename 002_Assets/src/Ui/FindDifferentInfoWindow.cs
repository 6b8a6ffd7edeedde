/*
 * Shows the find-the-difference activity hub: description text, reward icons, a start button, and
 * two tier buttons with red-dot and claimed markers. OnStart reads both configs, builds the two
 * tier award lists and starts loading the module atlas. Only the load callback builds the UI, and
 * that build ends by requesting fresh activity info. Badge state comes from FindDifferentManager
 * and is refreshed by the mediator when proxy notifications arrive. The tier buttons hand their
 * list and the static addditionType to AdditionalWindow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class FindDifferentInfoWindow : Window
{
    /// <summary>
    /// Shared with AdditionalWindow: 1 selects the first reward tier and 2 the second. onButton
    /// sets it just before opening AdditionalWindow, which reads it in OnStart and GetClick.
    /// </summary>
    public static int addditionType = 1;

    private UIAtlas _atlas = null;
    /// <summary>
    /// Holds the findDifferent entry of the GameCopy config, which supplies the activity text and
    /// the reward lists.
    /// </summary>
    private Dictionary<string, object> config;
    /// <summary>
    /// A separate findDifferent config from FindDifferentConfig; only its alltopic value is read
    /// here.
    /// </summary>
    private Dictionary<string, object> diffconfig;

    private GameObject objRight;
    private Button btnOpen;
    private Button fiveBtn;
    private Button tenBtn;
    private UISprite fivesprRed;//五不同红点
    private UISprite tensprRed;//十不同红点
    private UISprite btnRed;//主界面红点
    private UIAtlasImage rewardbg1;//五不同奖励展示
    private UIAtlasImage rewardbg2;

    private UIAtlasImage yilingqu1;
    private UIAtlasImage yilingqu2;

    /// <summary>
    /// Built once in OnStart from the fiveReward and tenReward config lists and passed to
    /// AdditionalWindow as is.
    /// </summary>
    private List<ToolVO> fiveAwards = new List<ToolVO>();
    private List<ToolVO> tenAwards = new List<ToolVO>();

    private FindDifferentInfoMediator mediator;


    /// <summary>
    /// 初始化方法
    /// </summary>
    protected override void OnStart()
    {
        setSize(870, 520);
        mediator = new FindDifferentInfoMediator(this);
        // Removed again in destroy, so the window's badges get updated only while the window is
        // alive.
        AppFacade.getInstance().RegisterMediator(mediator);
        config = ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>;
        // Replaces the whole GameCopy dictionary with its findDifferent entry; a missing key
        // throws KeyNotFoundException.
        config = config["findDifferent"] as Dictionary<string, object>;//读取配置
        diffconfig = FindDifferentConfig.getConfig();
        // Each entry has itemId and count. The count is written into counts on the ToolVO that
        // getVoById returns.
        List<object> awards = JsonUtil.getMiniObject(config, "fiveReward") as List<object>;
        for (int i = 0; i < awards.Count; i++)
        {
            ToolVO ic = MoreUtil.getVoById(JsonUtil.getInt64(awards[i], "itemId"));
            ic.counts = JsonUtil.getInt(awards[i], "count");
            fiveAwards.Add(ic);

        }
        List<object> awards1 = JsonUtil.getMiniObject(config, "tenReward") as List<object>;
        for (int i = 0; i < awards1.Count; i++)
        {
            ToolVO ic = MoreUtil.getVoById(JsonUtil.getInt64(awards1[i], "itemId"));
            ic.counts = JsonUtil.getInt(awards1[i], "count");
            tenAwards.Add(ic);

        }
        // Building the UI waits for the gameCopy module atlas; loadAtlas stores the atlas and then
        // calls initUI.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy", "").Replace("?", ""), loadAtlas, null, null, null, 2);

    }
    private void loadAtlas(LoadParam param)
    {
        this._atlas = param.uiatlas;

        initUI();
    }

    private void initUI()
    {
        setBglistbgActive(false);
        gameObject.name = "FindDifferentInfoWindow";
        Image imgbg = UICreate.create<Image>(gameObject, 244, -275, 0);
        imgbg.setDepth(-3);
        imgbg.Url = UrlManager.GetImagesPath("ObtainTreasure/xszc_bg.png");
        imgbg.setEnable(false, false);

        // Right-hand panel for the activity text, reward icons and tip; its children are placed
        // relative to (670, -302).
        objRight = new GameObject();
        objRight.name = "objRight";
        objRight.transform.parent = gameObject.transform;
        objRight.transform.localPosition = new Vector3(670, -302);
        objRight.transform.localScale = Vector3.one;
        UISprite boardRight = UICreate.createUISprite(objRight, "board2", -11, 26, null, null);
        boardRight.SetDimensions(390, 486);
        UISprite titleBG1 = UICreate.createUISprite(objRight, "board2", 0, 229, null, MyUISettings.atlas4);
        titleBG1.SetDimensions(208, 50);
        UICreate.createLabelType(titleBG1.gameObject, LanUtil.getValue(181106), 107024, 0, 0, 1, 1);//活动介绍
        UILabel txtstr = UICreate.createLabelType(objRight, config["ActivityInfo"].ToString(), 101, 0, 0, 364, 130);
        txtstr.pivot = UIWidget.Pivot.TopLeft;
        txtstr.transform.localPosition = new Vector3(-182, 169, 0);
        txtstr.spacingY = 6;
        // ResizeHeight lets long ActivityInfo text grow downward from the top-left pivot rather
        // than being cut at height 130.
        txtstr.overflowMethod = UILabel.Overflow.ResizeHeight;
        txtstr.effectStyle = UILabel.Effect.None;
        UISprite titleBG2 = UICreate.createUISprite(objRight, "board2", 0, -39, null, MyUISettings.atlas4);
        titleBG2.depth = 1;
        titleBG2.SetDimensions(208, 50);
        UICreate.createLabelType(titleBG2.gameObject, LanUtil.getValue(181107), 107024, 0, 0, 1, 1);//活动奖励

        UILabel rewardtips = UICreate.createLabelType(objRight, config["rewardTips"].ToString(), 101, -42, -186);
        rewardtips.effectStyle = UILabel.Effect.None;

        List<object> rewardlist = getRewardList();
        if (rewardlist != null)
        {
            for (int i = 0; i < rewardlist.Count; i++)
            {
                // Reward icons step 92 units to the right from -53, so indices 0, 1 and 2 land at
                // -53, 39 and 131.
                createItem(rewardlist[i].ToString(), new Vector3(-53 + 92 * i, -118), objRight);
            }
        }
        btnOpen = createBtn(LanUtil.getValue(277013), "btnStart", "ButtonOrange", 770, -552);
        fiveBtn = createBtn(LanUtil.getValue(277014), "fiveBtn", "ButtonCancel", 94, -552);
        tenBtn = createBtn(LanUtil.getValue(277015), "tenBtn", "ButtonCancel", 256, -552);
        // Badges and claimed stamps start hidden; onsetRedPoint and cleanRedPoint are the only
        // methods here that show them.
        fivesprRed = UICreate.createUISprite(fiveBtn.gameObject, "hongdian", 73, 22);
        fivesprRed.gameObject.SetActive(false);
        fivesprRed.depth = 1;
        tensprRed = UICreate.createUISprite(tenBtn.gameObject, "hongdian", 73, 22);
        tensprRed.gameObject.SetActive(false);
        tensprRed.depth = 1;
        btnRed = UICreate.createUISprite(btnOpen.gameObject, "hongdian", 73, 22);
        btnRed.gameObject.SetActive(false);
        btnRed.depth = 1;

        yilingqu1 = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("ObtainTreasure", "tab_yihuode"), 96, -458, 50, 50);
        yilingqu1.setDepth(3);
        yilingqu1.setSize(91, 73);
        yilingqu1.gameObject.SetActive(false);
        yilingqu2 = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("ObtainTreasure", "tab_yihuode"), 256, -458, 50, 50);
        yilingqu2.setDepth(3);
        yilingqu2.setSize(91, 73);
        yilingqu2.gameObject.SetActive(false);

        // The info request goes out only after the badges exist. onsetRedPoint then runs at once,
        // so info FindDifferentManager already holds is shown before the reply arrives; it returns
        // early while that info is null.
        AppFacade.getInstance().SendNotification("getdifferentInfo");//获取活动信息
        onsetRedPoint();
    }
    private Button createBtn(String txt, string btnName, string style, int x, int y)
    {
        // All three buttons share onButton, which tells them apart by the btnName given to the
        // GameObject here.
        Button btn = UICreate.createButton(gameObject, LanUtil.getValue(txt), 0, 0, 154, 56, 28);
        btn.name = btnName;
        btn.styleName = style;
        btn.setLocation(x, y, -10);
        btn.onClick = onButton;
        btn.effectStyle(UILabel.Effect.Outline, new Color(50.0f / 255, 50.0f / 255, 50f / 255, 1));
        return btn;
    }



    private void onButton(GameObject obj)
    {
        switch (obj.name)
        {
            case "btnStart":
                // Code 1 lets the player in while timeWait is nonzero, or while both curId and
                // step are below alltopic. With alltopic 10, step 4 opens the game, but timeWait 0
                // with step 10 shows a message and calls doEndTime. Code 0 shows the level
                // message, and other codes do nothing.
                if (FindDifferentManager.GetInstance().findDiffInfo.code == 1)
                {
                    if (FindDifferentManager.GetInstance().timeWait != 0 || (FindDifferentManager.GetInstance().curId < JsonUtil.getInt(diffconfig, "alltopic") && FindDifferentManager.GetInstance().findDiffInfo.step < JsonUtil.getInt(diffconfig, "alltopic")))
                    {
                        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FindDifferentWindow", 0, 0, null, null));
                        // The hub closes itself after requesting FindDifferentWindow, and that
                        // close also removes its mediator.
                        destroy();
                    }
                    else
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(104134));//活动暂时还没有开启
                        LimitActiviteHintUI.getInstance().doEndTime();//再次开启倒计时和红点显示状态
                    }
                }
                else if (FindDifferentManager.GetInstance().findDiffInfo.code == 0)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(266019));//活动还未开始，等级不够
                }


                break;
            case "fiveBtn":
                addditionType = 1;
                // The tier list travels as the ModuleParam data; AdditionalWindow casts its open
                // data to List<ToolVO>.
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("AdditionalWindow", 0, 0, null, fiveAwards));
                break;
            case "tenBtn":
                addditionType = 2;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("AdditionalWindow", 0, 0, null, tenAwards));
                break;
            default:
                break;
        }

    }
    private void createItem(string id, Vector3 pos, GameObject parent)
    {
        //创建装备头像
        ToolImage img = UICreate.create<ToolImage>(parent, 0, 0, 0);
        // Turns the config id string into a display ToolVO. Count and bind markers are hidden, and
        // the icon is forced to 72x72.
        ToolVO value = MoreUtil.PackVo(id);
        img.Value = value;
        img.transform.localPosition = pos;
        img.usePackSize = true;
        img.isBindImageShow = false;
        img.isCountLabelShow = false;
        img.w = 72;
        img.h = 72;
        img.cellType = PackConfig.cellClickType.DEFAULT;
    }
    public override void destroy()
    {
        base.destroy();
        // Once the mediator is removed, its notifications no longer call back into this window.
        AppFacade.getInstance().RemoveMediator(FindDifferentInfoMediator.NAME);
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        abv.gameObject.SetActive(true);
    }

    private List<object> getRewardList()
    {
        // Indexing throws if ActivityReward is missing. The as-cast returns null only when the
        // value is not a List<object>, and initUI checks for that.
        List<object> lsit = config["ActivityReward"] as List<object>;
        return lsit;
    }

    /// <summary>
    /// Refreshes the badges from findDiffInfo. For each tier, state 1 shows the red dot, 2 shows
    /// the claimed stamp, and any other value hides both.
    /// </summary>
    public void onsetRedPoint()
    {
        if (FindDifferentManager.GetInstance().findDiffInfo == null) return;
        // Copies step into FindData.finishCount so both hold the same progress value.
        FindDifferentManager.GetInstance().FindData.finishCount = FindDifferentManager.GetInstance().findDiffInfo.step;
        if (FindDifferentManager.GetInstance().findDiffInfo.award1 == 1)
        {
            fivesprRed.gameObject.SetActive(true);
            yilingqu1.gameObject.SetActive(false);
        }
        else if (FindDifferentManager.GetInstance().findDiffInfo.award1 == 2)
        {
            yilingqu1.gameObject.SetActive(true);
            fivesprRed.gameObject.SetActive(false);
        }
        else
        {
            yilingqu1.gameObject.SetActive(false);
            fivesprRed.gameObject.SetActive(false);
        }

        if (FindDifferentManager.GetInstance().findDiffInfo.award2 == 1)
        {

            tensprRed.gameObject.SetActive(true);
            yilingqu2.gameObject.SetActive(false);
        }
        else if (FindDifferentManager.GetInstance().findDiffInfo.award2 == 2)
        {
            yilingqu2.gameObject.SetActive(true);
            tensprRed.gameObject.SetActive(false);
        }
        else
        {
            yilingqu2.gameObject.SetActive(false);
            tensprRed.gameObject.SetActive(false);
        }

        // The start badge shows under exactly the condition that lets btnStart open the game in
        // onButton (its De Morgan negation is used here). It stays hidden whenever code is not 1.
        if (FindDifferentManager.GetInstance().findDiffInfo.code == 1)
        {
            if (FindDifferentManager.GetInstance().timeWait == 0 && (FindDifferentManager.GetInstance().curId >= JsonUtil.getInt(diffconfig, "alltopic") || FindDifferentManager.GetInstance().findDiffInfo.step >= JsonUtil.getInt(diffconfig, "alltopic")))
            {
                btnRed.gameObject.SetActive(false);
            }
            else btnRed.gameObject.SetActive(true);
        }
        else btnRed.gameObject.SetActive(false);
    }

    /// <summary>
    /// Uses the same tier mapping as onsetRedPoint but reads findDiffAward from the claim reply. It
    /// leaves the start badge and FindData untouched.
    /// </summary>
    public void cleanRedPoint()
    {
        if (FindDifferentManager.GetInstance().findDiffAward.award1 == 1)
        {
            fivesprRed.gameObject.SetActive(true);
            yilingqu1.gameObject.SetActive(false);
        }
        else if (FindDifferentManager.GetInstance().findDiffAward.award1 == 2)
        {
            yilingqu1.gameObject.SetActive(true);
            fivesprRed.gameObject.SetActive(false);
        }
        else
        {
            yilingqu1.gameObject.SetActive(false);
            fivesprRed.gameObject.SetActive(false);
        }

        if (FindDifferentManager.GetInstance().findDiffAward.award2 == 1)
        {
            tensprRed.gameObject.SetActive(true);
            yilingqu2.gameObject.SetActive(false);
        }
        else if (FindDifferentManager.GetInstance().findDiffAward.award2 == 2)
        {
            yilingqu2.gameObject.SetActive(true);
            tensprRed.gameObject.SetActive(false);
        }
        else
        {
            yilingqu2.gameObject.SetActive(false);
            tensprRed.gameObject.SetActive(false);
        }
    }
}
