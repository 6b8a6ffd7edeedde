/*
 * Shows the end-of-dungeon result popup, and in most cases a four-card reward pick after it. Start
 * loads the fuben atlas asynchronously and builds the base panel in the load callback. setData can
 * arrive before or after that load; isCreate decides whether it runs at once or is replayed from
 * the callback. The ShowStar coroutine reveals the stars and then calls initUI2, which lays out
 * time, rewards, experience, currency and pass conditions, plus a countdown that clicks the button
 * by itself. The OK button either exits or runs initUI3, which replaces everything with the card
 * screen; Update bounces the cards in turn until one is picked, and setCardData fills them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class FuBenOverPopup : Popup
{
    /// <summary>
    /// Set by initUI2 once the reward panels exist. Update then fades the panels in one by one,
    /// advancing alphaIndex, and clears this flag after the last panel.
    /// </summary>
    private bool isAlphaChange = false;
    private int alphaIndex = 0;
    private GameObject content;
    private GameObject effect;
    /// <summary>
    /// True once the atlas callback in Start has built the base content. setData checks it so that
    /// early data waits for that callback instead of touching widgets that do not exist yet.
    /// </summary>
    private bool isCreate = false;
    private UISprite starBg;
    private UILabel lblExp;
    private UILabel mmoney;
    private UILabel lblAiScore;
    private bool selected = false;
    private UISprite star1;
    private UISprite star2;
    private UISprite star3;
    private bool isMultAward = false;
    private UISprite[] stars;
    private UIPanel[] alphaControl;
    private ScrollContainer toolContainer;
    private Image role_bg;
    /// <summary>
    /// Card bounce state read by Update. isJumpCard runs the animation, jumpCardIndex picks which
    /// of the four cards moves, and state is +1 while the card rises and -1 while it falls.
    /// </summary>
    private bool isJumpCard = false;
    private int jumpCardIndex = 0;
    private int state = 1;
    /// <summary>
    /// Movement factor passed to Translate each frame, and the local y that a rising card must pass
    /// before it turns back down to its rest height of -70.
    /// </summary>
    public float time = 0.05f;
    public int y = -50;
    private FuBenOverMediator mediator;
    /// <summary>
    /// Per-tick increment and running total for the counting-up labels. initUI2 sets each step to a
    /// sixtieth of the final amount, and cal adds it once per tick.
    /// </summary>
    private float step = 1.0f;
    private float curExp = 0.0f;

    private float moneystep = 1.0f;
    private float curmoney = 0.0f;

    private float aiStep = 1.0f;
    private float aiScore = 0.0f;

    private UISprite btnContinue;

    private UISprite btnOkOrLeave;
    private UILabel lblOkOrLeave;

    /// <summary>
    /// The result message is kept so the layout can still be built if it arrives before the atlas
    /// has loaded.
    /// </summary>
    private Proto.Proto80400906 data = null;
    //翻牌部分
    private List<PlayCard> list;

    private UIAtlas atlas;

    /// <summary>
    /// Ticks left on the auto-click countdown shown on the OK or leave button. prefix holds the
    /// button text that the number is appended to.
    /// </summary>
    private int count = 10;

    private Dictionary<string, object> config;
    private string prefix;

    /// <summary>
    /// When false, a zhenmo dungeon leaves straight from the OK button without showing the card
    /// screen.
    /// </summary>
    public static bool isShowCard = true;

    protected void Start()
    {
        PopupUtil.SetTransparentBgAlpha((float)185f/255f);
        // Everything that needs the atlas is built inside this callback, so it runs after Start
        // returns; the lines after this call run first.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fubenAtlas", "").Replace("?", ""), (param) =>
        {
            atlas = param.uiatlas;

            content = UICreate.createGameObject(this.gameObject, 0, 0, -50);
            content.name = "content";

            UIPanel panel = content.AddComponent<UIPanel>();
            panel.renderQueue = UIPanel.RenderQueue.StartAt;
            // The panel draws from a fixed render queue and one depth above the parent, so it sits
            // over the popup background.
            panel.startingRenderQueue = 3300;
            panel.depth = getParentDepth() + 1;

            toolContainer = UICreate.createScrollContainer(content);
            toolContainer.setSize(825, 150);
            toolContainer.setLocation(-240 - 100, -100 + 29, 0);
            toolContainer.dragable = true;
            toolContainer.setDepth(this.getParentDepth());

            // Public boss results get a victory sprite. Every other dungeon gets the star
            // background that ShowStar fills later.
            if (FuBenUtil.isGongBoss())
                UICreate.createUISprite(content, "victory", 0, 225, null, atlas);
            
            if (!FuBenUtil.isGongBoss()) {//公共BOSS没有奖励星
                starBg = UICreate.createUISprite(content, "star_bg", 17, 175, null, atlas);

            }
            //创建光效
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("script_halo", "effects"), LoadSuccessEffectComplete,
                    "script_halo", null, null);
            isCreate = true;
            // setData may already have stored data while the atlas was loading and returned early,
            // so it is replayed here.
            if (data != null)
                this.setData(data);
        });

        this.transform.localScale = Vector3.one;
        this.w = 1136;
        this.h = 640;
        this.OnLaterStart();
        // Stretches the parent's collider so that it covers the full screen size.
        BoxCollider box = this.transform.parent.GetComponent<BoxCollider>();
        if (box != null)
        {
            box.size = new Vector3(MainWinUtil.fullScreenWidth, MainWinUtil.fullScreenHeight);
        }
    }

    /// <summary>
    /// 创建界面，界面结构first
    /// </summary>
    private void initUI2()
    {

        // Sets each star to full size in case its scale-in tween from ShowStar has not finished
        // yet.
        if (!FuBenUtil.isGongBoss())
        {
            //展示奖励星
            for (int i = 0; i < data.star_level; i++)
            {
                stars[i].transform.localScale = Vector3.one;
            }
        }
        //计时
        UILabel lblTime = UICreate.createLabel(
            content,
            TimeTransform.getInstance().transSeconds5(data.used_tick), -178, 26);
        lblTime.fontSize = 30;
        lblTime.color = Color.white;
        lblTime.effectStyle = UILabel.Effect.None;
        lblTime.effectColor = new Color((float)0x43 / 255, (float)0x09 / 255, (float)0x8b / 255);
        lblTime.effectDistance = new Vector2(2, 1);
        //计时标志
        UISprite spLishiji = UICreate.createUISprite(content, "time_la", -246, 28, null, atlas);

        UISprite bgUISprite = UICreate.createUISprite(content, "award_bg", 0, -63, null, atlas);
        bgUISprite.SetDimensions(600, 130);
        // The drag scale of (1,0,0) limits dragging of the reward row to the horizontal axis.
        toolContainer.content.clipRange = new Vector4(335, 0, toolContainer.w, toolContainer.h);
        toolContainer.dragPanel.scale = new Vector3(1f, 0f, 0f);
        // With more than five rewards, the drag collider is widened to cover the whole row at 150
        // per item; for example, 8 items give a width of 1200.
        if (data.item.Count > 5)
        {
            var box1 = toolContainer.dragPanel.gameObject.GetComponent<BoxCollider>();
            box1.center = new Vector3((data.item.Count * 15) / 2, 0, 0);
            box1.size = new Vector3((data.item.Count * 150), 150, 0);

        }
        // With five or fewer rewards, the row is centred instead. For 3 items the container moves
        // to x = 70 - 450/2 = -155.
        if (data.item.Count < 6)
        {
            toolContainer.setLocation(70 - (data.item.Count * 150) / 2, -71, 0);
        }

        // Each reward gets its own UIPanel starting at alpha 0, so Update can raise them one after
        // another.
        alphaControl = new UIPanel[data.item.Count];
        isAlphaChange = true;
        for (int i = 0; i < data.item.Count; i++)
        {
            // Id 102 is rewritten to another item id before it is packed into a ToolVO, so it is
            // shown as that item.
            if (data.item[i].id == 102)
                data.item[i].id = 207000003;
            ToolVO tvo = new ToolVO();
            tvo = MoreUtil.PackVo((data.item[i].id).ToString());
            // Any nonzero bind flag from the message is stored as 2.
            tvo.bind = (data.item[i].bind == 0) ? 0 : 2;
            tvo.counts = data.item[i].amount;

            ToolImage ti = UICreate.create<ToolImage>(toolContainer.content.gameObject, 0, 0, 0);
            ti.Value = tvo;
            ti.cellType = PackConfig.cellClickType.DEFAULT;
            ti.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            // Items sit 150 apart inside the scroller, the same width used for the collider and
            // the centring above.
            ti.setLocation(i * 150, 20, 0);

            alphaControl[i] = ti.gameObject.AddComponent<UIPanel>();
            alphaControl[i].alpha = 0;
            alphaControl[i].depth = getParentDepth() + 2;

            // The name is wrapped in a colour tag looked up from the item's colour value.
            UILabel toolname = UICreate.createLabel(ti.gameObject, "[" + ToolUtil.QuasInt[tvo.color] + "]" + tvo.name + "[-]", 0, 0);
            toolname.pivot = UIWidget.Pivot.Center;
            toolname.transform.localPosition = new Vector3(0, -55, 0);
        }


        //经验
        int curLvl = PlayerData.getInstance().data.lvl;
        UILabel lvl = UICreate.createLabel(content, "[6ce170]" + "Lvl " + curLvl + "[-]", -250, -157);
        lvl.fontSize = 25;
        // A level above 1000 is shown through a formatted string of thousands and remainder, and
        // the remainder alone becomes the config key. For example, 1025 is shown from 1 and 25 and
        // looks up "25.0".
        if (curLvl > 1000)
        {
            lvl.text = string.Format(LanUtil.getValue(110300), curLvl / 1000, curLvl % 1000);
            lvl.transform.localPosition = new Vector3(-250 - 69, -157, 0);
            curLvl = curLvl % 1000;
        }
        Dictionary<string, object> levelConfig = (ConfigManager.getInstance().getMiniJson("level") as Dictionary<string, object>);
        ProgressBar expBar = UICreate.createProgressBar(content);
        expBar.setLocation(-170, -157);
        // Experience needed for the level. If this comes back as zero, the bar reads 100%.
        long max = JsonUtil.getInt64(levelConfig, curLvl + ".0");
        long play_exp = PlayerData.getInstance().data.exp;
        expBar.setMax(max);
        expBar.setValue(PlayerData.getInstance().data.exp);
        // The percentage is clamped to 0..100; for example, 450 exp of a 1000 maximum gives 45%.
        int per = (int)(max == 0 ? 100 : (play_exp * 100 / max));
        if (per < 0)
            per = 0;
        if (per > 100)
            per = 100;
        expBar.setText(per + "%");
        expBar.setSize(350, 25);

        //获得经验
        UISprite spExp = UICreate.createUISprite(content, "expepe", -43, 28, null, atlas);
        spExp.SetDimensions(64, 28);
        lblExp = UICreate.createLabel(content, "0", -4, 26);
        lblExp.fontSize = 30;
        lblExp.color = Color.white;
        lblExp.effectStyle = UILabel.Effect.None;
        lblExp.effectColor = new Color((float)0x43 / 255, (float)0x09 / 255, (float)0x8b / 255);
        lblExp.effectDistance = new Vector2(2, 1);

        //获得铜钱
        UISprite spMoney = UICreate.createUISprite(content, "mmoney", 187, 28, null, atlas);
        spMoney.SetDimensions(64, 28);
        mmoney = UICreate.createLabel(content, "mmoney", 223, 26);
        mmoney.fontSize = 30;
        mmoney.color = Color.white;
        mmoney.effectStyle = UILabel.Effect.None;
        mmoney.effectColor = new Color((float)0x43 / 255, (float)0x09 / 255, (float)0x8b / 255);
        mmoney.effectDistance = new Vector2(2, 1);
        mmoney.text = data.copper.ToString();

        //获得积分
        UISprite spAiScore = UICreate.createUISprite(content, "jifen", 187, 28, null, atlas);
        spAiScore.SetDimensions(64, 28);
        lblAiScore = UICreate.createLabel(content, "lblAiScore", 223, 26);
        lblAiScore.fontSize = 30;
        lblAiScore.color = Color.white;
        lblAiScore.effectStyle = UILabel.Effect.None;
        lblAiScore.effectColor = new Color((float)0x43 / 255, (float)0x09 / 255, (float)0x8b / 255);
        lblAiScore.effectDistance = new Vector2(2, 1);
        lblAiScore.text = data.ai_score.ToString();

        // Zhenmo dungeons show only the score counter. All other dungeons show experience and
        // copper and hide the score.
        if (FuBenUtil.isZhenMoFuben(0))
        {
            spMoney.gameObject.SetActive(false);
            mmoney.gameObject.SetActive(false);
            lblExp.gameObject.SetActive(false);
            spExp.gameObject.SetActive(false);
        }
        else
        {
            lblAiScore.gameObject.SetActive(false);
            spAiScore.gameObject.SetActive(false);
        }

        // cal adds these steps on each tick of a frame timer given a count of 60, and overCal then
        // writes the exact totals so any rounding in the steps does not stay on screen. The timer
        // starts only when experience was gained; otherwise the experience label keeps "0" while
        // copper and score already show their totals.
        step = data.exp / 60;
        moneystep = data.copper / 60;
        aiStep = data.ai_score / 60;
        curExp = 0f;
        curmoney = 0f;
        aiScore = 0f;
        if (data.exp > 0)
            FrameTimerManager.getInstance().add(1, 60, cal, overCal);

        // Scene ids are grouped by hundreds for config lookups. For example, 20531 becomes 20500,
        // giving keys such as "20500.star_lvl.0".
        int sceneId = PlayerData.getInstance().data.sceneId / 100 * 100;
        config = ConfigManager.getInstance().getMiniJson("fuben") as Dictionary<string, object>;
        int pass_time_score = JsonUtil.getInt(config, sceneId + ".star_lvl.0");
        int level_up_score = JsonUtil.getInt(config, sceneId + ".star_lvl.1");

        // Shows two stars beside the second threshold and three stars beside the first; both
        // values are formatted as times.
        if (!FuBenUtil.isGongBoss())
        {
            ShowPassCondition(2, -200, -203, 35, TimeTransform.getInstance().transSeconds5(level_up_score));

            ShowPassCondition(3, 70, -203, 35, TimeTransform.getInstance().transSeconds5(pass_time_score));
        }
        if (FuBenUtil.isBeastIsland())
        {
            // Beast island shows the rescue count, or a different text when the count is zero.
            if (data.rescue_amount != 0)
                UICreate.createNormalLabel(this.gameObject, string.Format(LanUtil.getValue(110301), data.rescue_amount), -177, -241, 300, 30, 20);
            else
                UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(110302), -177, -241, 300, 30, 20);
        }

        //显示按钮图片
        btnOkOrLeave = UICreate.createUISprite(content, "btn_bg", 447, -245, OnClick, atlas);
        // OnClick dispatches on the GameObject name, so this name selects the OK branch.
        btnOkOrLeave.name = "ok";

        lblOkOrLeave = UICreate.createLabel(btnOkOrLeave.gameObject, LanUtil.getValue("100203") + "(" + count + ")", 0, 0);
        btnOkOrLeave.depth = 1;
        prefix = LanUtil.getValue("100203");
        lblOkOrLeave.pivot = UIWidget.Pivot.Center;
        lblOkOrLeave.depth = 2;
        lblOkOrLeave.fontSize = 25;
        lblOkOrLeave.transform.localPosition = Vector3.zero;

        // Starts the countdown. onTimer lowers count from 10 on each tick and clicks this button
        // itself when it reaches zero.
        FrameTimerManager.getTimer("default").add(1, 0, onTimer);
    }

    /// <summary>
    /// Draws num stars, gap apart from start_x, then places the text just after them at start_x +
    /// num * gap. For example, 3 stars from 70 with gap 35 put the text at 175.
    /// </summary>
    private void ShowPassCondition(int num, int start_x, int y, int gap, string str)
    {
        for (int k = 0; k < num; k++)
        {
            //通关条件分析
            UISprite star = UICreate.createUISprite(content, "star",
                start_x + k * gap, y, null, atlas);
            star.SetDimensions(40, 40);
        }
        UILabel label = UICreate.createLabel(content,
            str,
            start_x + num * gap, y);
        label.color = Color.white;
        label.effectStyle = UILabel.Effect.None;
        label.effectColor = new Color((float)0x43 / 255, (float)0x09 / 255, (float)0x8b / 255);
        label.effectDistance = new Vector2(2, 1);
        label.fontSize = 25;
    }
    /// <summary>
    /// 添加备选关卡的界面
    /// </summary>
    private void initUI3()
    {
        // Removes the halo effect and the whole result layout; every widget from initUI2 goes with
        // content, so only the card screen built below remains.
        Object.Destroy(effect);
        Object.Destroy(content);
        content = UICreate.createGameObject(this.gameObject, 0, 0, -50);
        content.name = "content";

        //创建光效
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("script_starjump", "effects"), LoadSuccessEffectComplete, 
                "script_starjump",null,null);

        // The starjump effect requested just above starts the card bounce from
        // LoadSuccessEffectComplete once it has loaded.
        UISprite select = UICreate.createUISprite(content, "turn_card", 0, 150, null, atlas);
        UISprite back = UICreate.createUISprite(content, "award_bg", 0, -65, null, atlas);
        back.SetDimensions(1000, 300);

        UISprite destine = UICreate.createUISprite(content, "turnoff", 0, 253, null, atlas);

        list = new List<PlayCard>();
        // Four cards sit at x = -285 + i * 190, that is -285, -95, 95 and 285. Update and
        // StopStarJump snap cards back to these same slots.
        for (int i = 0; i < 4; i++)
        {
            PlayCard card = UICreate.create<PlayCard>(content, 0, 0, 0);
            card.transform.localPosition = new Vector3(-285 + i * 190, -70, -1);
            card.onClick = onClickCard;
            list.Add(card);
        }

        int sceneId = PlayerData.getInstance().data.sceneId;
        // type is 1 when the configured type of this scene group equals localized text 102318.
        int type = JsonUtil.getString(config,
                                        (sceneId / 100 * 100)
                                         + ".type")
                                        == LanUtil.getValue("102318") ? 1 : 0;
        // The continue button exists only for zhanyao dungeons or type 1, and never in scenes
        // 20531 and 20131. It stays hidden until a card is picked.
        if ((FuBenUtil.isZhanYaoFuBen(0) || type == 1) &&
            sceneId != 20531 && sceneId != 20131)
        {
            btnContinue = UICreate.createUISprite(content, "btn_bg", 470, -75, OnClick, atlas);
            btnContinue.name = "continue";
            btnContinue.depth = 1;
            UILabel temp = UICreate.createLabel(btnContinue.gameObject, LanUtil.getValue("102319"), 0, 0);
            // Outside zhanyao, the label changes and sFubenList is sent. onLeftTime can then tint
            // the button when no attempts are left.
            if (!FuBenUtil.isZhanYaoFuBen(0))
            {
                temp.text = LanUtil.getValue("102320");

                AppFacade.getInstance().SendNotification("sFubenList");
            }
            temp.depth = 2;
            temp.pivot = UIWidget.Pivot.Center;
            temp.fontSize = 25;
            temp.transform.localPosition = Vector3.zero;

            btnContinue.gameObject.SetActive(false);
        }


        // The leave button restarts the countdown from 10 with its own prefix; when it expires,
        // OnClick runs onExit.
        count = 10;
        btnOkOrLeave = UICreate.createUISprite(content, "btn_bg", 447, -245, OnClick, atlas);
        btnOkOrLeave.name = "leave";
        btnOkOrLeave.depth = 1;
        btnOkOrLeave.transform.localPosition = new Vector3(470, -256);
        lblOkOrLeave = UICreate.createLabel(btnOkOrLeave.gameObject, LanUtil.getValue("102321") + "(" + count + ")", 0, 0);
        lblOkOrLeave.pivot = UIWidget.Pivot.Center;
        lblOkOrLeave.depth = 2;
        lblOkOrLeave.fontSize = 25;
        lblOkOrLeave.transform.localPosition = Vector3.zero;
        prefix = LanUtil.getValue("102321");
        FrameTimerManager.getTimer("default").add(1, 0, onTimer);
    }

    /// <summary>
    /// Finds the entry for the current scene group, with sceneId rounded down to hundreds, and
    /// stops at the first match. With no attempts left, the continue button is tinted away from
    /// white, which onContinue treats as disabled.
    /// </summary>
    public void onLeftTime(Proto.Proto50400918 list)
    {
        int sceneId = PlayerData.getInstance().data.sceneId;
        foreach (Proto.ProtoScriptInfo infos in list.script_list)
        {
            if (infos.script_sort == sceneId / 100 * 100)
            {
                if (infos.left_times == 0)
                    btnContinue.color = new Color(0, 1, 1);
                break;
            }
        }
    }

    private void LoadSuccessEffectComplete(LoadParam param)
    {
        // The asset name travels in customParam, so this one callback serves both the halo and the
        // starjump effect.
        effect = GameObject.Instantiate(param.assetbundle.Load(param.customParam.ToString())) as GameObject;
        effect.transform.parent = this.transform;
        effect.transform.localScale = Vector3.one;
        effect.transform.localPosition = new Vector3(19, 157, 0);
        effect.transform.localEulerAngles = Vector3.zero;
        // Only starjump begins the card bounce; halo is just displayed.
        if (param.customParam.ToString() == "script_starjump")
        {
            PlayCardJump();
        }
    }

    void Update()
    {
        // A card rises while state is 1 until its local y passes y (-50 by default), then falls.
        // Once it drops below -70 it snaps back to its slot and the index moves to the next card,
        // wrapping after the fourth. PlayStarJump then queues the next bounce.
        if (isJumpCard)
        {
            Transform card = list[jumpCardIndex].transform;
            card.Translate(new Vector3(0, state, 0) * time);
            if (state == 1)
            {
                if (card.localPosition.y > y)
                    state = -1;
            }
            else
            {
                if (card.localPosition.y < -70)
                {
                    state = 1;
                    isJumpCard = false;
                    card.localPosition = new Vector3(-285 + jumpCardIndex * 190, -70, -1);

                    if (++jumpCardIndex == 4)
                        jumpCardIndex = 0;

                    PlayStarJump();
                }
            }
        }

        if (isAlphaChange)
        {
            // Each reward panel gains 0.06 alpha per frame, so it is fully shown after about 17
            // frames before the next one starts.
            if (alphaIndex < alphaControl.Length)
            {
                alphaControl[alphaIndex].alpha += 0.06f;
                if (alphaControl[alphaIndex].alpha >= 1)
                {
                    alphaIndex++;
                }
            }
            else
            {
                isAlphaChange = false;
                //强制更新trigger
                if (toolContainer != null && toolContainer.dragPanel != null)
                {
                    toolContainer.dragPanel.gameObject.GetComponent<BoxCollider>().enabled = false;
                    toolContainer.dragPanel.gameObject.GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
    }

    private void PlayStarJump()
    {
        // Moves the effect over the card that bounces next (x = -450 + index * 190) and toggles it
        // off and on to restart it. It then schedules PlayCardJump once on the frame timer with 30
        // as its first argument.
        effect.transform.localPosition = new Vector3(-450 + jumpCardIndex * 190, 80, -1);
        effect.SetActive(false);
        effect.SetActive(true);
        FrameTimerManager.getInstance().add(30, 1, PlayCardJump);
    }

    private void StopStarJump()
    {
        // list is null until initUI3 runs, so before that only the timer removal and the effect
        // steps apply.
        if (list != null && list[jumpCardIndex])
            list[jumpCardIndex].transform.localPosition = new Vector3(-285 + jumpCardIndex * 190, -70, -1);
        FrameTimerManager.getInstance().remove(PlayCardJump);
        isJumpCard = false;
        if (effect != null)
            effect.SetActive(false);
    }

    public void PlayCardJump()
    {
        // Only sets the flag; Update performs the movement.
        isJumpCard = true;
    }

    private void cal()
    {
        // Called on each tick of the counting timer; the totals accumulate as floats.
        curExp += step;
        lblExp.text = curExp.ToString();

        curmoney += moneystep;
        mmoney.text = curmoney.ToString();

        aiScore += aiStep;
        lblAiScore.text = aiScore.ToString();
    }

    private void overCal()
    {
        lblExp.text = data.exp.ToString();

        mmoney.text = data.copper.ToString();

        lblAiScore.text = data.ai_score.ToString();
    }

    private void OnClick(GameObject go)
    {

        // The countdown is removed first, so a manual click does not leave an auto-click pending.
        FrameTimerManager.getTimer("default").remove(onTimer);
        switch (go.name)
        {
            case "ok":
                //如果是AI镜像副本，应直接退出，不需弹出翻牌界面
                if (AIFuBenUtil.isAiFuBen(MapConfig.currSceneId))
                {
                    AppFacade.getInstance().SendNotification("sFubenExit");
                    destroy();
                    return;
                }

                // Public boss results, and zhenmo results while isShowCard is false, also exit
                // without cards.
                if (FuBenUtil.isGongBoss() || (FuBenUtil.isZhenMoFuben(0) && !isShowCard))
                {
                    AppFacade.getInstance().SendNotification("sFubenExit");
                    destroy();
                    return;
                }
                        
                // Every other case swaps the results for the card screen.
                initUI3();
                break;
            case "leave":
                onExit();
                break;
            case "continue":
                onContinue();
                break;
        }
    }

    private void onClickCard(GameObject g)
    {
        StopStarJump();
        selected = true;
        // Cards are reported 1-based, so picking the second card sends 2.
        int index = list.IndexOf(g.transform.GetComponent<PlayCard>());//index为点击的ui的位置
        AppFacade.getInstance().SendNotification("sTurnCard", index + 1);//发送指令翻开所选牌消息
        playAll();
        PlayCard temp;
        int totalCount = list.Count;
        for (int i = 0; i < totalCount; i++)
        {
            temp = list[i];
            // Every card is disabled once a pick has been made.
            temp.setEnable();
        }
        if (this.btnContinue == null)
            return;
        this.btnContinue.gameObject.SetActive(true);
        // For zhanyao, continue needs the level of the next floor. Below chapter 8 that is entry
        // getNext()-1 of the current piece; at chapter 8 it is entry 0 of the next piece. The
        // button is hidden at piece 5 chapter 8 or when the player's level is too low.
        if (FuBenUtil.isZhanYaoFuBen(0))
        {
            int lvl = 1;
            if (FuBenUtil.chapter < 8)
                lvl = JsonUtil.getInt(ConfigManager.getInstance().getMiniJson("zhanyao_fuben"),
                    FuBenUtil.piece + "." + (getNext() - 1) + ".lvl");
            else
                lvl = JsonUtil.getInt(ConfigManager.getInstance().getMiniJson("zhanyao_fuben"),
                                    (FuBenUtil.piece + 1) + ".0.lvl");
            if ((FuBenUtil.piece == 5 && FuBenUtil.chapter == 8)
                || PlayerData.getInstance().data.lvl < lvl)
            {
                btnContinue.gameObject.SetActive(false);
            }
        }
    }

    private void playAll()
    {
        PlayCard temp;
        int total = list.Count;
        for (int i = 0; i < total; i++)
        {
            temp = list[i];
            temp.play();
        }
        // isMultAward comes from setCardData.
        if (isMultAward)
            ImageAlert.show("qiyuetishi", 60, 150);
    }

    private IEnumerator ShowStar()
    {
        // Waits one second, then 0.5 s per star, so with three stars initUI2 starts 2.5 s after
        // the reveal begins.
        yield return new WaitForSeconds(1);
        if (!FuBenUtil.isGongBoss()){
            // Fixed positions, angles and sizes are given for three stars, left to right.
            Vector2[] vec2 = new Vector2[3] { new Vector2(-112, -50), new Vector2(7, -50), new Vector2(122, -50) };
            int[] rotate = new int[3] { 0, 0, 0 };
            int[] size = new int[3] { 30 + 65, 30 + 65, 30 + 65 };
            stars = new UISprite[data.star_level];
            for (int i = 0; i < data.star_level; i++)
            {
                stars[i] = UICreate.createUISprite(starBg.gameObject, "star", vec2[i].x, vec2[i].y, null, atlas);
                stars[i].depth = 3;
                stars[i].transform.localEulerAngles = new Vector3(0, 0, rotate[i]);
                stars[i].SetDimensions(size[i], size[i]);
                // Each star shrinks from ten times its size to normal over 0.6 s and plays a
                // sound.
                iTween.ScaleFrom(stars[i].gameObject, Vector3.one * 10f, 0.6f);
                AudioManager.play("script_star",false);
                yield return new WaitForSeconds(0.5f);
            }
        }

        
        
        initUI2();
    }

    /// <summary>
    /// Stores the data; before the atlas is ready it returns, and the Start callback calls it
    /// again. The star reveal, which goes on to build the rest of the layout, starts only when
    /// star_level is above 0.
    /// </summary>
    public void setData(Proto.Proto80400906 data)
    {
        this.data = data;
        if (!isCreate)
            return;
        if (data.star_level > 0)
        {
            StartCoroutine(this.ShowStar());
        }
        
    }

    public void setCardData(Proto.Proto50400910 data)
    {
        // Fills cards by position, so initUI3 must already have built the list. Each item goes to
        // the card at the same index, together with the vip multiple.
        for (int i = 0; i < data.item_list.Count; i++)
        {
            list[i].setTool(data.item_list[i], data.vip_multiple);
        }
        if (data.vip_multiple == 1)
        {
            // The vip tip sprite is created with its sprite disabled.
            UISprite card_bg = UICreate.createUISprite(content, "vip_tip", 0, -250, null, atlas);

            card_bg.enabled = false;
        }

        isMultAward = data.is_script_compact == 1;
        
    }

    /// <summary>
    /// Before any pick, leaving selects one of the four cards at random (Random.Range with ints
    /// excludes the upper bound, giving 0..3) and restarts the countdown from 7, after which the
    /// leave button is clicked again. After a pick, it exits.
    /// </summary>
    private void onExit()
    {
        if (!selected)
        {
            StopStarJump();
            int i = UnityEngine.Random.Range(0, 4);
            list[i].setSelected();
            FrameTimerManager.getTimer("default").add(1, 0, onTimer);
            count = 7;
        }
        else
        {
            AppFacade.getInstance().SendNotification("sFubenExit");
            destroy();
        }
    }

    private void onContinue()
    {
        // Any tint other than white, such as the one set in onLeftTime, makes continue do nothing.
        if (btnContinue.color != Color.white)
            return;
        //点击继续刷新显示挑战副本信息界面
        if (FubenStarPanel.instance != null)
            GameObject.Destroy(FubenStarPanel.instance.gameObject);

        if (FuBenUtil.isZhanYaoFuBen(0))
        {
            // Zhanyao goes to the next unpassed floor in the same piece, or from chapter 8 to
            // floor 1 of the next piece.
            if (FuBenUtil.chapter < 8)
                AppFacade.getInstance().SendNotification("sExchallengeFuben",
                                    new List<int> { 20300, FuBenUtil.piece, getNext() });
            else
                AppFacade.getInstance().SendNotification("sExchallengeFuben",
                                    new List<int> { 20300, FuBenUtil.piece + 1, 1 });
        }
        else
        {
            // Other dungeons lower the cached "left" count in the local config, show the countdown
            // panel and request the scene rounded down to tens, e.g. 20531 becomes 20530.
            int id = PlayerData.getInstance().data.sceneId;

            (config[(id / 100 * 100) + ""] as Dictionary<string, object>)["left"]
                = (JsonUtil.getInt(config, (id / 100 * 100) + ".left") - 1);
            UICreate.create<FubenCountDownPanel2>(DataUtils.getMainUIGo);
            AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int> { id / 10 * 10, 0, 0 });
        }
        if (LianZhanPanel.instance != null)
            LianZhanPanel.instance.gameObject.SetActive(false);
        if (TaiXuInfoPanel.instance != null)
            TaiXuInfoPanel.instance.ResetColor();
        // Polls every 0.01 s; check closes the popup once the loading screen or the countdown
        // panel appears.
        InvokeRepeating("check", 0.01f, 0.01f);
    }

    /// <summary>
    /// Scans from FuBenUtil.chapter up to index 7 and returns the first unpassed floor as 1-based.
    /// For example, at chapter 3 with entry 3 passed and entry 4 not passed, it returns 5; if all
    /// are passed, it returns 8. The local config and list hide the fields of the same names.
    /// </summary>
    int getNext()
    {

        //通天宝塔已通关的层数
        Dictionary<string, object> config = ConfigManager.getInstance().getMiniJson("zhanyao_fuben") as Dictionary<string, object>;

        List<object> list = config[FuBenUtil.piece + ""] as List<object>;

        for (int i = FuBenUtil.chapter; i < 8; i++)
        {
            if (JsonUtil.getInt(list[i], "is_passed") == 0)
            {
                return (i + 1);
            }
        }
        
        return 8;
    }

    void check()
    {
        if (LoadingScreen.isShow ||
            FubenCountDownPanel2.instance != null)
        {
            this.CancelInvoke();
            destroy();
        }
    }

    /// <summary>
    /// The mediator is created once and registered on each show; destroy removes it by the same
    /// name.
    /// </summary>
    public override void show()
    {
        base.show();
        if (mediator == null)
            mediator = new FuBenOverMediator("FuBenOverMediator", this);
        AppFacade.getInstance().RegisterMediator(mediator);
    }

    private void onTimer()
    {
        // At zero, the label shows the prefix alone, the timer is removed and OnClick gets the
        // button's own object, so expiry takes the same path as a real click.
        count--;
        lblOkOrLeave.text = prefix + "(" + count + ")";
        if (count <= 0)
        {
            lblOkOrLeave.text = prefix;
            FrameTimerManager.getTimer("default").remove(onTimer);
            OnClick(btnOkOrLeave.gameObject);
        }
    }

    public override void destroy()
    {
        // StopStarJump runs after the effect is destroyed, so only the card reset and the timer
        // cancel apply. Both effect resources are released whichever one was loaded.
        base.destroy();
        if (role_bg != null)
        {
            role_bg.dispose();
            role_bg = null;
        }
        if (effect != null)
        {
            Object.Destroy(effect);
            effect = null;
        }

        StopStarJump();

        FrameTimerManager.getTimer("default").remove(onTimer);

        LoadManager.getInstance().removeResource(UrlManager.ModelPath("script_halo", "effects"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("script_starjump", "effects"));
		
	    AppFacade.getInstance().RemoveMediator("FuBenOverMediator");
    }
}
