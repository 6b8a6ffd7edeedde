/*
 * Builds the side tracker for the GodSoul copy on top of BaseCopyInfoPanel and keeps it in step
 * with GameCopyManager, which holds the shared fight state: step, guards left, drops, call type
 * and curStep. initUI creates the widgets once, sets isInit, runs updateInfo and registers onLoop
 * with the frame timer. After that, the mediator calls updateInfo whenever a fight-info
 * notification arrives. Button clicks route through onButton by GameObject name, and refresh and
 * boss calls end in "sGodSoulControl" notifications. onLoop counts the shown drop total up toward
 * the manager's total, and removeMediator takes that timer callback away again.
 */
using System.Collections;

using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class GodSoulCopyInfo : BaseCopyInfoPanel
{
    /// <summary>
    /// Set only at the end of initUI; updateInfo does nothing while it is false, so a fight-info
    /// notification arriving before the widgets exist is ignored.
    /// </summary>
    private bool isInit = false;
    private GameObject objParent;

    //展开伸缩
    private UISprite btnExpand;
    //自动战斗结束条件信息 
    private UILabel lblInfo;
    /// <summary>
    /// Format string from the copy's "tips" data, filled with step, monster count and exp in that
    /// order, both in initUI and in updateInfo.
    /// </summary>
    private string strInfo;
    //战利品
    private CustomInlayButton btnGain;
    private UILabel lblGain;
    //守卫
    private UILabel lblGuardNum;
    //召唤首领
    private UILabel lblCall;
    /// <summary>
    /// True while the iTween pulse on btnGain runs, so onLoop starts the pulse only once per
    /// stretch of counting up.
    /// </summary>
    private bool isTween = false;
    /// <summary>
    /// True while btnCall plays its effect; updateCalled checks it so the effect is started or
    /// stopped only when the state actually changes.
    /// </summary>
    private bool isFlash = false;
    private CustomInlayButton btnCall;
    private CustomInlayButton btnLeft;
    private CustomInlayButton btnRefesh;
    /// <summary>
    /// Drop count shown on btnGain; it lags behind GameCopyManager.totalSoulDrops and onLoop steps
    /// it up one at a time.
    /// </summary>
    private int curCount = 0;
    private UISprite spCount;
    private UILabel lblCount;

    private UISprite spGuide;
    private UILabel lblGuild;
    private UILabel lblBuildTip;
    private UILabel lblBossTip;

    protected override void registerMediator()
    {
        AppFacade.getInstance().RegisterMediator(new GodSoulCopyMediator(this));
    }

    protected override void removeMediator()
    {
        // onLoop was added to the frame timer in initUI; it is removed here together with the
        // mediator.
        FrameTimerManager.getInstance().remove(onLoop);
        AppFacade.getInstance().RemoveMediator(GodSoulCopyMediator.NAME);
    }

    protected override void initUI()
    {
        base.initUI();

        btnGain = UICreate.createCustomInlayButton(objBtns, "btnGain", "ndfb_icon4", "click_Mask", "", -186, -56, null, atlas.name);
        btnGain.onClick = onButton;
        lblGain = UICreate.createLabelType(btnGain.gameObject, "[b]×" + GameCopyManager.getInstance().totalSoulDrops + "[-]", 101, 0, -30, 1, 1, 22);
        lblGain.depth = 4;
        lblGain.gradientTop = new Color32(255, 235, 150, 255);
        lblGain.gradientBottom = new Color32(220, 130, 20, 255);
        lblGain.applyGradient = true;
        // Seeding the shown count with the current total makes drops already collected appear at
        // once, so only later drops are counted up by onLoop.
        curCount = GameCopyManager.getInstance().totalSoulDrops;

        // Drop breakdown popup, hidden until btnGain is clicked; toShowCount fills lblCount and
        // sizes it, and Update hides it on the next left press.
        spCount = UICreate.createUISprite(objBtns, "tips", 0, -100);
        spCount.depth = 5;
        spCount.pivot = UIWidget.Pivot.TopRight;
        spCount.transform.localPosition = new Vector3(-214, -78);

        UISprite spTips = UICreate.createUISprite(spCount.gameObject, "tipsj", -90, -30, null, null);
        spTips.depth = 6;
        spTips.SetDimensions(180, 34);
        UILabel lblTips = UICreate.createLabelType(spCount.gameObject, "[41ff00]" + LanUtil.getValue(181050) + "[-]", 101, -90, -26, 1, 1, 20);
        lblTips.depth = 6;

        lblCount = UICreate.createLabelType(spCount.gameObject, "", 101, 0, -40, 160, 1, 20);
        lblCount.depth = 7;
        // ResizeHeight lets the label grow with the number of drop lines, and toShowCount reads
        // that height back to size spCount.
        lblCount.overflowMethod = UILabel.Overflow.ResizeHeight;
        lblCount.spacingY = 8;
        lblCount.pivot = UIWidget.Pivot.TopLeft;
        lblCount.transform.localPosition = new Vector3(-150, -66);
        spCount.gameObject.SetActive(false);

        lblBuildTip = UICreate.createLabelType(this.gameObject, "[ffe600]" + LanUtil.getValue(181056) + "[-]", 101, 0, -50, 1, 1, 30);
        lblBuildTip.depth = 6;

        lblBossTip = UICreate.createLabelType(this.gameObject, "", 101, 0, -50, 1, 1, 30);
        lblBossTip.depth = 6;

        // btnLeft and lblGuardNum are created only if guards remain when the panel is built, so
        // both may stay null; updateInfo checks for that.
        if (GameCopyManager.getInstance().getGodSoulGuardLeft() != 0)
        {
            btnLeft = UICreate.createCustomInlayButton(objBtns, "btnLeft", "ndfb_icon2", "click_Mask", "", -346, -60, null, atlas.name);
            btnLeft.onClick = onButton;
            lblGuardNum = UICreate.createLabelType(btnLeft.gameObject, string.Format(LanUtil.getValue(181034), GameCopyManager.getInstance().getGodSoulGuardLeft()), 101, 0, -54, 1, 1, 20);
            lblGuardNum.depth = 4;
        }

        btnCall = UICreate.createCustomInlayButton(objBtns, "btnCall", "ndfb_icon1", "click_Mask", "", -266, -60, null, atlas.name);
        btnCall.onClick = onButton;
        lblCall = UICreate.createLabelType(btnCall.gameObject, LanUtil.getValue(181040), 101, 0, -54, 1, 1, 20);
        lblCall.depth = 4;

        btnRefesh = UICreate.createCustomInlayButton(objBtns, "btnRefesh", "ndfb_icon3", "click_Mask", "", -426, -60, null, atlas.name);
        btnRefesh.onClick = onButton;
        // The refresh button and build tip are shown only while the fight step is 0; toCall and
        // updateCalled use the button's visibility as their test for that state.
        btnRefesh.gameObject.SetActive(GameCopyManager.getInstance().getGodSoulFightStep() == 0);
        lblBuildTip.gameObject.SetActive(GameCopyManager.getInstance().getGodSoulFightStep() == 0);


        spGuide = UICreate.createUISprite(btnRefesh.gameObject, "z-xuanz4", 0, 0);
        spGuide.SetDimensions(200, 68);
        spGuide.transform.localPosition = new Vector3(-20, 0);
        spGuide.depth = 2;
        spGuide.transform.localEulerAngles = new Vector3(0, -156, 0);
        lblGuild = UICreate.createLabelType(btnRefesh.gameObject, LanUtil.getValue(181031), 101, -150, 0, 1, 1, 20);
        lblGuild.depth = 3;
        // The guide sprite and text over btnRefesh show only once no guards are left, and the two
        // ping-pong tweens below sway them sideways.
        spGuide.gameObject.SetActive(GameCopyManager.getInstance().getGodSoulGuardLeft() == 0);
        lblGuild.gameObject.SetActive(GameCopyManager.getInstance().getGodSoulGuardLeft() == 0);

        var tp = spGuide.gameObject.AddComponent<TweenPosition>();
        tp.style = UITweener.Style.PingPong;
        tp.duration = 2f;
        tp.from = new Vector3(-134, 0, 0);
        tp.to = new Vector3(-150, 0, 0);

        tp = lblGuild.gameObject.AddComponent<TweenPosition>();
        tp.style = UITweener.Style.PingPong;
        tp.duration = 2f;
        tp.from = new Vector3(-144, 0, 0);
        tp.to = new Vector3(-160, 0, 0);

        // objParent holds the whole info block so onArrowChange can slide it with a single tween.
        objParent = new GameObject();
        objParent.name = "infoParent";
        objParent.transform.parent = this.gameObject.transform;
        objParent.transform.localPosition = Vector3.zero;
        objParent.transform.localScale = Vector3.one;

        spTitleBg = UICreate.createUISprite(objParent, "rwl", MainPanel.bottomLeft.transform.localPosition.x + 130, 102, null, atlas);
        UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 101, 0, 0);

        UISprite spBg = UICreate.createUISprite(spTitleBg.gameObject, "board10", 0, -130);
        spBg.SetDimensions(260, 218);
        spBg.depth = 1;
        spBg.gameObject.AddComponent<BoxCollider>().size = new Vector3(260, 218);


        strInfo = JsonUtil.getString(data, "tips");

        lblInfo = UICreate.createLabelType(spBg.gameObject, string.Format(strInfo, GameCopyManager.getInstance().getGodSoulFightStep(), GameCopyManager.getInstance().getGodSoulFightMonsterNum(), GameCopyManager.getInstance().getGodSoulFightExp()), 101, 0, 0);
        lblInfo.pivot = UIWidget.Pivot.TopLeft;
        lblInfo.transform.localPosition = new Vector3(-120, 96);
        lblInfo.depth = 2;

        // The starting sprite name is not one onArrowChange tests for, so the first click takes
        // its else branch.
        btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "btn_left", 108, 0, onArrowChange, null);
        btnExpand.depth = 2;

        isInit = true;

        updateInfo();
        // Starts the repeating onLoop callback; removeMediator removes it.
        FrameTimerManager.getInstance().add(5, 0, onLoop, null);
    }


    /// <summary>
    /// Dispatches on the names given to each button in initUI; any other name, here btnGain, opens
    /// the drop breakdown.
    /// </summary>
    private void onButton(GameObject go)
    {
        if (go.name == "btnRefesh")
        {
            toRefresh();
        }
        else if (go.name == "btnCall")
        {
            toCall();
        }
        else if (go.name == "btnLeft")
        {
            toBuild();
        }
        else
        {
            toShowCount();
        }
    }

    /// <summary>
    /// While guards are still standing, the player must confirm in a dialog formatted with the
    /// guard count before "sGodSoulControl" with 0 is sent. Without guards, it is sent at once.
    /// Either way btnRefesh is hidden, and only the confirmed path also refreshes the call button
    /// state.
    /// </summary>
    private void toRefresh()
    {
        if (GameCopyManager.getInstance().getGodSoulGuardLeft() > 0)
        {
            MyAlert.cancelEnable = true;
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(181030), GameCopyManager.getInstance().getGodSoulGuardLeft()), () =>
            {
                AppFacade.getInstance().SendNotification("sGodSoulControl", 0);
                btnRefesh.gameObject.SetActive(false);
                updateCalled();
            }, "");
        }
        else
        {
            AppFacade.getInstance().SendNotification("sGodSoulControl", 0);
            btnRefesh.gameObject.SetActive(false);
        }
    }

    private void Update()
    {
        // Any left mouse press anywhere closes the breakdown popup.
        if (Input.GetMouseButtonDown(0) && spCount != null && spCount.gameObject.activeSelf)
        {
            spCount.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// While btnRefesh is visible, a call is refused with a floating message. Otherwise a cost
    /// dialog opens whose first button runs toCallBoss. When the boss is not yet called,
    /// godSoulCallType is set to 1. On later calls the type keeps whatever value it already had and
    /// the dialog uses a different message. godSoulBossCallFlag, written in updateCalled, goes
    /// along to the dialog.
    /// </summary>
    private void toCall()
    {
        if (btnRefesh.gameObject.activeSelf)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(181035));
        }
        else if (!GameCopyManager.getInstance().isGodSoulBossCalled())
        {
            GameCopyManager.getInstance().godSoulCallType = 1;
            CostAlert.GetInstance().SetBtn1(toCallBoss);
            CostAlert.GetInstance().ShowCust(CostAlertType.TASK_GOD_SOUL, LanUtil.getValue(181036), LanUtil.getValue(181048), 122, GameCopyManager.getInstance().godSoulBossCallFlag);
        }
        else
        {
            CostAlert.GetInstance().SetBtn1(toCallBoss);
            CostAlert.GetInstance().ShowCust(CostAlertType.TASK_GOD_SOUL, LanUtil.getValue(181037), LanUtil.getValue(181048), 122, GameCopyManager.getInstance().godSoulBossCallFlag);
        }
    }

    private void toCallBoss(GameObject go)
    {
        // Sends the type chosen in toCall, so the same notification name serves both refresh (0,
        // from toRefresh) and boss calls.
        AppFacade.getInstance().SendNotification("sGodSoulControl", GameCopyManager.getInstance().godSoulCallType);
    }

    private void toBuild()
    {
        // A zero vector means no build position was found, and then nothing happens.
        Vector2 build = GameCopyManager.getInstance().findGodSoulBuildPos();
        if (!build.Equals(Vector2.zero))
        {
            // A running auto-hook is stopped before moving, and godSoulHookByBuild records that
            // the stop came from here.
            if (GlobalVar.hooking == true)
            {
                GameCopyManager.getInstance().godSoulHookByBuild = true;
                HookControl.Instance.Stop();
            }
            // The target is 10 units left of the build in x, in the current scene.
            WorldMapUtil.endVo = new BaseVo() { sceneId = MapConfig.currSceneId, posX = (int)build.x - 10, posY = (int)build.y };
            WorldMapUtil.move(WorldMapUtil.endVo);
        }

    }

    /// <summary>
    /// Adds one line for each quality 1 to 5 that has drops, colored by ToolUtil.getColorString for
    /// that quality and using text key 181041 + i. For example, godSoulDropsTotal[3] = 2 adds a
    /// line from key 181043 with the count 2. Index 0 comes last, colored by a fixed item's color
    /// and with no trailing newline. godSoulDropsTotal needs at least six entries.
    /// </summary>
    private void toShowCount()
    {
        if (!spCount.gameObject.activeSelf)
        {
            spCount.gameObject.SetActive(true);
        }
        string str = "";
        for (int i = 0; i < 5; i++)
        {
            if (GameCopyManager.getInstance().godSoulDropsTotal[i + 1] > 0)
            {
                str = str + "[" + ToolUtil.getColorString(i + 1) + "]" + string.Format(LanUtil.getValue(181041 + i), GameCopyManager.getInstance().godSoulDropsTotal[i + 1]) + "[-]" + "\n";
            }
        }
        if (GameCopyManager.getInstance().godSoulDropsTotal[0] > 0)
        {
            str = str + "[" + ToolUtil.getColorString(ToolUtil.getItemColor("3990040000012")) + "]" + string.Format(LanUtil.getValue(181046), GameCopyManager.getInstance().godSoulDropsTotal[0]) + "";
        }
        // With no drops at all, a fallback text replaces the empty string.
        str = string.IsNullOrEmpty(str) ? LanUtil.getValue(181052) : str;
        lblCount.text = str;
        // The popup height follows the label: a 100-pixel-high label gives a 180 by 180 sprite.
        spCount.SetDimensions(180, lblCount.height + 80);
    }

    /// <summary>
    /// Toggles by the arrow's current sprite: on "renwulan_Btn1" it slides objParent 300 left and
    /// moves the arrow to x 190; any other name sends both back to 0 and 108.
    /// </summary>
    private void onArrowChange(GameObject go)
    {
        UISprite arrow = go.GetComponent<UISprite>();
        if (arrow.spriteName == "renwulan_Btn1")
        {
            arrow.spriteName = "renwulan_Btn4right";
            TweenPosition.Begin(objParent, 0.1f, new Vector3(-300, 0, 0)).method = UITweener.Method.EaseIn;
            TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(190, 0, 0)).method = UITweener.Method.EaseIn;
        }
        else
        {
            arrow.spriteName = "renwulan_Btn1";
            TweenPosition.Begin(objParent, 0.1f, new Vector3(0, 0, 0)).method = UITweener.Method.EaseIn;
            TweenPosition.Begin(arrow.gameObject, 0.1f, new Vector3(108, 0, 0)).method = UITweener.Method.EaseIn;
        }
    }

    /// <summary>
    /// Re-reads GameCopyManager and refreshes every widget; the mediator calls it on each
    /// "rGodSoulFightInfi", and initUI calls it once.
    /// </summary>
    public void updateInfo()
    {
        if (isInit)
        {
            lblInfo.text = string.Format(strInfo, GameCopyManager.getInstance().getGodSoulFightStep(), GameCopyManager.getInstance().getGodSoulFightMonsterNum(), GameCopyManager.getInstance().getGodSoulFightExp());

            btnRefesh.gameObject.SetActive(GameCopyManager.getInstance().getGodSoulFightStep() == 0);
            lblBuildTip.gameObject.SetActive(GameCopyManager.getInstance().getGodSoulFightStep() == 0);

            spGuide.gameObject.SetActive(GameCopyManager.getInstance().getGodSoulGuardLeft() == 0);
            lblGuild.gameObject.SetActive(GameCopyManager.getInstance().getGodSoulGuardLeft() == 0);

            // Once guards reach zero, btnLeft is hidden, if it was ever created.
            if (GameCopyManager.getInstance().getGodSoulGuardLeft() != 0 && lblGuardNum != null)
            {
                lblGuardNum.text = string.Format(LanUtil.getValue(181034), GameCopyManager.getInstance().getGodSoulGuardLeft());
            }
            else if (btnLeft != null)
            {
                btnLeft.gameObject.SetActive(false);
            }

            updateCalled();

            // A shown count of 0 jumps straight to the total, so the count-up in onLoop only plays
            // from a non-zero start.
            if (curCount == 0)
            {
                curCount = GameCopyManager.getInstance().totalSoulDrops;
            }
            lblGain.text = "[b]×" + curCount + "[-]";

            // curStep is the last step this method saw. When the step changes to a positive value,
            // a banner with that step is shown and a timer callback clears it. Writing curStep at
            // the end makes the banner show once per change. Because curStep lives in
            // GameCopyManager, it outlasts this panel.
            if (GameCopyManager.getInstance().curStep != GameCopyManager.getInstance().getGodSoulFightStep() && GameCopyManager.getInstance().getGodSoulFightStep() > 0)
            {
                lblBossTip.text = "[ffe600]" + string.Format(LanUtil.getValue(181057), GameCopyManager.getInstance().getGodSoulFightStep()) + "[-]";
                FrameTimerManager.getTimer("default").add(10, 1, () =>
                {
                    lblBossTip.text = "";
                }, null);
            }

            GameCopyManager.getInstance().curStep = GameCopyManager.getInstance().getGodSoulFightStep();
        }

    }

    /// <summary>
    /// Each call moves curCount one step toward totalSoulDrops; for example, a total going from 10
    /// to 13 shows 11, 12, 13 over three calls. The pulse on btnGain starts from scale 1.2 on the
    /// first step and is stopped and reset to scale 1 once the count has caught up.
    /// </summary>
    private void onLoop()
    {
        if (curCount < GameCopyManager.getInstance().totalSoulDrops)
        {
            curCount += 1;
            lblGain.text = "[b]×" + curCount + "[-]";
            if (!isTween)
            {
                btnGain.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                isTween = true;

                Hashtable hash = new Hashtable();

                hash.Add("scale", new Vector3(1, 1, 1));
                hash.Add("delay", 0);
                hash.Add("time", 0.2f);
                hash.Add("easetype", iTween.EaseType.linear);
                hash.Add("loopType", "pingPong");
                iTween.ScaleTo(btnGain.gameObject, hash);
            }
        }
        else
        {
            iTween.Stop(btnGain.gameObject);
            btnGain.transform.localScale = new Vector3(1, 1, 1);
            isTween = false;
        }
    }
    /// <summary>
    /// Puts the call button into one of three states. If the boss is already called, the label gets
    /// a color tag and the effect goes off. In auto mode, the label shows 181039 and the effect
    /// goes off. Otherwise the label is empty and the effect starts once btnRefesh is hidden. The
    /// auto flag is then copied into godSoulBossCallFlag for toCall.
    /// </summary>
    private void updateCalled()
    {
        if (GameCopyManager.getInstance().isGodSoulBossCalled())
        {
            lblCall.text = "[ff1400]" + LanUtil.getValue(181040) + "[-]";
            if (isFlash)
            {
                isFlash = false;
                btnCall.playEffects(false);
            }
        }
        else if (GameCopyManager.getInstance().isGodSoulIsAuto())
        {
            lblCall.text = LanUtil.getValue(181039);
            if (isFlash)
            {
                isFlash = false;
                btnCall.playEffects(false);
            }
        }
        else
        {
            lblCall.text = "";
            if (btnRefesh.gameObject.activeSelf == false && isFlash == false)
            {
                isFlash = true;
                btnCall.effectName = "GUI_mainicon2";
                btnCall.playEffects(true, 6);
            }
        }
        GameCopyManager.getInstance().godSoulBossCallFlag = GameCopyManager.getInstance().isGodSoulIsAuto();
    }
}
