/*
 * Builds a training window with ten cloud slots, lingqi and xianqi counters, a rules link, a
 * fly-up link and two button groups that take turns being visible. Once the controls exist it
 * sends "sTrainingInfo" and registers a TrainingMediator. The public methods setData, yungong,
 * shougong and rXianqiExchange take Proto replies and write to the labels, the clouds and the
 * shared counters. Button clicks send notifications to the facade and play cloud effects on the
 * client before any reply arrives, and the onChange coroutine swaps the two groups. lingqiNum and
 * xianqiNum, with their previous values, drive a count-up animation that runs through
 * FrameTimerManager, and destroy removes the mediator and unloads the effect resources.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;

public class TrainingWindow : Window
{
    #region 变量
    bool isPress = false;
	/// <summary>
	/// Ten local (x, y) positions, one row per cloud, relative to cloudGroup; row i matches
	/// cloudList[i] and entry i of the server's cloud_vc and cloud_type_vc arrays, and every loop
	/// here assumes exactly ten rows.
	/// </summary>
	float[,] cloudPoints = new float[,] {{353,-20}, {475,-20}, {248,-90}, {568,-90}, {164,-153}, {651,-153}, 
	                                     {248,-246}, {568,-246}, {347,-311}, {469,-311}};
    int[] index = new int[] {1, 1};

    /// <summary>
    /// Latest counts received from the server; lastLingqi and lastXianqi keep the previous pair so
    /// shougong and cloudCollectAnim can show and animate the gain.
    /// </summary>
    int    lingqiNum, xianqiNum;
    /// <summary>
    /// Copper cost from setData, compared with the player's copper before the copper effect plays.
    /// </summary>
    int    nCopperCost;
    /// <summary>
    /// Copper uses so far; the remaining count is shown as 10 minus this, and the copper effect
    /// plays only while it is below 10.
    /// </summary>
    int    nCopperTimes;
    int    lastLingqi, lastXianqi;
    /// <summary>
    /// True when every nonzero cloud value is 21 (an all-zero set also counts); when true the two
    /// direct buttons are disabled.
    /// </summary>
    bool   hasImmortal;
	
    //云气
    UILabel lblLingqi;
    UILabel lblXianqi;
    //规则
    UILabel lblRule;
    //飞升
    UILabel lblGotoFeisheng;
    //铜钱费用
    UILabel lblCopperCost1;

    //神金费用
    UILabel lblGoldCost1;

    //铜钱费用
    UILabel lblCopperCost2;

    //神金费用
    UILabel lblGoldCost2;
    //剩余次数
    UILabel lblTimesLimit1;
    UILabel lblTimesLimit2;

    //兑换仙气按钮
    Button btnXianqiExchange;
    //铜钱炼化
    Button btnCopperYungong;
    //神金炼化
    Button btnGoldYungong;
    //潇洒出关
    Button btnShougong;
    //天赋直升
    Button btnTalentDirect;
    //仙界直升
    Button btnImmortalDirect;

    /// <summary>
    /// Kept as fields so destroy can call Clean on each of them.
    /// </summary>
    UIAtlasSimpleBg man, bgMountain, stone;

    /// <summary>
    /// Only one of these groups is meant to be visible at a time; both start inactive, setData
    /// activates one, and onChange swaps them.
    /// </summary>
    GameObject yungongGroup, shougongGroup;
    GameObject cloudGroup;
    List<Cloud> cloudList;
    #endregion

    #region 里程碑
    /// <summary>
    /// The UI is built before the mediator is registered, so the controls its handlers write to
    /// already exist.
    /// </summary>
    protected override void OnStart()
    {
        initUI();
        AppFacade.getInstance().RegisterMediator(new TrainingMediator(this));
    }

    void initUI()
    {
        setSize(1000, 570);

        cloudList = new List<Cloud>();
        // Clouds and the spawned cloud effects are both children of this group, so cloudPoints and
        // the effect start point (416, -200) share one coordinate space.
        cloudGroup = UICreate.createGameObject(content, 0, 0, 0);
        cloudGroup.name = "cloudGroup";
        cloudGroup.transform.localPosition = new Vector3(92, -65);
        Cloud cloud;
        // One Cloud per row of cloudPoints; the list order is the slot index used by Refresh and
        // by both effect loops.
        for(int i = 0; i < 10; ++i) {
            cloud = UICreate.createGameObject(cloudGroup, 0, 0, 0).AddComponent<Cloud>();
            cloud.transform.localPosition = new Vector3(cloudPoints[i,0], cloudPoints[i, 1]);
            cloudList.Add(cloud);
        }
        lblLingqi = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        lblLingqi.name = "lblLingqi";
        lblLingqi.effectStyle = UILabel.Effect.None;
        lblLingqi.transform.localPosition = new Vector3(76, -381);
        lblXianqi = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        lblXianqi.name = "lblXianqi";
        lblXianqi.effectStyle = UILabel.Effect.None;
        lblXianqi.transform.localPosition = new Vector3(76, -409);
		//静态图标
		UIAtlasSimpleBg bg1 = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("training","lingqi"), 63, -379, 1, 1, 0);
        bg1.depth = 2;
        UIAtlasSimpleBg bg2 = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("training","xianqi"), 63, -409, 1, 1, 0);
        bg2.depth = 2;

		lblRule = UICreate.createLabel(content, LanUtil.getValue(108001), 0, 0, 100, 30, 20);
		lblRule.name = "lblRule";
		lblRule.effectStyle = UILabel.Effect.None;
        lblRule.transform.localPosition = new Vector3(52, -512);
        // A collider the size of the label, centred at half its width so it spans from the label's
        // local origin to its right edge, making the text clickable.
        BoxCollider bc = lblRule.gameObject.AddComponent<BoxCollider>();
        bc.size = new Vector3(lblRule.width, lblRule.height);
        bc.center = new Vector3(lblRule.width / 2, 0);
        // Opens a 550x450 tips panel whose title is text 108000 and whose body is the same rule
        // text 108001 the label shows.
        bc.gameObject.AddComponent<UIEventListener>().onClick = (GameObject go) => {
            TipsPanel.getInstance().ShowWindow(LanUtil.getValue(108000), LanUtil.getValue(108001), 550, 450, 18);
        };
        
		lblGotoFeisheng = UICreate.createLabel(content, LanUtil.getValue(108002), 0, 0, 100, 30, 20);
		lblGotoFeisheng.name = "lblGotoFeisheng";
		lblGotoFeisheng.effectStyle = UILabel.Effect.None;
        lblGotoFeisheng.transform.localPosition = new Vector3(870, -513);
        bc = lblGotoFeisheng.gameObject.AddComponent<BoxCollider>();
        bc.size = new Vector3(lblRule.width, lblRule.height);
        bc.center = new Vector3(lblGotoFeisheng.width / 2, 0);
        // The window is destroyed before "menuOpen" is sent, so its mediator is removed and its
        // resources are released before the fly-up window opens.
        bc.gameObject.AddComponent<UIEventListener>().onClick = (GameObject go) =>
        {
			destroy();
			AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam("flyUpWindow", 1, 1));
        };

        btnXianqiExchange = UICreate.createButton(content, LanUtil.getValue(108003), 0, 0, 154, 56, 28);
        btnXianqiExchange.name = "btnXianqiExchange";
        btnXianqiExchange.FontSize = 22;
        btnXianqiExchange.setDepth(2);
        btnXianqiExchange.setSize(110, 50);
        btnXianqiExchange.transform.localPosition = new Vector3(145, -449);
        // Every button shares onBtnClick, which dispatches on the GameObject name, so each name
        // set here must match a case label there.
        btnXianqiExchange.onClick = onBtnClick;

        //铜钱按钮
        yungongGroup = UICreate.createGameObject(content, 0, 0, 0);
        yungongGroup.name = "yungongGroup";
        yungongGroup.transform.parent = content.transform;
        //铜钱icon
        UISlicedSprite icon1 = UICreate.createMoneyIcon(yungongGroup, 0, 0, 0);
        icon1.transform.localPosition = new Vector3(327, -481);
        UISlicedSprite icon2 = UICreate.createMoneyIcon(yungongGroup, 3, 0, 0);
        icon2.transform.localPosition = new Vector3(614, -481);
        lblCopperCost1 = UICreate.createLabel(yungongGroup, "", 0, 0, 100, 30, 20);
        lblCopperCost1.name = "lblCopperCost1";
        lblCopperCost1.color = new Color(36f/255f, 48f/255f, 36f/255f);
        lblCopperCost1.effectStyle = UILabel.Effect.None;
        lblCopperCost1.transform.localPosition = new Vector3(348, -483);
        lblGoldCost1 = UICreate.createLabel(yungongGroup, "", 0, 0, 100, 30, 20);
        lblGoldCost1.name = "lblGoldCost1";
        lblGoldCost1.color = new Color(36f / 255f, 48f / 255f, 36f / 255f);
        lblGoldCost1.effectStyle = UILabel.Effect.None;
        lblGoldCost1.transform.localPosition = new Vector3(638, -483);
        lblTimesLimit1 = UICreate.createLabel(yungongGroup, "", 0, 0, 100, 30, 20);
        lblTimesLimit1.name = "lblTimesLimit1";
        lblTimesLimit1.effectStyle = UILabel.Effect.None;
        lblTimesLimit1.transform.localPosition = new Vector3(310, -505);
        lblTimesLimit2 = UICreate.createLabel(yungongGroup, LanUtil.getValue(108004), 0, 0, 100, 30, 20);
        lblTimesLimit2.name = "lblTimesLimit2";
        lblTimesLimit2.effectStyle = UILabel.Effect.None;
        lblTimesLimit2.transform.localPosition = new Vector3(598, -505);
        btnCopperYungong = UICreate.createButton(yungongGroup, LanUtil.getValue(108005), 0, 0, 154, 56, 28);
        btnCopperYungong.name = "btnCopperYungong";
        btnCopperYungong.FontSize = 22;
        btnCopperYungong.setSize(110, 50);
        btnCopperYungong.transform.localPosition = new Vector3(359, -440);
        btnCopperYungong.onClick = onBtnClick;
        btnGoldYungong = UICreate.createButton(yungongGroup, LanUtil.getValue(108006), 0, 0, 154, 56, 28);
        btnGoldYungong.name = "btnGoldYungong";
        btnGoldYungong.FontSize = 22;
        btnGoldYungong.setSize(110, 50);
        btnGoldYungong.transform.localPosition = new Vector3(638, -439);
        btnGoldYungong.onClick = onBtnClick;
        yungongGroup.SetActive(false);


        // The shougong button and the two direct buttons with their copper and gold costs; also
        // hidden until chosen.
        shougongGroup = UICreate.createGameObject(content, 0, 0, 0);
        shougongGroup.name = "shougongGroup";
        UISlicedSprite icon3 = UICreate.createMoneyIcon(shougongGroup, 0, 0, 0);
        icon3.transform.localPosition = new Vector3(862, -355);
        UISlicedSprite icon4 = UICreate.createMoneyIcon(shougongGroup, 3, 0, 0);
        icon4.transform.localPosition = new Vector3(865, -456);
        //铜钱文本
        lblCopperCost2 = UICreate.createLabel(shougongGroup, "", 0, 0, 100, 30, 20);
        lblCopperCost2.name = "lblCopperCost2";
        lblCopperCost2.color = new Color(36f / 255f, 48f / 255f, 36f / 255f);
        lblCopperCost2.effectStyle = UILabel.Effect.None;
        lblCopperCost2.transform.localPosition = new Vector3(882, -354);

        lblGoldCost2 = UICreate.createLabel(shougongGroup, "", 0, 0, 100, 30, 20);
        lblGoldCost2.name = "lblGoldCost2";
        lblGoldCost2.color = new Color(36f / 255f, 48f / 255f, 36f / 255f);
        lblGoldCost2.effectStyle = UILabel.Effect.None;
        lblGoldCost2.transform.localPosition = new Vector3(885, -456);

        btnShougong = UICreate.createButton(shougongGroup, LanUtil.getValue(108007), 0, 0, 154, 56, 28);
        btnShougong.name = "btnShougong";
        btnShougong.FontSize = 22;
        btnShougong.setSize(110, 50);
        btnShougong.transform.localPosition = new Vector3(501, -459);
        btnShougong.onClick = onBtnClick;

        btnTalentDirect = UICreate.createButton(shougongGroup, LanUtil.getValue(108008), 0, 0, 154, 56, 28);
        btnTalentDirect.name = "btnTalentDirect";
        btnTalentDirect.FontSize = 22;
        btnTalentDirect.setSize(110, 50);
        btnTalentDirect.transform.localPosition = new Vector3(892, -315);
        btnTalentDirect.onClick = onBtnClick;

        btnImmortalDirect = UICreate.createButton(shougongGroup, LanUtil.getValue(108009), 0, 0, 154, 56, 28);
        btnImmortalDirect.name = "btnImmortalDirect";
        btnImmortalDirect.FontSize = 22;
        btnImmortalDirect.setSize(110, 50);
        btnImmortalDirect.transform.localPosition = new Vector3(891, -416);
        btnImmortalDirect.onClick = onBtnClick;
        shougongGroup.SetActive(false);

        man = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("training","man"), 0, 0, 1, 1, 0);
        man.depth = 2;
        man.transform.localPosition = new Vector3(505, -182);

        bgMountain = UICreate.createUIAtlasSimpleBg(imageContain.gameObject, UrlManager.ModuleAtlasPath("training","bgMountain"), 0, 0, 1, 1, 0);
        bgMountain.transform.localPosition = new Vector3(458, -239);

        stone = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("training","stone"), 0, 0, 1, 1, 0);
        stone.transform.localPosition = new Vector3(505, -327);
        stone.depth = 1;

        UISprite bg = UICreate.createUISprite(content, "defaultBaseboard5");
        bg.SetDimensions(218, 148);
        bg.transform.localPosition = new Vector3(141, -415);
        bg.alpha = 0.7f;

        // The data request goes out only after every label and group exists, because the reply
        // handlers write to them without null checks.
        AppFacade.getInstance().SendNotification("sTrainingInfo");
    }
        
    /// <summary>
    /// Every action case uses the same debounce: isPress is set and then cleared by Invoke after
    /// 0.2 s (0.5 s for the direct buttons), and clicks in between return at once. Each action
    /// sends its notification whether or not the player can pay, then plays the local effect only
    /// when the client-side check passes.
    /// </summary>
    void onBtnClick(GameObject go)
    {
        switch (go.name)
        {
            //铜钱炼化
            case "btnCopperYungong":
                if (isPress)
                {
                    return;
                }
                isPress = true;
                Invoke("setIspressFalse", 0.2f);

                AppFacade.getInstance().SendNotification("sYungong", 0);
                double varlue = PlayerData.getInstance().data.moneyData.copper;
                // Example: with nCopperTimes 9, a cost of 500 and 600 copper, the effect plays and
                // the groups swap; at nCopperTimes 10 they never do, though "sYungong" was still
                // sent.
                if (nCopperTimes < 10 && varlue >= nCopperCost)
                {
                    LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xiuXingMove", "effects/trainingEffect"),
                       loadYungongEffect, "GUI_xiuXingMove");
                    // The groups swap locally right away; the server reply only refreshes the
                    // clouds later.
                    StartCoroutine(onChange());
                }
                break;
            //神金炼化
            case "btnGoldYungong":
                if (isPress)
                {
                    return;
                }
                isPress = true;
                Invoke("setIspressFalse", 0.2f);

                AppFacade.getInstance().SendNotification("sYungong", 1);
                // The gold check reads the cost back from lblGoldCost1, so that label must hold a
                // plain integer, which setData and shougong write from the message.
                if (PlayerData.getInstance().data.moneyData.gold >= int.Parse(lblGoldCost1.text))
                {
                    LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xiuXingMove", "effects/trainingEffect"),
                        loadYungongEffect, "GUI_xiuXingMove");
                    StartCoroutine(onChange());
                }
                break;
            //潇洒出关
            case "btnShougong":
                if (isPress)
                {
                    return;
                }
                isPress = true;
                Invoke("setIspressFalse", 0.2f);

                // The direct buttons are re-enabled before "sShougong" is sent; a later yungong or
                // setData reply may disable them again.
                setBtnEnable(true);
                AppFacade.getInstance().SendNotification("sShougong");
                // There is no affordability check on this path, so the groups always swap.
                StartCoroutine(onChange());
                break;
            //天赋直升
            case "btnTalentDirect":
                if (isPress)
                {
                    return;
                }
                isPress = true;
                Invoke("setIspressFalse", 0.5f);

                AppFacade.getInstance().SendNotification("sDirect", 0);
                double varlue2 = PlayerData.getInstance().data.moneyData.copper;
                // Copper is compared with the direct cost shown in lblCopperCost2; this path plays
                // effects only for occupied clouds and does not swap groups.
                if (double.Parse(lblCopperCost2.text) <= varlue2)
                {
                    LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xiuXingMove", "effects/trainingEffect"),
                        loadEffectComplete, "GUI_xiuXingMove");
                }
                break;
            //仙界直升
            case "btnImmortalDirect":
                if (isPress)
                {
                    return;
                }
                isPress = true;
                Invoke("setIspressFalse", 0.5f);

                AppFacade.getInstance().SendNotification("sDirect", 1);
                double varlue3 = PlayerData.getInstance().data.moneyData.gold;
                if (double.Parse(lblGoldCost2.text) <= varlue3)
                {
                    LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xiuXingMove", "effects/trainingEffect"),
                        loadEffectComplete, "GUI_xiuXingMove");
                }
                break;
            case "btnXianqiExchange":
                // The window opens with the current counts, so they must already be set by setData
                // or a later reply.
                ExchangeWindow.getInstance().showWindow(lingqiNum, xianqiNum);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Reads which group is active when it starts, hides that group after 0.2 s and shows the other
    /// 0.3 s later, so for about 0.3 s neither group is visible and the swap takes 0.5 s in total.
    /// </summary>
    IEnumerator onChange()
    {
        if (yungongGroup.activeSelf)
        {
            yield return new WaitForSeconds(0.2f);
            yungongGroup.SetActive(false);
            yield return new WaitForSeconds(0.3f);
            shougongGroup.SetActive(true); 
        }
        else
        {
            yield return new WaitForSeconds(0.2f);
            shougongGroup.SetActive(false);
            yield return new WaitForSeconds(0.3f);
            yungongGroup.SetActive(true);
        }
    }

    /// <summary>
    /// Load callback: it instantiates the prefab named by param.customParam ten times inside
    /// cloudGroup, tweens each copy from (416, -200) to one cloud point over 0.5 s, and destroys it
    /// at 0.6 s so the tween ends first.
    /// </summary>
    void loadYungongEffect(LoadParam param)
    {
        for(int i = 0; i < 10; ++i) { 
            GameObject cloudEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;
            cloudEffect.transform.parent = cloudGroup.transform;
            cloudEffect.transform.localPosition = new Vector3(416, -200);
            iTween.MoveTo(cloudEffect.gameObject, iTween.Hash("position", new Vector3(cloudPoints[i, 0], cloudPoints[i, 1]), "time", 0.5f,
                                                       "islocal", true, "easeType", iTween.EaseType.easeInSine));
            UnityEngine.Object.Destroy(cloudEffect, 0.6f);
        }
    }

    /// <summary>
    /// Same effect as loadYungongEffect, but only for slots whose Cloud still has a nonzero
    /// cloudCount, read before the server reply refreshes them.
    /// </summary>
    void loadEffectComplete(LoadParam param)
    {
        for(int i = 0; i < 10; ++i) {
            if(cloudList[i].cloudCount != 0) {
                GameObject cloudEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load(param.customParam.ToString(), typeof(GameObject))) as GameObject;
                cloudEffect.transform.parent = cloudGroup.transform;
                cloudEffect.transform.localPosition = new Vector3(416, -200);
                iTween.MoveTo(cloudEffect.gameObject, iTween.Hash("position", new Vector3(cloudPoints[i, 0], cloudPoints[i, 1]), "time", 0.5f,
                                                           "islocal", true, "easeType", iTween.EaseType.easeInSine));
                UnityEngine.Object.Destroy(cloudEffect, 0.6f);
            }
        }
    }

    /// <summary>
    /// Called through Invoke by its string name, so renaming it would stop isPress from ever being
    /// cleared.
    /// </summary>
    void setIspressFalse()
    { 
        isPress = false;
    }

    /// <summary>
    /// This no-argument overload exists because Invoke can only call a method by name without
    /// arguments; yungong uses it to disable the direct buttons after 0.2 s.
    /// </summary>
    void setBtnEnable()
    {
        setBtnEnable(false);
    }

    void setBtnEnable(bool enable)
    {
        // Both direct buttons always share one enabled state.
        btnTalentDirect.enable = enable;
        btnImmortalDirect.enable = enable;
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // Resets the parent's scale to one once the base class has run its late start.
        transform.parent.transform.localScale = Vector3.one;
    }

    #endregion

    #region 打开面板逻辑
    /// <summary>
    /// Ignores a reply with no cloud types, leaving the clouds as they were. Otherwise it refreshes
    /// all ten slots, so cloud_vc and cloud_type_vc need at least ten entries. Example: values {0,
    /// 21, 0, …} give hasCloud true and hasImmortal true, so the direct buttons are disabled now;
    /// values all 0 disable them now and again after 0.2 s; a single 5 leaves them alone.
    /// </summary>
    public void yungong(Proto51402201 msg)
    {
        if (msg.cloud_type_vc.Count == 0)
        {
            return;
        }
        bool hasCloud = false;
        // Starts true; any value other than 0 or 21 clears it.
        hasImmortal = true; 
        for (int i = 0; i < 10; ++i)
        {
            if (msg.cloud_vc[i] != 0)
                hasCloud = true;
            if(msg.cloud_vc[i] != 0 && msg.cloud_vc[i] != 21)
                hasImmortal = false;
            cloudList[i].Refresh(msg.cloud_vc[i], msg.cloud_type_vc[i]);
        }
        if (!hasCloud)
        {
            Invoke("setBtnEnable", 0.2f);
        }
        if (hasImmortal)
        {
            setBtnEnable(false);
        }
    }
    #endregion

    #region 回复逻辑
    /// <summary>
    /// Shifts the current counts into last*, stores the new counts and refreshes the gold cost and
    /// the remaining copper uses, then makes every cloud absorb, whether or not anything changed.
    /// </summary>
    public void shougong(Proto51402203 msg)
    {
        lastLingqi = lingqiNum;
        lastXianqi = xianqiNum;
        lingqiNum = msg.nimbus_num;
        xianqiNum = msg.god_num;
        lblLingqi.text = string.Format(LanUtil.getValue(108010), msg.nimbus_num);
        lblXianqi.text = string.Format(LanUtil.getValue(108011), msg.god_num);
        lblGoldCost1.text = msg.next_gold_cost.ToString();
        nCopperTimes =  msg.copper_times;
        // Example: copper_times 3 shows 7 remaining.
        lblTimesLimit1.text = string.Format(LanUtil.getValue(108012), 10 - msg.copper_times);
        // Example: lingqi going from 100 to 130 shows 100 with a gain of 30 through the format's
        // second argument, and one second later cloudCollect starts the count-up.
        if(lingqiNum - lastLingqi != 0 || xianqiNum - lastXianqi != 0) {
            lblLingqi.text = string.Format(LanUtil.getValue(108010), lastLingqi, lingqiNum - lastLingqi);
            lblXianqi.text = string.Format(LanUtil.getValue(108011), lastXianqi, xianqiNum - lastXianqi);
            Invoke("cloudCollect", 1f);
        }
        foreach(var cloud in cloudList) {
            cloud.absorb();
        }
    }

    /// <summary>
    /// Resets the shared frame counter and registers cloudCollectAnim with FrameTimerManager; the
    /// counter must be reset here or a second gain would skip straight to the final values.
    /// </summary>
    void cloudCollect() {
        i = 0;
        hasSetEffect = false;
        FrameTimerManager.getInstance().add(1, 0, cloudCollectAnim);
    }

    /// <summary>
    /// i is the animation's frame counter kept between calls; the loops in other methods declare
    /// their own local i, which hides this field.
    /// </summary>
    int i, j;
    bool hasSetEffect;
    float rate;
    /// <summary>
    /// Each call advances i and sets rate = i / DEFAULT_FRAME_RATE, so the shown value climbs from
    /// last to new while the green gain shrinks. Example: with a rate of 30 at frame 15, going from
    /// 100 to 130, it shows 115 +15. Once i reaches the rate it unregisters itself and shows the
    /// final values without a gain.
    /// </summary>
    void cloudCollectAnim() {
        if(i < FrameTimer.DEFAULT_FRAME_RATE) {
            rate = (float)i++ / FrameTimer.DEFAULT_FRAME_RATE;
            // The base text's {0} takes the running value, and the appended NGUI colour tags show
            // {1}, the part still to come, in green.
            lblLingqi.text = string.Format(LanUtil.getValue(108010) + "[00ff00]+{1}[-]", lastLingqi + (int)(rate * (lingqiNum - lastLingqi)),
                                           (int)((1 - rate) * (lingqiNum - lastLingqi)));
            lblXianqi.text = string.Format(LanUtil.getValue(108011) + "[00ff00]+{1}[-]", lastXianqi + (int)(rate * (xianqiNum - lastXianqi)),
                                           (int)((1 - rate) * (xianqiNum - lastXianqi)));
        } else {
            FrameTimerManager.getInstance().remove(cloudCollectAnim);
            lblLingqi.text = string.Format(LanUtil.getValue(108010), lingqiNum);
            lblXianqi.text = string.Format(LanUtil.getValue(108011), xianqiNum);
        }
    }
    #endregion

    #region 仙气逻辑
    //兑换仙气
    public void rXianqiExchange(Proto51402204 msg)
    {
        // Replaces both counts and labels with no animation; lastLingqi and lastXianqi are left
        // unchanged.
        lingqiNum = msg.nimbus_num;
        xianqiNum = msg.god_num;
        lblLingqi.text = string.Format(LanUtil.getValue(108010), lingqiNum);
        lblXianqi.text = string.Format(LanUtil.getValue(108011), xianqiNum);
    }
    #endregion

    #region 设置数据（目前只用于打开面板）

    /// <summary>
    /// Fills every cost, count and remaining-use label. An empty cloud_type_vc shows the yungong
    /// group; otherwise it shows the shougong group and refreshes all ten clouds with the same
    /// 0-or-21 rule as yungong, without the empty-cloud delay.
    /// </summary>
    public void setData(Proto51402205 msg)
    {
        lingqiNum = msg.nimbus_num;
        xianqiNum= msg.god_num;
        lblLingqi.text = string.Format(LanUtil.getValue(108010), lingqiNum);
        lblXianqi.text = string.Format(LanUtil.getValue(108011), xianqiNum);
        nCopperCost = msg.copper_cost;
        lblCopperCost1.text = msg.copper_cost.ToString();
        lblGoldCost1.text = msg.gold_cost.ToString();
        lblCopperCost2.text = msg.high_direct_cost.ToString();
        lblGoldCost2.text = msg.god_direct_cost.ToString();

        nCopperTimes = msg.copper_times;
        // Same remaining-use formula as shougong: 10 minus copper_times.
        lblTimesLimit1.text = string.Format(LanUtil.getValue(108012), 10 - msg.copper_times);
        //炼化
        if(msg.cloud_type_vc.Count == 0)
        {
            yungongGroup.SetActive(true);
        }
        //潇洒出关
        else
        {
            hasImmortal = true;
            shougongGroup.SetActive(true);
            for (int i = 0; i < 10; ++i)
            {
                if(msg.cloud_vc[i] != 0 && msg.cloud_vc[i] != 21)
                    hasImmortal = false;
                cloudList[i].Refresh(msg.cloud_vc[i], msg.cloud_type_vc[i]);
            }
            if (hasImmortal)
            {
                setBtnEnable(false);
            }
        }
    }

    #endregion

    //进入返回主界面或其他页面
    public override void destroy()
    {
        // The mediator is removed first so no reply can reach this window once its backgrounds are
        // cleaned and the base class has torn it down.
        AppFacade.getInstance().RemoveMediator("TrainingMediator");

        man.Clean();
        stone.Clean();
        bgMountain.Clean();

        base.destroy();
        // Unloads GUI_lingQi1 to GUI_lingQi5 and GUI_xianQi1 to GUI_xianQi5, with i running from 1
        // to 5.
        for(int i=1;i<6;i++)
        {
            LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_lingQi"+i, "effects/trainingEffect"));
            LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_xianQi"+i, "effects/trainingEffect"));
        }
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_lingQi_boom", "effects/trainingEffect"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_xianQi_boom", "effects/trainingEffect"));

        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_xiuXingMove", "effects/trainingEffect"));
    }
}
