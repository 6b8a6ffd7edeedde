/*
 * Shows the group boss copy's rating, countdown and stage goal. initUI builds a hidden rating box
 * and a collapsible goal block. Each "sGroupBossPanel" update carries a GroupBossPanel that sets
 * the countdown, star sprite, rating text and wave, then refreshes the goal text for that wave.
 * Update ticks the countdown once per second into the progress bar and label. rUpdateArrowEff
 * starts a once-per-second check that creates the arrow effect.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using msg;

/// <summary>
/// 组队BOSS
/// </summary>
public class GropupBossInfoPanel : BaseCopyInfoPanel
{
    private GameObject infoParent;

    //展开伸缩
    private UISprite btnExpand;

    //自动战斗结束条件信息
    private UILabel copyAims;
    private string copyAimsLabel;
    private UILabel titleLabel;

    //倒计时
    private UILabel scoreLabel;
    private string scoreLv;

    private UISprite xx;
    private UIProgressBar pBar;

    /// <summary>
    /// Server total divided by 1000; Update divides the remaining countdown by it to fill the bar.
    /// </summary>
    private float decTotalTime = 0;  //总倒计时时间（由服务器发送）

    private List<object> order;
    private List<object> TipsList;
    /// <summary>
    /// Current wave, 0 until the first update; wave 5 is treated as the last one.
    /// </summary>
    private int satgeNum = 0;
    private int star = 0;  //  当前评价星级

    /// <summary>
    /// Remaining count, computed as the server start time minus the current tick, divided by 1000;
    /// Update lowers it by one each second.
    /// </summary>
    private long countDownT = 0;   //  倒计时
    /// <summary>
    /// Entries 0 to 4 are picked by star - 1; the last entry is used when the star changes within a
    /// wave.
    /// </summary>
    private List<string> starContent = new List<string>();  //  星级对应的文字提示

    private float oneSecond = 0;

    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new GropupBossInfoMediator(this));
    }

    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator(GropupBossInfoMediator.NAME);
    }

    protected override void initUI()
    {
        base.initUI();

        //评级
        starContent.Add(LanUtil.getValue(104008));
        starContent.Add(LanUtil.getValue(104009));
        starContent.Add(LanUtil.getValue(104010));
        starContent.Add(LanUtil.getValue(104011));
        starContent.Add(LanUtil.getValue(104012));
        starContent.Add(LanUtil.getValue(104007));

        scoreBG = UICreate.createUISprite(this.gameObject, "board10", MainPanel.bottomLeft.transform.localPosition.x + 130 - 10, 185);
        scoreBG.SetDimensions(254, 72);

        xx = UICreate.createUISprite(scoreBG.gameObject, "1x", -83, 5, null, atlas);
        xx.transform.localScale = new Vector3(0.3f, 0.3f);
        xx.depth = 1;

        scoreLv = starContent[0];
        scoreLabel = UICreate.createLabelType(scoreBG.gameObject, scoreLv, 101, 0, 0);
        scoreLabel.pivot = UIWidget.Pivot.TopLeft;
        scoreLabel.transform.localPosition = new Vector3(-40, 25);

        UISprite spTimeBgBack = UICreate.createUISprite(scoreBG.gameObject, "jinducao", -1, -26, null, atlas);
        spTimeBgBack.depth = 1;
        spTimeBgBack.SetDimensions(236, 9);
        pBar = spTimeBgBack.gameObject.AddComponent<UIProgressBar>();
        pBar.backgroundWidget = spTimeBgBack;

        UISprite spTimeBgFore = UICreate.createUISprite(scoreBG.gameObject, "jindutiao2", -1, -26, null, atlas);
        spTimeBgFore.depth = 1;
        spTimeBgFore.SetDimensions(234, 7);
        pBar.foregroundWidget = spTimeBgFore;

        // The rating box stays hidden until rUpdateGroupBossCopyPanel receives data.
        scoreBG.gameObject.SetActive(false);

        //任务追踪
        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = this.gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;

        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15, 34, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(30, 167);

        titleLabel = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -13, 0, 26, 200, 22);

        UISprite spBg = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 138, 16);
        spBg.SetDimensions(245, 170);
        spBg.depth = 1;

        spBg.gameObject.AddComponent<BoxCollider>().size = new Vector3(245, 170);

        copyAims = UICreate.createLabelType(spBg.gameObject, "", 101, 0, 0, 1, 1, 18);
        copyAims.pivot = UIWidget.Pivot.TopLeft;
        copyAims.depth = 2;
        copyAims.spacingY = 7;
        copyAims.transform.localPosition = new Vector3(-116, 75);

        // tipsOrder maps each wave, counted from 1, to an index into tipsList; the starting goal
        // uses the first entry.
        order = data["tipsOrder"] as List<object>;
        TipsList = data["tipsList"] as List<object>;

        copyAimsLabel = TipsList[int.Parse(order[0].ToString())].ToString();
        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0, 95, onArrowChange, MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(30, 50);
        // satgeNum is still 0 here, so the first goal text is formatted with 0.
        updateCopyAimsLabel(0);
    }

    private void onArrowChange(GameObject go)
    {
        UISprite arrow = go.GetComponent<UISprite>();
        if (arrow.spriteName == "renwulan_Btn1")
        {
            arrow.spriteName = "renwulan_Btn4right";
            TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300, 0, 0)).method = UITweener.Method.EaseIn;
            TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(300, 95, 0)).method = UITweener.Method.EaseIn;
        }
        else
        {
            arrow.spriteName = "renwulan_Btn1";
            TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0, 0)).method = UITweener.Method.EaseIn;
            TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(0, 95, 0)).method = UITweener.Method.EaseIn;
        }
    }

    //刷新怪物数量
    private void updateCopyAimsLabel(int monsterNum)
    {
        // Wave 5 shows its text as is; other waves fill the monster count into the format string.
        if (satgeNum == 5)// 最后一波
        {
            copyAims.text = copyAimsLabel;
        }
        else
        {
            copyAims.text = string.Format(copyAimsLabel, monsterNum);
        }
    }

    //刷新倒计时
    private void updatescoreLabel(string time)
    {
        scoreLabel.text = string.Format(scoreLv, time);
    }

    void Update()
    {
        oneSecond += Time.deltaTime;
        // Subtracting one instead of resetting keeps the leftover fraction, so 1.03 leaves 0.03
        // toward the next second.
        if (oneSecond >= 1f)
        {
            oneSecond--;
            countDownT--;
            if (pBar != null)
            {
                // Remaining over total, e.g. 30 of 120 gives 0.25; the bar keeps updating after
                // the count passes zero, while the label stops.
                pBar.value = countDownT / decTotalTime;
            }

            if (countDownT < 0)
                return;

            string str = DateUtil.MsToStr((int)countDownT, false);
            updatescoreLabel(str);
        }
    }

    //更新组队副本面板
    internal void rUpdateGroupBossCopyPanel(object body)
    {
        GroupBossPanel deatils = body as GroupBossPanel;

        scoreBG.gameObject.SetActive(true);
        // For example, a start time 45000 ms after now gives 45.
        countDownT = ((long)deatils.decStarTime - TimeUtil.getNowTick()) / 1000;
        decTotalTime = deatils.decTotalTime / 1000;

        xx.spriteName = deatils.star.ToString() + "x";

        //same stage with previous,power drop
        if (deatils.wave == satgeNum && star != deatils.star && deatils.wave != 5)
        {
            star = deatils.star;
            scoreLv = starContent[starContent.Count - 1];

            updatescoreLabel("0");
        }
        else
        {
            satgeNum = deatils.wave;
            star = deatils.star;

            scoreLv = starContent[deatils.star - 1];
        }
        refreshStage(deatils.kill);
    }

    /// <summary>
    /// 刷新当前关卡的信息
    /// </summary>
    private void refreshStage(int kill)
    {
        // Wave 1 reads order[0], so satgeNum must be at least 1 here.
        copyAimsLabel = TipsList[int.Parse(order[satgeNum - 1].ToString())].ToString();
        updateCopyAimsLabel(kill);
    }

    /// <summary>
    /// 需要目的地箭头
    /// </summary>
    public void rUpdateArrowEff()
    {
        // Polls every second starting now; the CancelInvoke in checkArrowAlert stops all pending
        // repeats of it by name.
        InvokeRepeating("checkArrowAlert", 0, 1);
    }

    /// <summary>
    /// Once the drop target is on screen and the scene has no drop thing, the arrow effect is
    /// created and polling stops.
    /// </summary>
    void checkArrowAlert()
    {
        //如果目标点在场景内
        if (FuBenManager.getInstance().isDropInScreen && !ThingUtil.isSceneContainDropThing())
        {
            createArrowEff();
            CancelInvoke("checkArrowAlert");
        }
    }
}
