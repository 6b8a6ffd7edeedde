/*
 * Shows the timed star rating for a limited-treasure copy: a score box with a star sprite,
 * countdown text and progress bar, plus a collapsible box with the tip for the current wave.
 * initUI builds the widgets and calls rUpdateStarInfo, which reads FuBenManager's
 * limitTreasureCopyInfo and resets the countdown; the mediator calls it again when new info
 * arrives. Update then counts the countdown down once per accumulated second and refreshes the bar
 * and text.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class CopyLimitTreasureInfo : BaseCopyInfoPanel
{
    /// <summary>
    /// Whole seconds until the next star loss; it goes negative once the time is up.
    /// </summary>
    long countDownT = 0;
    float decTotalTime = 0;
    /// <summary>
    /// Accumulates frame time so Update acts once per elapsed second.
    /// </summary>
    float oneSecond = 0;
    /// <summary>
    /// Ensures the time-up text is written only once.
    /// </summary>
    bool isFail = false;
    GameObject objParent;
    UISprite btnExpand;
    UILabel lblInfo;
    UILabel scoreLabel;
    /// <summary>
    /// Format string for the current star level; updatescoreLabel inserts the time into it.
    /// </summary>
    string scoreLv;
    UISprite xx;
    UIProgressBar pBar;
    List<object> lsTips;

    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new CopyLimitTreasureMediator(this));
    }

    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator(CopyLimitTreasureMediator.NAME);
    }

    protected override void initUI()
    {
        base.initUI();
        scoreBG = UICreate.createUISprite(gameObject, "board10", MainPanel.bottomLeft.transform.localPosition.x + 130-2, 160);

        scoreBG.SetDimensions(254, 72);
        
        //星星数
        xx = UICreate.createUISprite(scoreBG.gameObject,"1x" , -83, 5,null,atlas);
        xx.transform.localScale = new Vector3(0.3f, 0.3f);

        xx.depth = 1;

        // Before any info arrives, the label shows the first star string unformatted.
        scoreLv = GameCopyConst.COPY_START_STR[0];
        scoreLabel = UICreate.createLabelType(scoreBG.gameObject, scoreLv, 101, 0, 0, 1, 1, 20);
        scoreLabel.pivot = UIWidget.Pivot.TopLeft;
        scoreLabel.transform.localPosition = new Vector3(-40, 25);

        UISprite jdCaoBj = UICreate.createUISprite(scoreBG.gameObject, "jinducao", -1, -26, null, atlas);
        jdCaoBj.depth = 1;
        jdCaoBj.SetDimensions(236, 9);

        // The background and foreground widgets are attached so the progress bar can size the
        // foreground from its value.
        pBar = jdCaoBj.gameObject.AddComponent<UIProgressBar>();
        pBar.backgroundWidget = jdCaoBj;

        UISprite jdCao = UICreate.createUISprite(scoreBG.gameObject, "jindutiao2",-1, -26, null, atlas);
        jdCao.depth = 1;
        jdCao.SetDimensions(234, 7);

        pBar.foregroundWidget = jdCao;

        // Hidden until rUpdateStarInfo has data to show.
        scoreBG.gameObject.SetActive(false);

        objParent = new GameObject();
        objParent.name = "infoParent";
        objParent.transform.parent = gameObject.transform;
        objParent.transform.localPosition = Vector3.zero;
        objParent.transform.localScale = Vector3.one;

        spTitleBg = UICreate.createUISprite(objParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15, 34, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(30, 167);

        UILabel tip = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data,"name"), 107, -13, 0, 26, 200, 24);

        UISprite infoBG = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 137, 16);
        infoBG.SetDimensions(245, 170);
        infoBG.depth = 1;
        infoBG.gameObject.AddComponent<BoxCollider>().size = new Vector3(245, 170);
        // One tip per wave: lsTips[0] shows at the start, and rUpdateStarInfo later picks
        // lsTips[wave - 1].
        lsTips = data["tipsList"] as List<object>;

        lblInfo = UICreate.createLabelType(infoBG.gameObject, "", 101, 0, 0, 1, 1, 20);
        lblInfo.pivot = UIWidget.Pivot.TopLeft;
        lblInfo.transform.localPosition = new Vector3(-116, 75);
        lblInfo.depth = 2;
        lblInfo.spacingY = 7;
        lblInfo.text = lsTips[0].ToString();
        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0, 95, onArrowChange, MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(30, 50);

        rUpdateStarInfo();
    }

    private void onArrowChange(GameObject go)
    {
        UISprite us = go.GetComponent<UISprite>();
        if (us.spriteName == "renwulan_Btn1")
        {
            us.spriteName = "renwulan_Btn4right";
            TweenPosition.Begin(objParent, 0.1f, new Vector3(-300f, 0, 0)).method = UITweener.Method.Linear;
            TweenPosition.Begin(us.gameObject, 0.1f, new Vector3(300f, 95, 0)).method = UITweener.Method.Linear;
        }
        else
        {
            us.spriteName = "renwulan_Btn1";
            TweenPosition.Begin(objParent, 0.1f, new Vector3(0, 0, 0)).method = UITweener.Method.Linear;
            TweenPosition.Begin(us.gameObject, 0.1f, new Vector3(0, 95, 0)).method = UITweener.Method.Linear;
        }

    }

    /// <summary>
    /// With no info yet it does nothing, and the score box stays hidden. Otherwise a tick
    /// difference of 60000 gives countDownT 60; star 2 picks sprite "2x" and COPY_START_STR[1].
    /// </summary>
    internal void rUpdateStarInfo()
    {
        if (FuBenManager.getInstance().limitTreasureCopyInfo != null)
        {
            scoreBG.gameObject.SetActive(true);
            countDownT = ((long)FuBenManager.getInstance().limitTreasureCopyInfo.decStarTime - AssemblyCSharp.TimeUtil.getNowTick()) / 1000;
            decTotalTime = FuBenManager.getInstance().limitTreasureCopyInfo.decTotalTime / 1000;
            xx.spriteName = FuBenManager.getInstance().limitTreasureCopyInfo.star + "x";
            scoreLv = GameCopyConst.COPY_START_STR[FuBenManager.getInstance().limitTreasureCopyInfo.star - 1];
            lblInfo.text = lsTips[FuBenManager.getInstance().limitTreasureCopyInfo.wave - 1].ToString();
        }
    }

    /// <summary>
    /// An empty time means the countdown is over, so the fixed time-up text is shown instead of the
    /// formatted star line.
    /// </summary>
    void updatescoreLabel(string time)
    {
        if (scoreLabel == null)
            return;
        if (string.IsNullOrEmpty(time))
        {
            scoreLabel.text = LanUtil.getValue(310428);
        }
        else
        {
            scoreLabel.text = string.Format(scoreLv, time);
        }
    }


    /// <summary>
    /// On a frame that completes a second, countDownT drops by one and the bar becomes countDownT /
    /// decTotalTime (30 of 60 gives 0.5); the text is refreshed only while countDownT is 0 or more.
    /// On other frames, the first time countDownT is found negative, the time-up text is shown.
    /// </summary>
    void Update()
    {
        oneSecond += Time.deltaTime;
        if (oneSecond >= 1.0f)
        {
            // Subtracting instead of resetting to zero keeps the leftover fraction, so ticks stay
            // aligned with real seconds.
            oneSecond -= 1.0f;
            countDownT--;
            if (pBar != null)
            {
                pBar.value = countDownT / decTotalTime;
            }
            if (countDownT < 0)
                return;
            string time = DateUtil.MsToStr((int)countDownT, false);
            updatescoreLabel(time);

        }
        else
        {
            if (isFail == false && countDownT < 0)
            {
                updatescoreLabel("");
                isFail = true;
            }
        }
    }
}
