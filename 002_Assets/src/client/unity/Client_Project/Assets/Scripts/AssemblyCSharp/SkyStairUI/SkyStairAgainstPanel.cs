/*
 * Builds the ladder battle screen in code and drives matchmaking from it. initUI creates the
 * labels, role images and buttons, then calls base.initUI, whose askInfo override requests base
 * ladder data through a notification. updateInfo later fills the labels from SkyStairMgr. The
 * match button starts or cancels matching depending on its own caption. While matching, a
 * once-per-second countdown and a per-frame enemy image swap run until stopMatch or cancelMatching
 * stop them.
 */
using msg;
using UnityEngine;
using AssemblyCSharp;
/**
 * @创建时间:[2016/10/10]
 * @功能说明:天梯对战界面
 * 
 **/
public class SkyStairAgainstPanel : SkyStairBasePanel  
{
    private UILabel _lblStage;
    private GameObject _imgLeft;
    private GameObject _imgRight;
    private Image _imgLeftRole; // 玩家头像
    private Image _imgRightRole1; // 敌人头像1
    private Image _imgRightRole2; // 敌人头像2
    private UILabel _lblWarInfo;
    private UILabel _lblBaseInfo;
    private UILabel _lblLevel;
    private UILabel _lblTimeLeft;
    private Button btnMatch;
    private UILabel _lblMatching;

    internal override void initUI()
    {
        // 信息Table
        GameObject msgTable = UICreate.createGameObject(gameObject, 0, 0, 0);
        // The info labels below are children of this container, so their positions are relative to
        // it.
        msgTable.transform.localPosition = new Vector3(230, -476);

        _lblBaseInfo = UICreate.createLabelType(msgTable,
            ServerConfig.serverName + "·" + PlayerData.getInstance().data.nickname, 107, 0, 2, 32, 128, 20);
        _lblBaseInfo.spacingY = 3;
        _lblBaseInfo.depth = 6;
        _lblBaseInfo.pivot = UIWidget.Pivot.Center;
        _lblBaseInfo.fontSize = 22;
        _lblBaseInfo.transform.localPosition = new Vector3(-158,293);

        int level = PlayerData.getInstance().data.level;
        _lblLevel = UICreate.createLabelType(msgTable, level.ToString(), 107, 0, 2, 1, 1, 20);
        _lblLevel.depth = 4;
        _lblLevel.pivot = UIWidget.Pivot.Left;
        _lblLevel.transform.localPosition = new Vector3(-205, -16);
        // The badge sprite is attached to the level label only above this level and is drawn from
        // the shared SkyStairMgr.atlas.
        if (PlayerData.getInstance().data.level > 370)
        {
            UICreate.createUISprite(_lblLevel.gameObject, "kftt_level", 51, 0,
                                    atlas: SkyStairMgr.atlas).depth = 4;
        }

        UISprite _imgTitle = UICreate.createUISprite(gameObject, "biaoti", 0, 0);
        _imgTitle.transform.localPosition = new Vector3(500, -110);
        _imgTitle.depth = 3;
        _imgTitle.SetDimensions(268,40);
        UISprite _imgJiange = UICreate.createUISprite(gameObject, "window_jiange", 0, 0);
        _imgJiange.transform.localPosition = new Vector3(506, -323);
        _imgJiange.depth = 3;
        _imgJiange.SetDimensions(28, 384);
        _imgJiange.transform.localEulerAngles = new Vector3(0,180,0);

        // 左侧信息版
        UISprite _imgLeftSign = UICreate.createUISprite(gameObject, "tab_juanzhou", 72, -183);
        _imgLeftSign.SetDimensions(92, 160);
        _imgLeftSign.depth = 5;

        // The initial text is built from stage config entry 4; updateInfo rebuilds it from
        // myCurGradeID and myScore once base data is cached.
        _lblStage = UICreate.createLabelType(_imgTitle.gameObject, "[3c646e]" + JsonUtil.getString(SkyStairConfig.getCurStageDataByID(4), "stageName") + 
            string.Format(LanUtil.getValue(288009),JsonUtil.getString(SkyStairConfig.getCurStageDataByID(4), "value")), 101, -90, 0, 210, 22, 20);
        _lblStage.spacingY = 1;
        _lblStage.depth = 4;
        
        _lblWarInfo = UICreate.createLabelType(gameObject,
                                    string.Format(LanUtil.getValue(288011),141,"40%",0), 101, 0, 2, 1, 1, 20);
        _lblWarInfo.spacingY = 10;
        _lblWarInfo.depth = 4;
        _lblWarInfo.pivot = UIWidget.Pivot.Left;
        _lblWarInfo.transform.localPosition = new Vector3(25,-433);
        
        // Stays empty until setMatching writes the countdown, and is cleared again by
        // cancelMatching.
        _lblMatching = UICreate.createLabelType(gameObject, "", 107, 0, 2, 1, 1, 20);
        _lblMatching.depth = 4;
        _lblMatching.pivot = UIWidget.Pivot.Left;
        _lblMatching.transform.localPosition = new Vector3(665,-113);

        // 下部3个按钮
        // 赛季规则
        UISprite _img = UICreate.createUISprite(gameObject, "yiwen", 57, -550, showDesView);
        // 挑战记录
        _img = UICreate.createUISprite(gameObject, "iconb_jilu", 140, -550, showMission);
        // 赛季排行榜
        _img = UICreate.createUISprite(gameObject, "iconb_paihang", 220, -550, showRank);
        // 匹配按钮
        btnMatch = UICreate.createButton(gameObject, LanUtil.getValue(104133), 905, -551, 154, 56,28);
        btnMatch.name = "btnMatch";
        btnMatch.styleName = "ButtonOrange";
        // The same handler both starts and cancels matching, depending on the button caption.
        btnMatch.onClick = onButton;
        btnMatch.FontSize = 24;

        // 间隔时间说明
        UILabel _lbl = UICreate.createLabelType(gameObject, SkyStairConfig.getOpenTime(), 107022,0,0,1,1,20);
        _lbl.pivot = UIWidget.Pivot.Left;
        _lbl.spacingY = 4;
        _lbl.transform.localPosition = new Vector3(254,-554);

        // 对战图片
        _imgLeft = UICreate.createGameObject(gameObject, 298, -302);
        // Career code divided by 100 selects the player image, e.g. 201 gives 2 and loads
        // "pvp_npc2". That image is then mirrored and shifted.
        int occ = PlayerData.getInstance().data.occCareer / 100;
        _imgLeftRole = loadRole(_imgLeft.gameObject, "pvp_npc" + occ, -48);
        if (occ == 2)
        {
            _imgLeftRole.transform.localEulerAngles = new Vector3(0,180,0);
            _imgLeftRole.transform.localPosition = new Vector3(-54,-20);
        }

        _imgRight = UICreate.createGameObject(gameObject, 701, -302);
        // Two enemy images share one spot and only the first starts visible; onFrame alternates
        // them while matching.
        _imgRightRole1 = loadRole(_imgRight.gameObject, "pvp_npc1", 54);
        _imgRightRole1.gameObject.SetActive(true);
        _imgRightRole2 = loadRole(_imgRight.gameObject, "pvp_npc2", 54);
        _imgRightRole2.gameObject.SetActive(false);

        UISprite _imgVS = UICreate.createUISprite(gameObject, "kftt_vs", 0, 0);
        _imgVS.transform.localPosition = new Vector3(500, -300);
        _imgVS.depth = 3;
        _imgVS.MakePixelPerfect();
        _imgVS.SetDimensions(190,136);
        
        // 当前挑战次数
        _lbl = UICreate.createLabelType(gameObject, LanUtil.getValue(288010), 107024);
        _lbl.depth = 4;
        _lbl.pivot = UIWidget.Pivot.Left;
        _lbl.transform.localPosition = new Vector3(524,-553);
        // Filled with myChallengeTimesLeft once updateInfo runs.
        _lblTimeLeft = UICreate.createLabelType(_lbl.gameObject, string.Format(LanUtil.getValue(288012),5), 107024, 180);
        _lblTimeLeft.depth = 4;

        // 增减挑战次数
        CustomInlayButton _btnAdd = UICreate.createCustomInlayButton(gameObject, "btnAdd", "btn_add", "click_Mask", "",
            947, -116, null, "MyUISettings", false);
        _btnAdd.onClick = onAddTimes;
        _btnAdd.depth = 5;
        
        // Called last because base.initUI runs askInfo, and the resulting updateInfo writes into
        // the labels created above.
        base.initUI();
    }

