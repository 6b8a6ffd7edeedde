/*
 * Builds a skill copy panel in two parts. The first is a score box (star sprite, countdown label,
 * progress bar) that stays hidden until the first rSkillPanelInfo arrives. The second is a
 * collapsible tip board whose text is chosen per wave through the config lists "tipsOrder" and
 * "tipsList". rUpdateSkillCopyPanel reloads the scene config, sets the countdown, its total, the
 * star sprite and the score format string, then selects the stage tip. Update then counts down
 * once per accumulated second, moving the bar and reformatting the label.
 */
using AssemblyCSharp;
using PureMVC.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class jinengdianInfoPanel: BaseCopyInfoPanel
{
    GameObject infoParent;
    UISprite btnExpand;
    UILabel copyAims;
    string copyAimsLabel;
    UILabel titleLabel;
    UILabel scoreLabel;
    /// <summary>
    /// Format string from GameCopyConst.COPY_START_STR chosen by star level; {0} receives the
    /// formatted time.
    /// </summary>
    string scoreLv;
    UISprite xx;
    UIProgressBar pBar;
    /// <summary>
    /// Divisor for the bar fraction; it stays 0 until the first skill panel message sets it.
    /// </summary>
    float decTotalTime = 0f;
    /// <summary>
    /// Maps a wave to a tip: wave n shows TipsList[order[n-1]].
    /// </summary>
    List<object> order;
    List<object> TipsList;
    int satgeNum = 0;
    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new jinengdianInfoMediator(this));
    }
    protected override void removeMediator()
    {
        AppFacade.getInstance().RemoveMediator("faqiInfoMediator");
    }

    protected override void initUI()
    {
        base.initUI();

        scoreBG = UICreate.createUISprite(gameObject, "board10", MainPanel.bottomLeft.transform.localPosition.x + 130f - 10, 185f, null, null);
        scoreBG.SetDimensions(254, 72);
        // Its sprite name is later set to the star count plus "x", so star 2 gives "2x".
        xx = UICreate.createUISprite(scoreBG.gameObject, "1x", -83, 5, null, atlas);
        xx.transform.localScale = new Vector3(0.3f, 0.3f);
        xx.depth = 1;
        scoreLv = GameCopyConst.COPY_START_STR[0];
        scoreLabel = UICreate.createLabelType(scoreBG.gameObject, scoreLv, 101, 0, 0, 1, 1, 20);
        scoreLabel.pivot = UIWidget.Pivot.TopLeft;
        scoreLabel.transform.localPosition = new Vector3(-40, 25);


        UISprite b = UICreate.createUISprite(scoreBG.gameObject, "jinducao", -1, -26, null, atlas);
        b.depth = 1;
        b.SetDimensions(236, 9);
        pBar = b.gameObject.AddComponent<UIProgressBar>();
        pBar.backgroundWidget = b;
        

        UISprite f = UICreate.createUISprite(scoreBG.gameObject, "jindutiao2", -1, -26, null, atlas);
        f.depth = 1;
        f.SetDimensions(234, 7);
        pBar.foregroundWidget = f;
        // Kept hidden until rUpdateSkillCopyPanel supplies the countdown data.
        scoreBG.gameObject.SetActive(false);

        infoParent = new GameObject();
        infoParent.name = "infoParent";
        infoParent.transform.parent = gameObject.transform;
        infoParent.transform.localPosition = Vector3.zero;
        infoParent.transform.localScale = Vector3.one;
        spTitleBg = UICreate.createUISprite(infoParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15f, 34f, null, MyUISettings.atlas2);
        spTitleBg.SetDimensions(30, 167);
        titleLabel = UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -13, 0, 26, 200, 24);
        UISprite board = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 144f, 16f, null, null);
        board.SetDimensions(260, 180);
        board.depth = 1;
        BoxCollider boxCollider = board.gameObject.AddComponent<BoxCollider>();
        boxCollider.size = new Vector3(260, 218);
        copyAims = UICreate.createLabelType(board.gameObject, "", 101, 0, 0, 1, 1, 20);
        copyAims.pivot = UIWidget.Pivot.TopLeft;
        copyAims.transform.localPosition = new Vector3(-123, 75);
        copyAims.depth = 2;
        order = data["tipsOrder"] as List<object>;
        TipsList = data["tipsList"] as List<object>;
        // The starting tip is TipsList[order[0]]; with order [2,0,1] that is TipsList[2].
        copyAimsLabel = TipsList[int.Parse(order[0].ToString())].ToString();
        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0, 95, onArrowChange, MyUISettings.atlas2);
        btnExpand.depth = 2;
        btnExpand.SetDimensions(30, 50);
        updateCopyAimsLabel(0,0,0);
    }

    void onArrowChange(GameObject go)
    {
        UISprite arrow = go.GetComponent<UISprite>();
        if (arrow.spriteName == "renwulan_Btn1")
        {
            arrow.spriteName = "renwulan_Btn4right";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(-300, 0, 0));
            tp.method = UITweener.Method.EaseIn;
            TweenPosition tp1 = TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(300, 95, 0));
            tp1.method = UITweener.Method.EaseIn;
        }
        else
        {
            arrow.spriteName = "renwulan_Btn1";
            TweenPosition tp = TweenPosition.Begin(infoParent, 0.1f, new Vector3(0, 0, 0));
            tp.method = UITweener.Method.EaseIn;
            TweenPosition tp1 = TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(0, 95, 0));
            tp1.method = UITweener.Method.EaseIn;
        }
    }

    /// <summary>
    /// The arguments are ignored; the label simply shows the tip chosen by refreshStage.
    /// </summary>
    void updateCopyAimsLabel(int monsterNum,double goods1,int goods2)
    {
        copyAims.text = copyAimsLabel;
    }

    void updatescoreLabel(string time)
    {
        scoreLabel.text = string.Format(scoreLv, time);
    }
    /// <summary>
    /// Remaining count, decreased once per elapsed second in Update.
    /// </summary>
    long countDownT = 0;
    /// <summary>
    /// Carries leftover frame time between ticks: 0.6 plus 0.5 gives 1.1, which ticks once and
    /// leaves 0.1.
    /// </summary>
    float oneSecond = 0f;
    void Update()
    {
        oneSecond += Time.deltaTime;
        if (oneSecond >= 1)
        {
            oneSecond -= 1;
            // At most one decrement per frame; a frame longer than a second leaves the excess in
            // oneSecond for later frames.
            countDownT-=1;
            if (pBar != null)
            {
                // long divided by float gives a float; 30 left of a 120 total sets the bar to
                // 0.25.
                pBar.value = countDownT/ decTotalTime;
            }
            // After the count drops below zero the label stops changing, while the bar keeps being
            // updated above.
            if (countDownT < 0) return;
            string time = DateUtil.MsToStr((int)countDownT,false);
            updatescoreLabel(time);
        }
    }

    internal void rUpdateSkillCopyPanel(object body)
    {
        // The `as` cast yields null if the body is not a msg.SkillPanel.
        msg.SkillPanel val = body as msg.SkillPanel;
        scoreBG.gameObject.SetActive(true);
        // Re-reads the config for the current scene id, so the tip lists and title follow the
        // scene active at the time of the message.
        data = MapUtil.getSceneConfig(MapConfig.currSceneId);
        order = data["tipsOrder"] as List<object>;
        TipsList = data["tipsList"] as List<object>;
        // The difference is divided by 1000, so a gap of 90000 gives a countdown of 90.
        countDownT = ((long)val.decStarTime - TimeUtil.getNowTick()) / 1000;
        decTotalTime = val.decTotalTime/1000;
        titleLabel.text = JsonUtil.getString(data, "name");
        xx.spriteName = val.star + "x";
        // star is 1-based: star 1 selects COPY_START_STR[0], and star 0 would index -1 and throw.
        scoreLv = GameCopyConst.COPY_START_STR[val.star-1];
        refreshStage(val.wave);
    }
    /// <summary>
    /// wave is 1-based through order; wave 0 reads order[-1] and throws.
    /// </summary>
    void refreshStage(int wave)
    {
        satgeNum = wave ;
        copyAimsLabel = TipsList[int.Parse(order[satgeNum-1].ToString())].ToString();
        updateCopyAimsLabel(0, 0, 0);
    }
}
