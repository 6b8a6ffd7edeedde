/*
 * Runs a spot-the-difference minigame inside a window. OnStart loads the config and the atlas;
 * InitUI builds a start panel, a question panel and an end panel; showOpenTen then picks one from
 * the shared FindDifferentManager state held in FM. The start panel's countdown calls reLive,
 * which opens the question panel and runs showData to pick a picture, draw it twice through
 * CutPicShow and start the per-second Gettime timer. Clicks go to OncutClick, OnPicClick and
 * OnBtnClick, which count correct finds or spend power and call buyTili when power runs out. A
 * round ends on timeout or when every difference is found; closeback then resets FM through
 * cleanData and either restarts the countdown or, after round 10, shows the end panel.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Window lifecycle: the constructor records instance, OnStart starts loading, InitUI builds
/// widgets once the atlas arrives, and destroy saves the round timer to FM before releasing the
/// atlas and mediator. Round number, timer, picture, chosen differences and finds all live in FM,
/// so a window destroyed mid-round resumes the same puzzle when it reopens.
/// </summary>
public class FindDifferentWindow : Window
{
    //大图
    public UIAtlas uiAtlas;
    /// <summary>
    /// Created with this window in OnStart and registered with AppFacade there; destroy removes it
    /// by its MediatorName.
    /// </summary>
    AssemblyCSharp.FindDifferentMediator mediator;
    /// <summary>
    /// Each newly constructed window overwrites this, so it points to the latest one; destory tests
    /// it before destroying the countdown.
    /// </summary>
    public static FindDifferentWindow instance;
    //数据管理者
    FindDifferentManager FM = FindDifferentManager.GetInstance();
    //左边面板
    protected GameObject LeftPanel;
    //答题开始前显示面板
    protected GameObject startPanel;
    //答题面板
    protected GameObject questionPanel;
    //答题结束后显示面板
    protected GameObject endPanel;
    //答题结束后的返回按钮
    Button backBtn;
    //答题开始前显示恢复时间label
    UISprite daojishiBg;
    //答题显示的剩余可答次数的label
    UISprite numBg;
    //答题开始前显示面板上的大背景图
    UISprite bgr;
    //答题面板上的左边的图片
    UISprite zcbg1;
    //答题面板上的右边的图片
    UISprite zcbg2;
    //标题
    UILabel startdati;
    //答题结束后正确率
    UILabel endscore;
    //答题结束后经验
    UILabel endexp;
    //答题结束后铜钱
    UILabel endcoin;
    //答题结束后正确率的标签
    UILabel endtips;
    //倒计时器
    UISpriteCountDown sprTime;

    //答题面板上剪切显示提示注释
    UILabel tips1;
    //答题面板上点击显示提示注释
    UILabel tips;
    //铜钱及经验注释lab
    UILabel coinexpLab;
    //答题面板上实际显示的时间
    UILabel times;
    //答题面板上实际显示疲劳的时间
    UILabel power;
    //答题结束后显示铜钱的label
    UILabel coinNum;
    //答题结束后显示经验的label
    UILabel expNum;
    //获取图集路径
    UIAtlas uiAtals;
    //左右两边主图
    UISprite zhutu1, zhutu2;
    //左右两边主图剪切区域显示红色圈圈
    UISprite quan1, quan2;

    //铜钱Icon
    UIAtlasImage coinicon;
    //经验Icon
    UIAtlasImage expicon;


    int time = 0;
    //存放配置信息
    Dictionary<string, object> diffconfig;
    //每一轮答题所需要的疲劳数
    int powerNum;
    //每一轮所需要点击的剪切区域数
    int finddiffNum;
    //每一轮疲劳所需要消耗的代币
    int goldNum;
    //开始时的倒计时显示时间
    int waittime;
    //5分钟后开始倒计时显示时间
    int endtime;
    //总共答题的轮数
    int finishCount;
    //题目配置
    Dictionary<string, object> topic = null;
    //当前题目数据
    Dictionary<string, object> subData = null;
    //当前题目的对点坐标
    Dictionary<string, object> cutdata = null;
    //当前题目的对点列表
    List<object> cutlist = null;
    //每一轮的疲劳配置
    List<object> powerList = null;
    //每一轮需要剪切的对点数目配置
    List<object> findDiffList = null;
    //每一轮疲劳消耗代币配置
    List<object> goldList = null;

    public FindDifferentWindow()
    {
        instance = this;
    }
    /// <summary>
    /// The atlas load is asynchronous and InitUI is its callback, so every widget field stays null
    /// until InitUI runs. diffconfig has to be read here first, because InitUI ends by calling
    /// showOpenTen, which reads it.
    /// </summary>
    protected override void OnStart()
    {
        mediator = new AssemblyCSharp.FindDifferentMediator(this);
        setSize(870, 520);
        AssemblyCSharp.AppFacade.getInstance().RegisterMediator(mediator);
        diffconfig = FindDifferentConfig.getConfig();
        // Any "?" characters are removed from the module atlas path before it goes to the loader.
        AssemblyCSharp.LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("findDifferent", "").Replace("?", ""), InitUI, null, null, null, 2);
    }
    //创建UI
    void InitUI(AssemblyCSharp.LoadParam param)
    {
        // Takes the loaded atlas from param, then creates the three panel roots under content.
        // Every panel is switched off at the end, so showOpenTen alone decides which one appears.
        setBglistbgActive(false);
        uiAtlas = param.uiatlas;
        gameObject.name = "FindDifferentWindow";
        startPanel = UICreate.createGameObject(content, 0, 0, 0);
        startPanel.name = "RightPanel";
        questionPanel = UICreate.createGameObject(content, 0, 0, 0);
        questionPanel.name = "questionPanel";
        endPanel = UICreate.createGameObject(content, 0, 0, 0);
        endPanel.name = "endPanel";

        // The two picture frames sit side by side. x 227 and x 644 are 417 apart, which is the 413
        // width plus a 4-unit gap. Both frames use the same sprite name and the same OnBtnClick
        // handler, whose switch matches the name "xszc_bg2".
        zcbg1 = UICreate.createUISprite(questionPanel.gameObject, "xszc_bg2", 227, -236, OnBtnClick, this.uiAtlas);
        zcbg1.SetDimensions(413, 432);
        zcbg2 = UICreate.createUISprite(questionPanel.gameObject, "xszc_bg2", 644, -236, OnBtnClick, this.uiAtlas);
        zcbg2.SetDimensions(413, 432);

        bgr = UICreate.createUISprite(startPanel, "board2", 435, -205);
        bgr.SetDimensions(833, 502);

        UISprite questionBg = UICreate.createUISprite(questionPanel, "board2", 435, -205);
        questionBg.SetDimensions(833, 502);

        UISprite endBg2 = UICreate.createUISprite(endPanel, "board2", 435, -198);
        endBg2.SetDimensions(832, 488);

        // questionBg1 is the question panel's top bar; the times and power labels are its
        // children.
        UISprite questionBg1 = UICreate.createUISprite(questionPanel, "board1", 435, 12);
        questionBg1.depth = 1;
        questionBg1.SetDimensions(830, 66);

        //剩余时间
        times = UICreate.createLabel(questionBg1.gameObject, "", 107, 0, 100, 30, 20);
        times.depth = 2;
        // The right pivot pins the label's right edge at x 107, so the countdown text grows
        // leftward as Gettime lengthens it.
        times.pivot = UIWidget.Pivot.Right;
        times.fontSize = 25;
        times.transform.localPosition = new Vector3(107, 0, 0);
        times.effectStyle = UILabel.Effect.None;

        //疲劳图片
        UISprite tiliicon = UICreate.createUISprite(questionBg1.gameObject, "tili", 263, 0, null, this.uiAtlas);
        tiliicon.depth = 2;
        // The left pivot keeps the icon's left edge at x 262, and the power label starts just
        // after it at 304.
        tiliicon.pivot = UIWidget.Pivot.Left;
        tiliicon.transform.localPosition = new Vector3(262, 0, 0);

        //疲劳数
        power = UICreate.createLabel(questionBg1.gameObject, "", 304, 0, 100, 30, 20);
        power.depth = 2;
        power.fontSize = 25;
        power.pivot = UIWidget.Pivot.Left;
        power.effectStyle = UILabel.Effect.None;
        power.transform.localPosition = new Vector3(304, 0, 0);

        //剪切提示文字
        GameObject maskTips = UICreate.createGameObject(content, 28, -490, 0);
        // The tips holder is a child of content, not of questionPanel, so switching panels does
        // not hide tips. Every state change therefore calls tips.gameObject.SetActive itself.
        tips = UICreate.createLabel(maskTips.gameObject, "", 163, 501, 100, 30, 20);
        tips.depth = 2;
        tips.name = "tips";
        tips.fontSize = 24;
        tips.transform.localPosition = new Vector3(264, 501, 0);
        tips.effectStyle = UILabel.Effect.None;
        //剪切数量信息注释
        tips1 = UICreate.createLabel(maskTips.gameObject, "", 14, 0, 100, 30, 20);
        tips1.depth = 2;
        tips1.name = "tips1";
        tips1.fontSize = 24;
        tips1.transform.localPosition = new Vector3(684, 0, 0);
        tips1.effectStyle = UILabel.Effect.None;

        // coinexpLab and both icons hang off the window's own gameObject, outside all three
        // panels. They stay visible through the start and question panels until showEndPanel
        // switches them off.
        coinexpLab = UICreate.createLabel(gameObject, LanUtil.getValue(277006), 25, -558, 100, 30, 20);
        coinexpLab.depth = 2;
        coinexpLab.name = "coinexpLab";
        coinexpLab.fontSize = 22;
        coinexpLab.transform.localPosition = new Vector3(25, -558, 0);
        coinexpLab.effectStyle = UILabel.Effect.None;

        coinicon = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("dailyTask", "3990040000001"),
                            246, -558, 36, 36);
        coinicon.setDepth(2);

        //铜钱图片文字说明
        coinNum = UICreate.createLabel(coinicon.gameObject, "0", -20, 0, 100, 30, 20);
        coinNum.depth = 2;
        coinNum.fontSize = 22;
        // The count is a child of the icon with a right pivot at x -20, so its right edge stays 20
        // units left of the icon centre whatever the number of digits.
        coinNum.pivot = UIWidget.Pivot.Right;
        coinNum.transform.localPosition = new Vector3(-20, 0, 0);
        coinNum.effectStyle = UILabel.Effect.None;
        coinNum.color = new Color32(60, 100, 110, 255);


        expicon = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("dailyTask", "3990040000004"),
                            402, -558, 36, 36);
        expicon.setDepth(2);

        //经验图片文字说明
        expNum = UICreate.createLabel(expicon.gameObject, "0", -20, 0, 100, 30, 20);
        expNum.depth = 2;
        expNum.fontSize = 22;
        // Uses the same right-aligned layout as coinNum, placed relative to the experience icon.
        expNum.pivot = UIWidget.Pivot.Right;
        expNum.transform.localPosition = new Vector3(-20, 0, 0);
        expNum.effectStyle = UILabel.Effect.None;
        expNum.color = new Color32(60, 100, 110, 255);

        //标题栏
        UISprite startBg = UICreate.createUISprite(startPanel, "board1", 435, 18);
        startBg.depth = 2;
        startBg.SetDimensions(834, 52);
        //答题开始前显示面板第一张图图片的文字提示
        UISprite startBg2 = UICreate.createUISprite(bgr.gameObject, "xszc_txt1", 0, -45, null, this.uiAtlas);
        startBg2.SetDimensions(174, 47);

        //开始倒计时
        sprTime = UICreate.create<UISpriteCountDown>(startPanel, 0, 0, 0);
        sprTime.transform.localPosition = new Vector3(435, -200);
        // Assigning transform.parent keeps the world position by default, so the placement set
        // relative to startPanel carries over under bgr. closeback repeats these steps when it
        // rebuilds the countdown.
        sprTime.transform.parent = bgr.transform;
        // closeback later swaps this title text for the between-round countdown text.
        startdati = UICreate.createLabel(startBg.gameObject, LanUtil.getValue(241021), 0, 0, 100, 30, 20);
        startdati.pivot = UIWidget.Pivot.Center;
        startdati.fontSize = 25;
        startdati.depth = 3;
        startdati.name = "startdati";
        startdati.transform.localPosition = new Vector3(0, 0, 0);
        startdati.effectStyle = UILabel.Effect.None;

        //答题结束后显示的标题提示
        UISprite endBg = UICreate.createUISprite(endPanel, "board1", 435, 18);
        endBg.SetDimensions(834, 52);
        endBg.depth = 2;
        //答题结束后标题文字
        UILabel endBgLabel = UICreate.createLabel(endBg.gameObject, LanUtil.getValue(277026), -52, 0, 100, 30, 25);
        endBgLabel.depth = 2;
        endBgLabel.effectStyle = UILabel.Effect.None;

        //答题结束后经验注释
        UILabel endlabel1 = UICreate.createLabel(endBg2.gameObject, LanUtil.getValue(277008), -130, 55, 100, 30, 20);
        endlabel1.depth = 2;
        endlabel1.transform.localPosition = new Vector3(-130, 55, 0);
        endlabel1.effectStyle = UILabel.Effect.None;

        //答题结束后铜钱注释
        UILabel endlabel2 = UICreate.createLabel(endBg2.gameObject, LanUtil.getValue(241004), -130, -17, 100, 30, 20);
        endlabel2.depth = 2;
        endlabel2.transform.localPosition = new Vector3(-130, -17, 0);
        endlabel2.effectStyle = UILabel.Effect.None;

        //答题结束后获得提示信息
        UILabel endlabel3 = UICreate.createLabel(endBg2.gameObject, LanUtil.getValue(241005), -130, 18, 100, 30, 20);
        endlabel3.depth = 2;
        endlabel3.transform.localPosition = new Vector3(-130, 18, 0);
        endlabel3.effectStyle = UILabel.Effect.None;
        //答题结束后正确率
        endscore = UICreate.createLabel(endBg2.gameObject, "0", -17, 55, 100, 30, 20);
        endscore.depth = 2;
        endscore.transform.localPosition = new Vector3(-17, 55, 0);
        endscore.effectStyle = UILabel.Effect.None;
        endscore.color = new Color32(60, 100, 110, 255);
        //答题结束后经验
        endexp = UICreate.createLabel(endBg2.gameObject, "03312", -17, -17, 100, 30, 20);
        // endexp and endcoin start with placeholder digits, which showEndPanel overwrites with
        // real totals.
        endexp.depth = 2;
        endexp.transform.localPosition = new Vector3(-17, -17, 0);
        endexp.effectStyle = UILabel.Effect.None;
        endexp.color = new Color32(60, 100, 110, 255);
        //答题结束后铜钱
        endcoin = UICreate.createLabel(endBg2.gameObject, "05454", -17, 18, 100, 30, 20);
        endcoin.depth = 2;
        endcoin.transform.localPosition = new Vector3(-17, 18, 0);
        endcoin.effectStyle = UILabel.Effect.None;
        endcoin.color = new Color32(60, 100, 110, 255);
        //答题结束后得到的总经验等注释
        endtips = UICreate.createLabel(endBg2.gameObject, "tips", 0, 0, 100, 30, 20);
        endtips.depth = 2;
        endtips.pivot = UIWidget.Pivot.Center;
        // ResizeHeight together with the 440 width set below makes long reward text wrap at 440
        // and the label grow taller rather than being cut off.
        endtips.overflowMethod = UILabel.Overflow.ResizeHeight;
        endtips.transform.localPosition = new Vector3(0, -78, 0);
        endtips.width = 440;
        endtips.effectStyle = UILabel.Effect.None;
        endtips.color = new Color32(60, 100, 110, 255);

        //答题结束后点击返回按钮
        backBtn = UICreate.createButton(endPanel, LanUtil.getValue(104003), 770, -480, 155, 55, 28);
        backBtn.onClick = onclick;
        // onclick switches on go.name, so this name is what routes a click to the "backBtn" case.
        backBtn.name = "backBtn";
        backBtn.styleName = "ButtonOrange";
        backBtn.setSize(152, 56);
        // CalculateNextDepth gives a depth above the widgets already under the window, so the
        // button draws over the boards.
        backBtn.setDepth(NGUITools.CalculateNextDepth(this.gameObject));

        this.backBtn.FontSize = 25;
        startPanel.SetActive(false);
        questionPanel.SetActive(false);
        endPanel.SetActive(false);
        // showOpenTen uses the panels and labels created above, so it must stay the last step.
        showOpenTen();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        abv.gameObject.SetActive(true);
    }

    //打开答题面板
    void showOpenTen()
    {
        //答题还没有开启或者开启答题已经当天结束
        if (FM.findDiffInfo.code != 1)
        {
            // Any code other than 1 means the activity cannot be played now; onCloseFindDiff
            // clears progress and shows the end panel.
            onCloseFindDiff();
        }
        //答题结束
        else if (FM.curId > JsonUtil.getInt(diffconfig, "alltopic") || FM.findDiffInfo.step > JsonUtil.getInt(diffconfig, "alltopic"))
        {
            // Reached when the round counter or the server step has passed alltopic. With an
            // alltopic of 10, a curId of 11 shows the results instead of a new round.
            questionPanel.SetActive(false);
            startPanel.SetActive(false);
            endPanel.SetActive(true);
            showEndPanel(FM.findDiffInfo.step);
            tips.gameObject.SetActive(false);
        }
        //答题没有结束，并且答题面板没有打开
        else
        {
            // isOpenUI is set here and cleared in destroy, so the start countdown runs once per
            // open window. When the flag is already true, no branch activates a panel and all
            // three stay hidden as InitUI left them.
            if (!FM.isOpenUI)
            {
                FM.isOpenUI = true;
                //文字显示
                startPanel.SetActive(true);
                questionPanel.SetActive(false);
                endPanel.SetActive(false);
                // Counts down the configured timeWait seconds, then calls reLive, which opens the
                // question panel.
                sprTime.show(JsonUtil.getInt(diffconfig, "timeWait"), "Renwu_a", this.reLive);
                tips.gameObject.SetActive(false);

                //展示获得铜钱和经验
                if (FM.findDiffAward != null)
                {
                    // Once an award exists its totals are shown; until then the totals carried in
                    // findDiffInfo are used.
                    coinNum.text = NumberUtil.FormatCount(FM.findDiffAward.copper);
                    expNum.text = NumberUtil.FormatCount(FM.findDiffAward.exp);
                }
                else
                {
                    coinNum.text = NumberUtil.FormatCount(FM.findDiffInfo.copper);
                    expNum.text = NumberUtil.FormatCount(FM.findDiffInfo.exp);
                }
            }
        }
    }

    /// <summary>
    /// Builds one round. FM.timeWait is zero only when no round timer was saved, so curId advances
    /// for a fresh round but stays put when a reopened window resumes one.
    /// </summary>
    void showData()
    {
        //格子id
        topic = diffconfig["topic"] as Dictionary<string, object>;
        if (FM.timeWait == 0)
            FM.curId = FM.curId + 1;
        // The "sendAnswerDiff" notification goes out at every round start or resume, and again
        // after each correct find.
        AssemblyCSharp.AppFacade.getInstance().SendNotification("sendAnswerDiff");

        //取出该对对点的数据
        System.Random rand = new System.Random();
        // Next's upper bound is exclusive, so adding 1 yields 1 to alltopic inclusive. For an
        // alltopic of 10 the draw is 1 to 10, which becomes the string key into topic.
        int number = rand.Next(1, JsonUtil.getInt(diffconfig, "alltopic") + 1);
        //当前题目的编号
        if (FM.curNumber == 0)
            FM.curNumber = number;

        // The random draw is kept only when curNumber is 0, which cleanData and a completed
        // round's destroy set. Otherwise the saved number reopens the same picture.
        subData = topic[FM.curNumber.ToString()] as Dictionary<string, object>;
        //从该大对点数据中取出该对对点的cut数据和cutlist数据
        cutdata = subData["cut"] as Dictionary<string, object>;
        // cutdata maps each cut sprite name to its [x, y] pair, and cutlist lists the names in
        // order; CutPicShow indexes cutlist by position.
        cutlist = subData["cutList"] as List<object>;

        // A nonzero FM.timeWait is the time left from a round that destroy saved, so the timer
        // resumes from there; otherwise it starts from timeOne. In both cases Gettime runs at once
        // and then every second.
        if (FM.timeWait != 0)
        {
            waittime = FM.timeWait;
            InvokeRepeating("Gettime", 0, 1f);
        }
        else
        {
            FM.timeWait = Convert.ToInt32(diffconfig["timeOne"]);
            waittime = FM.timeWait;
            InvokeRepeating("Gettime", 0, 1f);
        }

        // timeTow becomes the between-round countdown that closeback hands to sprTime.
        FM.endTime = Convert.ToInt32(diffconfig["timeTow"]);
        // The three per-round lists are read at curId - 1, so round 1 reads element 0 and each
        // list needs an entry for every round played. Power is loaded from powerNum only when
        // curpower holds 100, the value cleanData writes, so a new round starts at its configured
        // power while a resumed round keeps what is left. For example, a powerList entry of 5 for
        // round 3 turns 100 into 5.
        powerList = getpower();
        findDiffList = getfindDiffNumber();
        goldList = getbuyPower();

        //该轮答题对推荐体力
        powerNum = Convert.ToInt32(powerList[FM.curId - 1]);
        //该答题轮数需要剪切的个数
        finddiffNum = Convert.ToInt32(findDiffList[FM.curId - 1]);

        //该轮答题需要消耗的代币
        goldNum = Convert.ToInt32(goldList[FM.curId - 1]);

        //每一轮审判开始前初始化疲劳值
        if (FM.curpower == 100)
            FM.curpower = powerNum;

        //左边主图
        zhutu1 = UICreate.createUISprite(zcbg1.gameObject, subData["mainimg"].ToString(), Convert.ToInt32(subData["x"]), Convert.ToInt32(subData["y"]), OnPicClick, this.uiAtlas);
        // Both copies use the same sprite at the same offset inside their frames and share
        // OnPicClick. The differences come only from the cut sprites that CutPicShow lays on top.
        zhutu1.depth = 0;

        //右边主图
        zhutu2 = UICreate.createUISprite(zcbg2.gameObject, subData["mainimg"].ToString(), Convert.ToInt32(subData["x"]), Convert.ToInt32(subData["y"]), OnPicClick, this.uiAtlas);
        zhutu2.depth = 0;

        // CutPicShow parents the cut sprites to zhutu1 and zhutu2, so it must run after both
        // exist.
        CutPicShow();
        //剩余时间注释
        times.text = LanUtil.getValue(277011);
        //疲劳数值显示
        power.text = LanUtil.getValue(277012) + FM.curpower + "/" + powerNum;
        // NGUI colour tags show the found count in red while it is 0 and in green afterwards;
        // "[-]" closes the colour. The 10 is the round total shown beside curId.
        if (FM.curFindNum == 0)
        {
            tips.text = string.Format(LanUtil.getValue(277005), FM.curId, 10);
            tips1.text = string.Format(LanUtil.getValue(277025), "[ff1400]" + FM.curFindNum + "[-]", finddiffNum);
        }
        else
        {
            tips.text = string.Format(LanUtil.getValue(277005), FM.curId, 10);
            tips1.text = string.Format(LanUtil.getValue(277025), "[41ff00]" + FM.curFindNum + "[-]", finddiffNum);
        }
        //铜钱和经验注释
        coinexpLab.text = LanUtil.getValue(277006);

        //展示获得铜钱和经验
        if (FM.findDiffAward != null)
        {
            coinNum.text = NumberUtil.FormatCount(FM.findDiffAward.copper);
            expNum.text = NumberUtil.FormatCount(FM.findDiffAward.exp);
        }
        else
        {
            coinNum.text = NumberUtil.FormatCount(FM.findDiffInfo.copper);
            expNum.text = NumberUtil.FormatCount(FM.findDiffInfo.exp);
        }
    }
    //创建随机数
    int findNum(int index)
    {
        int cutIndex = 0;
        System.Random rand = new System.Random();
        if (FM.createCutPicIndex.Contains(index))
        {
            cutIndex = rand.Next(0, cutlist.Count);
            findNum(cutIndex);
        }
        else
        {
            cutIndex = index;
        }
        return cutIndex;
    }

    //确保产生cut时有相同的cut
    void CutPicShow()
    {
        // Both arrays are sized by cutdata.Count but filled from cutlist by position, so cutlist
        // needs at least as many names as cutdata has keys. The first two loops place every cut
        // sprite on both images at identical spots, so the two pictures start out the same.
        UISprite[] zhiktms1 = new UISprite[cutdata.Count];
        UISprite[] zhiktms2 = new UISprite[cutdata.Count];
        //遍历该大对点中的所有小对点
        for (int i = 0; i < cutdata.Count; i++)
        {
            //获取对的位置信息
            List<object> cutPos = getCutxy(cutlist[i].ToString());
            //左边cut图生成
            zhiktms1[i] = UICreate.createUISprite(zhutu1.gameObject, cutlist[i].ToString(), Convert.ToInt32(cutPos[0]), Convert.ToInt32(cutPos[1]), OncutClick, this.uiAtlas);
            zhiktms1[i].depth = 2;
            //当点中对点以后显示上红色圈圈
            if (FM.findCutPic.Contains(cutlist[i].ToString()))
            {
                // Cuts already in FM.findCutPic get their red circle again, which restores found
                // marks when a round is redrawn.
                List<object> circlePos = getCutxy(cutlist[i].ToString());
                quan1 = UICreate.createUISprite(zhutu1.gameObject, "zc-hongquan", Convert.ToInt32(circlePos[0]), Convert.ToInt32(circlePos[1]), null, this.uiAtlas);
                quan1.depth = 3;
            }
        }
        for (int i = 0; i < cutdata.Count; i++)
        {
            List<object> cutPos = getCutxy(cutlist[i].ToString());
            //右边的cut图显示
            zhiktms2[i] = UICreate.createUISprite(zhutu2.gameObject, cutlist[i].ToString(), Convert.ToInt32(cutPos[0]), Convert.ToInt32(cutPos[1]), OncutClick, this.uiAtlas);
            zhiktms2[i].depth = 2;
            //当点中对点以后显示上红色圈圈
            if (FM.findCutPic.Contains(cutlist[i].ToString()))
            {
                List<object> circlePos = getCutxy(cutlist[i].ToString());
                quan2 = UICreate.createUISprite(zhutu2.gameObject, "zc-hongquan", Convert.ToInt32(circlePos[0]), Convert.ToInt32(circlePos[1]), null, this.uiAtlas);
                quan2.depth = 3;
            }
        }

        //需要断点的时候进行判断显示断点
        if (FM.isfirst)
        {
            // isfirst marks a round with no chosen differences yet. Clearing it sends later
            // redraws of the same round to the else branch, which replays the saved choices;
            // closeback sets it again for the next round.
            FM.isfirst = false;

            // Picks finddiffNum distinct indices into cutlist. The retry loop needs finddiffNum to
            // be no larger than cutlist.Count, or it can never find a fresh index.
            for (int i = 0; i < finddiffNum; i++)
            {
                System.Random random = new System.Random();
                int create = random.Next(0, cutlist.Count);
                while (FM.createCutPicIndex.Contains(create))
                {
                    create = random.Next(0, cutlist.Count);
                }
                string name = cutlist[create].ToString();
                // Index, name and side are appended to the FM lists in the same order, so entry i
                // of each list describes the same difference. The replay branch and OncutClick's
                // name check both rely on this.
                FM.createCutPicIndex.Add(create);
                FM.createCutPic.Add(name);

                System.Random rand1 = new System.Random();
                //决定剪切区是在左边还是在右边随机显示，1为左边，2为右边
                int zuoyou = rand1.Next(1, 3);
                FM.chooseMainPic.Add(zuoyou);

                if (zuoyou == 1)
                {
                    //如果随机到了左边图上，则把左边的对点透明死循环，右边的一直显示没有变化
                    if (cutlist[create].ToString() == zhiktms1[create].name)
                    {
                        List<object> cutPos = getCutxy(cutlist[create].ToString());
                        if (zhiktms1[create] != null)
                        {
                            //全部置空
                            zhiktms1[create].spriteName = "";
                            // The original sprite is blanked, and a new one with the same name,
                            // position and OncutClick takes its slot at alpha 0.01. That side then
                            // shows the bare picture while the spot still responds to clicks.
                            zhiktms1[create] = UICreate.createUISprite(zhutu1.gameObject, cutlist[create].ToString(), Convert.ToInt32(cutPos[0]), Convert.ToInt32(cutPos[1]), OncutClick, this.uiAtlas);
                            //显示左边的对点
                            zhiktms1[create].depth = 2;
                            //设置透明显示
                            zhiktms1[create].alpha = 0.01f;
                        }
                    }
                }
                else if (zuoyou == 2)
                {
                    //如果随机到了右边图上，则把右边的对点透明死循环，左边的一直显示没有变化
                    if (cutlist[create].ToString() == zhiktms1[create].name)
                    {
                        List<object> cutPos = getCutxy(cutlist[create].ToString());
                        if (zhiktms2[create] != null)
                        {
                            //全部置空
                            zhiktms2[create].spriteName = "";
                            zhiktms2[create] =
                                UICreate.createUISprite(zhutu2.gameObject, cutlist[create].ToString(),
                                    Convert.ToInt32(cutPos[0]), Convert.ToInt32(cutPos[1]), OncutClick, this.uiAtlas);
                            //显示右边的对点
                            zhiktms2[create].depth = 2;
                            //设置透明显示
                            zhiktms2[create].alpha = 0.01f;
                        }
                    }
                }

            }
        }
        //后面再次展示提供的是前4次随机的数据,得到的随机数一样
        else
        {
            // Replays the saved choices by position i, so the FM lists must already hold at least
            // finddiffNum entries from the isfirst pass.
            for (int i = 0; i < finddiffNum; i++)
            {
                int create = FM.createCutPicIndex[i];
                string name = FM.createCutPic[i];
                //决定左边或者右边
                int chooseZuoyou = FM.chooseMainPic[i];
                //若随机在左边
                if (chooseZuoyou == 1)
                {
                    List<object> cutPos = getCutxy(cutlist[create].ToString());
                    if (zhiktms1[create] != null)
                    {
                        //把左边透明显示
                        zhiktms1[create].spriteName = "";
                        zhiktms1[create] = UICreate.createUISprite(zhutu1.gameObject, cutlist[create].ToString(),
                                                Convert.ToInt32(cutPos[0]), Convert.ToInt32(cutPos[1]), OncutClick, this.uiAtlas);
                        zhiktms1[create].depth = 2;
                        zhiktms1[create].alpha = 0.01f;
                    }
                }
                //若随机在右边
                else if (chooseZuoyou == 2)
                {
                    List<object> cutPos = getCutxy(cutlist[FM.createCutPicIndex[i]].ToString());
                    if (zhiktms2[create] != null)
                    {
                        //把右边透明显示
                        zhiktms2[create].spriteName = "";
                        zhiktms2[create] =
                            UICreate.createUISprite(zhutu2.gameObject, cutlist[create].ToString(),
                                Convert.ToInt32(cutPos[0]), Convert.ToInt32(cutPos[1]), OncutClick, this.uiAtlas);
                        zhiktms2[create].depth = 2;
                        zhiktms2[create].alpha = 0.01f;
                    }
                }
            }

        }
    }


    //得到对应对点的信息：x坐标，y坐标
    List<object> getCutxy(string name)
    {
        // Returns the [x, y] list stored under the cut name; callers read element 0 as x and
        // element 1 as y.
        return cutdata[name] as List<object>;
    }
    //得到每一轮体力配置信息列表
    List<object> getpower()
    {
        // A per-round list that showData reads at curId - 1.
        return diffconfig["powerList"] as List<object>;
    }
    //得到每一轮需要剪切对点数目的配置信息列表
    List<object> getfindDiffNumber()
    {
        return diffconfig["findDiffNumber"] as List<object>;
    }
    //得到每一轮疲劳消耗代币的配置信息
    List<object> getbuyPower()
    {
        return diffconfig["buyPower"] as List<object>;
    }
    //每一轮答题剩余时间的显示
    public void Gettime()
    {
        // Runs once a second through InvokeRepeating. It shows waittime, then decrements it and
        // copies it into FM.timeWait so destroy can save it. Starting at 3, it shows 3, 2 and 1,
        // and ends on the fourth call, when waittime is 0.
        long now = AssemblyCSharp.TimeUtil.getNowTick();
        int sec = (int)(now / 1000);

        if (waittime <= 0)
        {
            waittime = 0;
            FM.timeWait = waittime;
            // Stopping the repeat first keeps this branch from running again. An unfinished round
            // shows a timeout message; after round 10 the end panel appears, and otherwise
            // closeback starts the between-round countdown.
            CancelInvoke("Gettime");
            if (FM.curFindNum != finddiffNum)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(277003));
                tips.gameObject.SetActive(false);
            }
            //继续下一轮
            if (FM.curId >= 10)
            {
                FM.isFinish = false;
                questionPanel.SetActive(false);
                startPanel.SetActive(false);
                endPanel.SetActive(true);
                tips.gameObject.SetActive(false);
                showEndPanel(FM.curId);
            }
            else
                closeback();
        }
        else
        {
            times.text = LanUtil.getValue(277011) + TimeTransform.getInstance().transSeconds1(waittime, true);
            waittime--;
            FM.timeWait = waittime;
        }
    }
    //5分钟后继续答题的倒计时时间描绘
    public void showtime()
    {
        // Counts endtime down once per call in the same way as Gettime, copying it into
        // FM.endTime, and starts the next round with showData when it reaches zero.
        long now = AssemblyCSharp.TimeUtil.getNowTick();
        int sec = (int)(now / 1000);
        if (endtime <= 0)
        {
            endtime = 0;
            FM.endTime = endtime;
            CancelInvoke("showtime");
            showData();
        }
        else
        {
            times.text = LanUtil.getValue(277011) + TimeTransform.getInstance().transSeconds1(endtime, true);
            endtime--;
            FM.endTime = endtime;
        }
    }
    //UI消耗，做必要的数据保存
    public override void destroy()
    {
        //答题打开标志为false
        FM.isOpenUI = false;
        //UI销毁，答题倒计时时间显示停止
        CancelInvoke("Gettime");
        //完成了该轮答题
        if (FM.curFindNum == finddiffNum)
        {
            // On close, isOpenUI is cleared so the next window shows the start countdown, and
            // Gettime is stopped. The picture is forgotten only if every difference was found, so
            // an unfinished round reopens on the same picture.
            FM.curNumber = 0;
        }
        //保存以下数据
        FM.timeWait = waittime;
        // Saving waittime into timeWait lets showData resume the round timer on reopen; endTime is
        // cleared instead of saved.
        FM.endTime = 0;

        //UI释放
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("findDifferent", "uiatlas"));
        AssemblyCSharp.LoadManager.UnloadUnusedAssets();
        AssemblyCSharp.AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }
    //倒计时结束回调函数
    void reLive()
    {
        // Countdown callback from showOpenTen and closeback. It switches to the question panel,
        // disposes of the countdown and then builds the round.
        questionPanel.SetActive(true);
        startPanel.SetActive(false);
        endPanel.SetActive(false);
        tips.gameObject.SetActive(true);

        destory();
        showData();
    }
    /// <summary>
    /// Destroys the countdown object and nulls sprTime, which closeback checks to decide whether to
    /// build a new one. The guard tests the static instance, not sprTime.
    /// </summary>
    void destory()
    {
        //销毁倒计时显示START答题
        if (instance != null)
        {
            UnityEngine.Object.Destroy(sprTime.gameObject);
            sprTime = null;
        }
    }
    //答题结束后点击“返回”
    void onclick(GameObject go)
    {
        // Closes this window, then asks for the info window through a "menuOpen" notification.
        switch (go.name)
        {
            case "backBtn":
                destroy();
                AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("FindDifferentInfoWindow", 0, 0));
                break;
        }
    }

    //疲劳值点击
    void OnBtnClick(GameObject go)
    {
        // Frame clicks count only while the start panel is hidden, and each costs one power. With
        // curpower at 1, a click drops it to 0 and opens buyTili at once; at 0, a click opens
        // buyTili without charging.
        switch (go.name)
        {
            //点击左边图，判断能否继续答题
            case "xszc_bg2":
                //同时答题还没有开始
                if (!(startPanel.activeSelf))
                {
                    //没有“疲劳值”时，弹出充值Window
                    if (FM.curpower <= 0)
                        buyTili();
                    //代币大于0时可以继续点击，点击以后消耗1点疲劳值
                    else
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(277010));
                        FM.curpower = FM.curpower - 1;
                        power.text = LanUtil.getValue(277012) + FM.curpower + "/" + powerNum;
                        //当疲劳消耗为0的时候改变该轮疲劳需要扣的代币
                        if (FM.curpower == 0)
                        {
                            buyTili();
                        }
                    }
                }
                break;
            default:
                break;
        }
    }
    //答题面板上主页面图点击消耗一点疲劳值
    void OnPicClick(GameObject go)
    {
        // The main image object carries the mainimg sprite name, so this check confirms the click
        // came from one of the two pictures. The power rules are the same as in OnBtnClick.
        if (go.name == subData["mainimg"].ToString())
        {
            //同时答题还没有开始
            if (!(startPanel.activeSelf))
            {
                //没有“疲劳值”时，弹出充值Window
                if (FM.curpower <= 0)
                    buyTili();
                //代币大于0时可以继续点击，点击以后消耗1点疲劳值
                else
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(277010));
                    FM.curpower = FM.curpower - 1;
                    power.text = LanUtil.getValue(277012) + FM.curpower + "/" + powerNum;
                    //当疲劳消耗为0的时候改变该轮疲劳需要扣的代币
                    if (FM.curpower == 0)
                    {
                        buyTili();
                    }
                }
            }
        }
    }

    //购买疲劳值确认
    void callback()
    {
        //根据配置信息拥有的代币判断能否继续答题.第十轮注释改变
        if (PlayerData.getInstance().data.moneyData.gold >= goldNum)
            AssemblyCSharp.AppFacade.getInstance().SendNotification("reqAddTiLi");
        else
            ChargePromptWindow.getInstance().ShowWindow(goldNum, 1, null);
    }
    //疲劳值为0时或者答题倒计时为0时关闭该轮答题，为恢复时间的倒计时
    void closeback()
    {
        // Ends the current round. Setting isfirst makes the next CutPicShow choose new
        // differences, and cleanData zeroes timeWait so the next showData advances curId.
        FM.isfirst = true;
        CancelInvoke("Gettime");
        cleanData();

        //判断是否进行了10轮答题
        if (FM.curId >= 10 || FM.findDiffInfo.code != 1)
        {
            // After round 10, or once the activity is closed, the results are shown instead of
            // another countdown.
            FM.isFinish = false;
            questionPanel.SetActive(false);
            startPanel.SetActive(false);
            endPanel.SetActive(true);
            tips.gameObject.SetActive(false);
            showEndPanel(FM.curId);
        }
        else
        {
            //展示倒计时文字
            startPanel.SetActive(true);
            questionPanel.SetActive(false);
            startdati.text = LanUtil.getValue(277019);
            tips.gameObject.SetActive(false);
            // destory nulled sprTime after the previous countdown, so it is rebuilt here with the
            // same placement as in InitUI. It then counts down FM.endTime and calls reLive.
            if (sprTime == null)
            {
                sprTime = UICreate.create<UISpriteCountDown>(startPanel, 0, 0, 0);
                sprTime.transform.localPosition = new Vector3(435, -200);
                sprTime.transform.parent = bgr.transform;
            }
            if (sprTime != null)
                sprTime.show(FM.endTime, "Renwu_a", this.reLive);
        }
    }

    /// <summary>
    /// Offers to buy power for goldNum. Confirming runs callback, which checks gold before
    /// requesting more power; cancelling runs closeback and ends the round. The MyAlert settings
    /// are static and must be set before showWindow.
    /// </summary>
    void buyTili()
    {
        MyAlert.cancelEnable = true;
        MyAlert.OK_STR = LanUtil.getValue(105104);      //确定
        MyAlert.CANCEL_STR = LanUtil.getValue(105105);  //取消
        MyAlert.showClose = false; //是否显示关闭按钮。
        //有疲劳值却消耗完显示
        if (FM.curId < 10)
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(277007), goldNum), callback, "", closeback, 0, false, 24, 450, 250, 480, true);
        //疲劳点击到第十轮成功点击
        else
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(277024), goldNum), callback, "", closeback, 0, false, 24, 450, 250, 480, true);
    }

    //断点击
    void OncutClick(GameObject go)
    {

        //若判断能点击使疲劳值为0则进入此判断  
        if (FM.curpower <= 0)
        {
            // With no power left, a cut click only reopens the purchase prompt.
            buyTili();
        }
        else
        {
            //遍历每一个小对点信息
            for (int i = 0; i < cutdata.Count; i++)
            {
                // Both copies of a cut share its sprite name, so a click on either the visible
                // side or the faded side matches the same cutlist entry.
                if (cutlist[i].ToString() == go.name)
                {
                    //点击的该断点已经被点击过
                    if (FM.findCutPic.Contains(cutlist[i].ToString()))
                    {
                        // A repeat click on a found cut is rejected and costs no power.
                        FloatTextControl.addCenterMulti(LanUtil.getValue(277021));
                        return;
                    }
                    //该断点没有被点击过的判断
                    else
                    {
                        //判断是否是生成的正确断点
                        if (!(FM.createCutPic.Contains(go.GetComponent<UISprite>().name)))
                        {
                            //错误的时候
                            FM.curpower = FM.curpower - 1;
                            // A cut that is not among the chosen differences is a wrong guess. It
                            // costs one power and reopens buyTili when power reaches 0.
                            FloatTextControl.addCenterMulti(LanUtil.getValue(277010));
                            power.text = LanUtil.getValue(277012) + FM.curpower + "/" + powerNum;
                            if (FM.curpower <= 0)
                            {
                                buyTili();
                            }
                            return;
                        }
                        //正确的时候
                        else
                        {
                            // The message shows the configured basicCopper reward for a correct
                            // find.
                            FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(277004), Convert.ToInt32(diffconfig["basicCopper"])));
                            FM.curFindNum = FM.curFindNum + 1;
                            if (FM.curFindNum == 0)
                            {
                                tips.text = string.Format(LanUtil.getValue(277005), FM.curId, 10);
                                tips1.text = string.Format(LanUtil.getValue(277025), "[ff1400]" + FM.curFindNum + "[-]", finddiffNum);
                            }
                            else
                            {
                                tips.text = string.Format(LanUtil.getValue(277005), FM.curId, 10);
                                tips1.text = string.Format(LanUtil.getValue(277025), "[41ff00]" + FM.curFindNum + "[-]", finddiffNum);
                            }

                            // Recording the name blocks repeat credit and lets CutPicShow redraw
                            // the circle. Circles go on both images at the cut's position.
                            FM.findCutPic.Add(cutlist[i].ToString());
                            //画红线圈
                            List<object> cutPos = getCutxy(cutlist[i].ToString());
                            quan1 = UICreate.createUISprite(zhutu1.gameObject, "zc-hongquan", Convert.ToInt32(cutPos[0]), Convert.ToInt32(cutPos[1]), null, this.uiAtlas);
                            quan1.depth = 3;
                            quan2 =
                                UICreate.createUISprite(zhutu2.gameObject, "zc-hongquan", Convert.ToInt32(cutPos[0]),
                                    Convert.ToInt32(cutPos[1]), null, this.uiAtlas);
                            quan2.depth = 3;
                            AssemblyCSharp.AppFacade.getInstance().SendNotification("sendAnswerDiff");
                        }
                    }
                }
            }

            //查看剪切次数是不是完成完成次数，如果完成了进入下一轮查看
            if (FM.curFindNum == finddiffNum)
            {
                //帧定时器
                FrameTimerManager.getInstance().add(30, 1, onfinishClickPic);
            }
        }
    }

    /// <summary>
    /// Runs from the frame timer once curFindNum reaches finddiffNum; with a finddiffNum of 3, the
    /// third correct find schedules it. The delay leaves the last circle on screen before the
    /// panels switch.
    /// </summary>
    void onfinishClickPic()
    {
        //完成全部轮数时显示结束面板，否则进入下一轮
        if (FM.curId >= 10)
        {
            questionPanel.SetActive(false);
            startPanel.SetActive(false);
            endPanel.SetActive(true);
            tips.gameObject.SetActive(false);
            showEndPanel(FM.curId);
        }
        else
        {
            closeback();
        }
    }

    //疲劳值设置
    public void onSetPower()
    {
        //疲劳点管理类中疲劳值进行显示
        if (FM.tiLiInfo != null)
        {
            // Takes the power value from FM.tiLiInfo, overwriting the round's count, and redraws
            // the label against powerNum.
            FM.curpower = FM.tiLiInfo.tili;
            power.text = LanUtil.getValue(277012) + FM.tiLiInfo.tili + "/" + powerNum;
        }
    }
    //答题结束后显示的面板
    void showEndPanel(int step)
    {
        // Zeroing waittime means a later destroy saves no round timer.
        waittime = 0;
        FM.isFinish = false;

        // rightCount falls back to 0 when no award exists, and the score reads rightCount out of
        // alltopic.
        int rightCount = FM.findDiffAward != null ? FM.findDiffAward.rightCount : 0;
        //显示答题结束页面的正确率
        endscore.text = rightCount + "/" + JsonUtil.getInt(diffconfig, "alltopic");
        if (FM.findDiffAward != null)
        {
            endexp.text = NumberUtil.FormatCount(FM.findDiffAward.exp);
            endcoin.text = NumberUtil.FormatCount(FM.findDiffAward.copper);
        }
        else
        {
            endexp.text = NumberUtil.FormatCount(FM.findDiffInfo.exp);
            endcoin.text = NumberUtil.FormatCount(FM.findDiffInfo.copper);
        }

        //铜钱和经验
        coinexpLab.gameObject.SetActive(false);
        // The top counters are hidden, and new icons are attached to the end labels, placed 50
        // units past each label's width.
        coinicon.gameObject.SetActive(false);
        expicon.gameObject.SetActive(false);

        UIAtlasImage coinIcon = UICreate.createUIAtlasImage(endcoin.gameObject,
            UrlManager.ModuleAtlasPath("dailyTask", "3990040000001"),
            endcoin.width + 10, 0, 36, 36);
        coinIcon.setPivot(UIWidget.Pivot.Left);
        coinIcon.setDepth(2);
        coinIcon.setLocation(endcoin.localSize.x + 50, 0, 0);

        UIAtlasImage expIcon = UICreate.createUIAtlasImage(endexp.gameObject,
            UrlManager.ModuleAtlasPath("dailyTask", "3990040000004"),
            endexp.width + 10, 0, 36, 36);
        expIcon.setPivot(UIWidget.Pivot.Left);
        expIcon.setDepth(2);
        expIcon.setLocation(endexp.localSize.x + 50, 0, 0);

        //文字获得奖励的描绘
        string descFormat = JsonUtil.getString(diffconfig, "rate." + (rightCount + 1) + ".desc");
        // The description key is built from rightCount + 1: 0 correct reads "rate.1.desc" and 4
        // correct reads "rate.5.desc". The text is then formatted with rightCount and 10.
        endtips.text = string.Format(descFormat, rightCount, 10);
    }
    public void onUpdateInfo()
    {

    }
    /// <summary>
    /// Public entry point that shows a closing message, clears progress and shows the end panel;
    /// the three panels are null-checked before they are switched.
    /// </summary>
    public void onCloseFindDiff()
    {
        FloatTextControl.addCenterMulti(LanUtil.getValue(277020));
        cleanData();
        if (questionPanel != null)
            questionPanel.SetActive(false);
        if (startPanel != null)
            startPanel.SetActive(false);
        if (endPanel != null)
            endPanel.SetActive(true);
        tips.gameObject.SetActive(false);
        showEndPanel(FM.curId);
    }
    /// <summary>
    /// Requires FM.findDiffAward to be set. Pulses the counter by scaling it to 1.5 over 0.4 s,
    /// while a second tween, delayed 0.2 s, scales it back to 1.
    /// </summary>
    public void updateCoin()
    {
        coinNum.text = NumberUtil.FormatCount(FM.findDiffAward.copper);
        Hashtable args = new Hashtable();
        args.Add("time", 0.4f);
        args.Add("scale", new Vector3(1.5f, 1.5f, 0));
        iTween.ScaleTo(this.coinNum.gameObject, args);

        args = new Hashtable();
        args.Add("time", 0.4f);
        args.Add("delay", 0.2f);
        args.Add("scale", new Vector3(1f, 1f, 0.0f));
        iTween.ScaleTo(this.coinNum.gameObject, args);
    }

    /// <summary>
    /// Refreshes and pulses both counters.
    /// </summary>
    public void updateCoinExp()
    {
        updateCoin();
        updateExp();
    }

    /// <summary>
    /// Does the same as updateCoin for the experience counter.
    /// </summary>
    public void updateExp()
    {
        expNum.text = NumberUtil.FormatCount(FM.findDiffAward.exp);
        Hashtable args = new Hashtable();
        args.Add("time", 0.4f);
        args.Add("scale", new Vector3(1.5f, 1.5f, 0));
        iTween.ScaleTo(this.expNum.gameObject, args);

        args = new Hashtable();
        args.Add("time", 0.4f);
        args.Add("delay", 0.2f);
        args.Add("scale", new Vector3(1f, 1f, 0.0f));
        iTween.ScaleTo(this.expNum.gameObject, args);
    }
    //数据清空
    void cleanData()
    {
        //清空图片
        if (zhutu1 != null)
        {
            // Hiding the main images also hides their cut sprites and circles, which are their
            // children; the objects are deactivated, not destroyed.
            zhutu1.gameObject.SetActive(false);
            zhutu1 = null;
        }
        if (zhutu2 != null)
        {
            zhutu2.gameObject.SetActive(false);
            zhutu2 = null;
        }

        if (quan1 != null)
            quan1 = null;
        if (quan2 != null)
            quan2 = null;

        // The values reset here are the markers the next round depends on: timeWait 0 makes
        // showData advance curId, curNumber 0 draws a new picture, and curpower 100 lets showData
        // load powerNum.
        FM.timeWait = 0;
        FM.curNumber = 0;
        FM.curpower = 100;
        FM.curFindNum = 0;

        // Emptying these lists drops the found, chosen and side records, so the next isfirst pass
        // starts fresh.
        FM.findCutPic.Clear();
        FM.createCutPic.Clear();
        FM.createCutPicIndex.Clear();

        FM.chooseMainPic.Clear();
        if (times != null)
            times.text = "";
        if (power != null)
            power.text = LanUtil.getValue(277012);
    }
}