    internal override void askInfo()
    {
        base.askInfo();
        // The base data request goes out as a notification rather than as a direct proxy call.
        AppFacade.getInstance().SendNotification("sGetSkyStairInfo");
    }

    /** 挑战次数点击 */
    private void onAddTimes(GameObject go)
    {
        // The cost dialog opens only while the purchase count is below the configured maximum. Its
        // first button calls toBuy, which sends the buy notification; otherwise a floating message
        // is shown.
        if (SkyStairMgr.getInstance().curVIPBuyTimes < SkyStairConfig.getMaxVipBuyTimes())
        {
            CostAlert _alert = CostAlert.GetInstance();
            _alert.depth = 1000;
            _alert.SetBtn1(toBuy,"",true);
            _alert.Show(CostAlertType.TASK_AWARD, LanUtil.getValue(288031),false,150,24);
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(288032));
        }
    }
    /** 购买 */
    private void toBuy(GameObject go){AppFacade.getInstance().SendNotification("sSkyStairBuyTimes");}

    /** 加载角色图片 */
    private Image loadRole(GameObject go, string url, int x)
    {
        // Loads fuben/<url>.png at the given x. onRoleLoadFinish adjusts the texture once it
        // arrives.
        Image img = UICreate.createImage(go, UrlManager.GetImagesPath("fuben/" + url + ".png"), x, -25, 50, 50);
        img.setDepth(0);
        img.setSize(602, 521);
        img.onLoadComplete = onRoleLoadFinish;
        return img;
    }
    private void onBgLoadFinish(GameObject go)
    {
        Image img = go.GetComponent<Image>();
        img.MainUITexture.uvRect = new Rect(0.01f, 0.01f, 0.98f, 0.98f);
    }
    private void onRoleLoadFinish(GameObject go)
    {
        Image img = go.GetComponent<Image>();
        // The uvRect samples from 1% to 99% of the texture on each axis, trimming the edges, and
        // the image is scaled to 0.72.
        img.MainUITexture.uvRect = new Rect(0.01f, 0.01f, 0.98f, 0.98f);
        img.transform.localScale = 0.72f * Vector3.one;
    }


    /** 按钮点击事件 */
    private void onButton(GameObject go)
    {
        // 正在匹配的情况
        if (btnMatch.getText() == LanUtil.getValue(288030))
        {
            // The caption matches the "matching" text only while a match is running, so this click
            // sends cancel (1) and resets the UI locally.
            AppFacade.getInstance().SendNotification("sSkyStartMatch", 1);
            stopMatch();
        }
        else
        {
            // Sends start (0), then switches the caption so the next click takes the cancel
            // branch.
            AppFacade.getInstance().SendNotification("sSkyStartMatch", 0);
            btnMatch.setText(LanUtil.getValue(288030));
            startMatching();
        }
    }

    public void stopMatch()
    {
        // Restores the caption so the next click starts again, and stops both the countdown and
        // the image swap.
        btnMatch.setText(LanUtil.getValue(104133));
        cancelMatching();
        cancelFrame();
    }

    /// <summary>
    /// isSecond and isFrame record whether the repeating invoke and the frame callback are
    /// currently registered.
    /// </summary>
    private int _matchTime = 30;
    private bool isSecond = false;
    private bool isFrame = false;
    private int counter = 0;
    /** 开始匹配 */
    private void startMatching()
    {
        // The countdown restarts at 30 on every start. The flags stop a second InvokeRepeating or
        // a double frame registration if matching restarts while a timer is still running.
        _matchTime = 30;
        if (!isSecond)
        {
            isSecond = true;
            // Zero delay, so the first label text appears at once and then updates every second.
            InvokeRepeating("setMatching", 0.0f, 1.0f);
        }
        if (!isFrame)
        {
            isFrame = true;
            FrameTimerManager.getInstance().add(0,0,onFrame,null,-1);
        }
    }

    private void onFrame()
    {
        // Keeping counter in 0–9 means the images flip on every tenth frame and the value never
        // grows.
        counter = counter % 10;
        if (counter == 0)
        {
            _imgRightRole1.gameObject.SetActive(!_imgRightRole1.gameObject.activeSelf);
            // Reads role1 after it has been toggled, so role2 always ends up in the opposite state
            // and exactly one image is visible.
            _imgRightRole2.gameObject.SetActive(!_imgRightRole1.gameObject.activeSelf);
        }
        counter++;
    }
    public void cancelFrame()
    {
        isFrame = false;
        FrameTimerManager.getInstance().remove(onFrame);
    }

    private void setMatching()
    {
        // Shows 30 down to 0, which is 31 ticks. At -1 it calls cancelMatching, which clears the
        // label and stops the invoke; the caption and the frame swap are left unchanged.
        if (_matchTime >= 0)
        {
            _lblMatching.text = string.Format(LanUtil.getValue(288043), _matchTime);
        }
        else
        {
            // 匹配时间过长
            cancelMatching();
        }
        _matchTime--;
    }

    /** 取消匹配 */
    public void cancelMatching()
    {
        // Clearing the flag lets a later startMatching register the countdown again.
        isSecond = false;
        _lblMatching.text = "";
        CancelInvoke("setMatching");
    }
    private void showDesView(GameObject go)
    {
        // Opens the rule view with the season rule text.
        AppFacade.getInstance().SendNotification("menuOpen",
            new ModuleParam("fieldDesView", 0, 0, null, new RuleData() { m_des = LanUtil.getValue(288008) }));
    }

    /** 打开挑战记录 */
    private void showMission(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SkyStairMissionPanel", 0, 0, null, null));
    }
    /** 打开赛季排行榜 */
    private void showRank(GameObject go)
    {
        // 天梯为8192类型
        AppFacade.getInstance().SendNotification("menuOpen",
            new ModuleParam("ranking", 0, 0, null, 8192));
    }
    internal override void updateInfo()
    {
        // All SkyStairMgr getters used below read base data directly, hence this guard.
        if (SkyStairMgr.getInstance().isBaseData())
        {
            _lblStage.text = "[3c646e]" +
                 JsonUtil.getString(SkyStairConfig.getCurStageDataByID(SkyStairMgr.getInstance().myCurGradeID), "stageName") + 
                 string.Format(LanUtil.getValue(288009), SkyStairMgr.getInstance().myScore);
            _lblTimeLeft.text = string.Format(LanUtil.getValue(288012), SkyStairMgr.getInstance().myChallengeTimesLeft);
            _lblWarInfo.text = string.Format(LanUtil.getValue(288011), SkyStairMgr.getInstance().myTotalJoinTime,
                                            SkyStairMgr.getInstance().myWinRate + "%", SkyStairMgr.getInstance().myStreakNum);
        }
    }
}
