/*
 * Builds and runs a timed draw-activity panel: players spend owned draws one or ten at a time,
 * watch a server-wide progress bar with tiered reward boxes, read a scrolling feed of other
 * players' prizes and see their own items. OnStart registers a mediator and starts an async atlas
 * load; only the LoadAtlas callback calls initUI, so no widget field is set before that callback
 * runs. Clicks send AppFacade notifications, and the public *_Back methods re-read the
 * WritheEggManeger singleton to refresh labels, slider, red points and reward cells. The send flag
 * blocks further draw or claim clicks from a draw click until WritheEgg_Back runs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class WritheEggWindow : Window
{
    /// <summary>
    /// Created and registered in OnStart; destroy removes it again by its MediatorName.
    /// </summary>
    WritheEggMediator mediator;
    public UIAtlas writheAtlas;
    /// <summary>
    /// Set to true as soon as a draw button is clicked. It is cleared on every early exit in
    /// WritheEggClick and at the end of WritheEgg_Back. GetWritheEggAwardClick also returns while
    /// it is set.
    /// </summary>
    bool send = false;
    /// <summary>
    /// Assigned in OnStart to the window that started most recently.
    /// </summary>
    public static WritheEggWindow instance;
    public SimpleBg currentBG;  //背景
    LuaButtonList m_buttonList;    //底部按钮列表
    CheckDots dot;              //跳过动画
    WritheEggManeger writheData;//数据类
    /// <summary>
    /// Remaining activity time in seconds. It is set in initUI, lowered by 60 on each minute tick
    /// and forced to 0 by CloseActive_Back; any value of 0 or less blocks drawing.
    /// </summary>
    long endTime;               //活动结束时间
    UISlider slider;            //奖励进度条
    UILabel allServerCount;     //全服累计值
    UILabel myCount;            //我拥有的扭蛋的数量
    /// <summary>
    /// This path and noball are swapped into currentBG.Url: noball while the draw effect plays,
    /// haveball once the result arrives.
    /// </summary>
    string haveball;            //有球
    string noball;              //无球
    UISprite ballImg;           //球的图片
    UISprite oneRedPoint;       //单次抽红点
    UISprite tenRedPoint;       //十连抽红点
    List<WritheEggBoxCell> cellList;//奖励的Item列表
    TweenPosition tweenPosBall;//球动画
    TweenPosition tweenPos;//消息动画
    UIGrid grid;                //宝箱里面的奖励
    /// <summary>
    /// 1 or 10, chosen by the clicked button name in WritheEggClick and sent as the payload in
    /// SendOK.
    /// </summary>
    int currentCount;           //当前抽取的次数
    UIEffect effect;            //背景动画
    UIEffect backEffect;        //进度条动画
    /// <summary>
    /// Last draw result. WritheEgg_Back stores it and OpenAwaredWindow reads it, either at once or
    /// when the ball tween finishes.
    /// </summary>
    msg.ActivityNiudanAward _data;
    FloprewardView m_view;      //奖励界面
    UILabel timeTxt;            //活动结束时间
    UILabel msgLab;             //消息

    /// <summary>
    /// The mediator is registered before the resource load starts, so the *_Back methods may run
    /// only after initUI has built the widgets they touch.
    /// </summary>
    protected override void OnStart()
    {
        instance = this;
        styleName = styleType;                             
        mediator = new WritheEggMediator(this);            
        AppFacade.getInstance().RegisterMediator(mediator);
        setSize(1000, 524);                                
        writheData = WritheEggManeger.getInstance();
        // Any '?' is stripped from the atlas path before loading; LoadAtlas is the completion
        // callback.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("WritheEgg", "").Replace("?", ""), LoadAtlas, null, null, null, 2);//加载资源                 
    }

    /// <summary>
    /// Stores the loaded atlas, which the ball sprite uses, and only then builds the UI.
    /// </summary>
    void LoadAtlas(LoadParam param)
    {
        writheAtlas = param.uiatlas;
        initUI();
    }

    /// <summary>
    /// Builds every widget in one pass. It indexes AllServerAward[Count - 1], so it expects at
    /// least one server-wide award entry.
    /// </summary>
    void initUI()
    {
        //底部按钮列表
        GameObject obj = new GameObject("ButtonList");                           
        m_buttonList = obj.AddComponent<LuaButtonList>();                          
        obj.layer = content.layer;                                               
        obj.transform.parent = content.transform;
        m_buttonList.setType((int)LuaButtonList.ListType.RECHARGEACTIVIT, "WritheEggWindow", "ButtonSwitchActivity");
        //View
        haveball = UrlManager.GetImagesPath("bg/Bfnd_bg.png");
        noball = UrlManager.GetImagesPath("bg/Bfnd_bgNoBall.png");
        currentBG = UICreate.createSimpleBg(content, haveball, 350, -265, 678, 496);
        currentBG.setSize(678, 496);
        currentBG.depth = abu.depth + 1;

        var declareSpr = UICreate.createUISprite(currentBG.gameObject, "zadan5", -275, 215, OpenDeclare);
        declareSpr.depth = currentBG.depth + 1;
        //活动详情
        UICreate.createLabel(currentBG.gameObject, LanUtil.getValue("287003"), -330, 182, 100, 30, 18);
        //我拥有扭蛋的数量
        int count = 0;
        // Shows 0 when there is no personal data or the count is not positive.
        if (writheData.myWritheEggData != null && writheData.myWritheEggData.count > 0)
        {
            count = writheData.myWritheEggData.count;
        }
        myCount = UICreate.createLabel(currentBG.gameObject, string.Format(LanUtil.getValue(287004), count), -310, -25, 100, 30, 20);
        //活动结束时间
        endTime = writheData.ActivityBase.closeTm - TimeUtil.getNowTick() / 1000;
        endTime -= 10;//服务器和客户端时间有误差，提前关闭活动开启按钮
        timeTxt = UICreate.createLabel(currentBG.gameObject, "[00ff00]", -330, 160, 100, 30, 18);
        // The first tick runs immediately and then every 60 seconds, which matches the endTime -=
        // 60 step in UpdateWritheEggTime.
        InvokeRepeating("UpdateWritheEggTime", 0, 60);
        //跳过动画
        dot = UICreate.createCheckDots(currentBG.gameObject, LanUtil.getValue(287005), 195, -25);
        dot.styleName = "CheckDots_huang";
        // Starts unchecked, so the draw animation plays unless the player opts out.
        dot.Selected = false;
        //多少金币抽取一次
        UICreate.createLabel(currentBG.gameObject, string.Format(LanUtil.getValue("287006"), writheData.gold), -140, -55, 100, 30, 20);
        //开始抽扭蛋
        Button buttonOne = UICreate.createButton(currentBG.gameObject, LanUtil.getValue(287007), -130, -110, 130, 49, 25);
        buttonOne.name = "btnOne";
        buttonOne.styleName = "ButtonOrange";
        buttonOne.setDepth(currentBG.depth + 1);
        // Both draw buttons share this handler; the names btnOne and btnTen must match the switch
        // cases in WritheEggClick.
        buttonOne.onClick = WritheEggClick;
        oneRedPoint = UICreate.createUISprite(buttonOne.gameObject, "hongdian", 67, 18);
        oneRedPoint.depth = currentBG.depth + 2;

        Button buttonTen = UICreate.createButton(currentBG.gameObject, LanUtil.getValue(287008), 130, -110, 130, 49, 25);
        buttonTen.name = "btnTen";
        buttonTen.styleName = "ButtonOrange";
        buttonTen.setDepth(currentBG.depth + 1);
        buttonTen.onClick = WritheEggClick;
        tenRedPoint = UICreate.createUISprite(buttonTen.gameObject, "hongdian", 67, 18);
        tenRedPoint.depth = currentBG.depth + 2;
        // Needs oneRedPoint and tenRedPoint, which are created just above.
        UpdateBtnRedPoint();
        //全服砸蛋总数
        UISprite allSerBg = UICreate.createUISprite(currentBG.gameObject, "ldc_icon5", -280, -205, null);
        allSerBg.depth = currentBG.depth + 1;
        allSerBg.SetDimensions(120, 58);
        allServerCount = UICreate.createLabel(allSerBg.gameObject, string.Format(LanUtil.getValue(287009), writheData.allServerCount), -45, -5, 100, 30, 18);
        allServerCount.spacingY = 5;
        allServerCount.effectStyle = UILabel.Effect.None;
        //奖励进度条
        slider = UICreate.create<UISlider>(currentBG.gameObject, -50, -190);
        //默认进度条
        UISprite back = UICreate.createUISprite(slider.gameObject, "jinducao", 0, 0);
        back.depth = currentBG.depth + 1;
        back.SetDimensions(372, 8);
        back.pivot = UIWidget.Pivot.Left;
        back.transform.localPosition = new Vector2(-165, 0);
        //当前进度条
        UISprite fore = UICreate.createUISprite(slider.gameObject, "jindutiao2", 0, 0);
        fore.depth = currentBG.depth + 2;
        fore.SetDimensions(372, 8);
        fore.pivot = UIWidget.Pivot.Left;
        fore.transform.localPosition = new Vector2(-165, 0);
        //设置进度条拖拽区域
        slider.foregroundWidget = fore;
        slider.backgroundWidget = back;
        // The last award's threshold is the full scale of the bar. With thresholds 100, 300 and
        // 500, numberOfSteps is 500, and a server count of 250 gives a value of 0.5.
        slider.numberOfSteps = writheData.AllServerAward[writheData.AllServerAward.Count - 1].totalCount;
        float currentNumber = writheData.allServerCount;
        // A count of zero or less leaves the bar empty.
        if (currentNumber > 0)
        {
            slider.value = currentNumber / slider.numberOfSteps;
        }
        else
        {
            slider.value = 0;
        }
        //进度条奖励
        cellList = new List<WritheEggBoxCell>();
        for (int i = 0; i < writheData.AllServerAward.Count; i++)
        {
            var tAward = writheData.AllServerAward[i];
            // X position of the box along the 370-pixel bar, shifted 30 pixels left. The float
            // cast avoids integer division: threshold 300 of 500 gives 0.6 * 370 - 30 = 192.
            float tValue = (float)tAward.totalCount / slider.numberOfSteps * 370 - 30;
            string tStr = "";
            // The first box uses icon1, the last uses icon3 and gets the 30 pixels back so it sits
            // at the bar's end, and the others use icon2. With a single award, only the i == 0
            // branch runs.
            if (i == 0)
            {
                tStr = "Bfnd_icon1";
            }
            else if (i == writheData.AllServerAward.Count - 1)
            {
                tStr = "Bfnd_icon3";
                tValue += 30;
            }
            else
            {
                tStr = "Bfnd_icon2";
            }
            // Cells are parented to the foreground bar widget, so they are laid out relative to
            // it.
            var item = UICreate.create<WritheEggBoxCell>(fore.gameObject, 0, 0);
            item.SetUIData(tAward, tStr, tValue, i);
            item.ChangeName();
            cellList.Add(item);
        }
        //充值
        UISprite recharge = UICreate.createUISprite(currentBG.gameObject, "btn8", 275, -190, GoRecharge);
        recharge.SetDimensions(110, 45);
        recharge.depth = currentBG.depth + 1;
        UILabel goRecharge = UICreate.createLabel(recharge.gameObject, LanUtil.getValue(109425), 0, 0, 100, 30, 22);
        goRecharge.depth = recharge.depth + 1;
        goRecharge.effectStyle = UILabel.Effect.Outline;
        // The outline and gradient colours are given as 0-255 channel values divided by 255.
        goRecharge.effectColor = new Color(184 / 255.0f, 0 / 255.0f, 0 / 255.0f, 1);
        goRecharge.effectDistance = new Vector2(1, 1);
        goRecharge.applyGradient = true;
        goRecharge.gradientTop = new Color(255 / 255.0f, 235 / 255.0f, 175 / 255.0f, 1);
        goRecharge.gradientBottom = new Color(255 / 255.0f, 190 / 255.0f, 105 / 255.0f, 1);
        goRecharge.pivot = UIWidget.Pivot.Center;
        goRecharge.transform.localPosition = Vector3.zero;
        //消息列表和个人奖励列表背景
        //消息列表父物体
        UISprite msgBg = UICreate.createUISprite(content, "board2_cheng", 840, -265, null);
        msgBg.depth = abu.depth + 1;
        msgBg.SetDimensions(295, 496);
        UISprite m_bg = UICreate.createUISprite(msgBg.gameObject, "board1_cheng", 0, 228);
        m_bg.SetDimensions(295, 42);
        m_bg.depth = msgBg.depth + 1;
        UILabel ms_title = UICreate.createLabel(m_bg.gameObject, LanUtil.getValue("287010"), -45, 0, 100, 30, 23);
        ms_title.depth = m_bg.depth + 1;
        //消息列表
        UIScrollView scrMsg = UICreate.create<UIScrollView>(m_bg.gameObject, -215, -305);
        // The clip window is 290 by 180, so only that part of the message label is visible.
        scrMsg.panel.baseClipRegion = new Vector4(215, 193, 290, 180);
        scrMsg.gameObject.name = "scrollView_Msg";
        scrMsg.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scrMsg.movement = UIScrollView.Movement.Vertical;
        scrMsg.panel.depth = getParentDepth() + 2;
        // Every entry ends with "\n". AddWritheEggInfo_Back relies on this when it splits the text
        // to drop the oldest line.
        string getWritheMsg = "";
        if (writheData.WritheEggMsgList != null)
        {
            for (int i = 0; i < writheData.WritheEggMsgList.Count; i++)
            {
                var tRe = writheData.WritheEggMsgList[i];
                getWritheMsg += string.Format(LanUtil.getValue(287018), tRe.name, ToolUtil.getItemNameWithColorById(tRe.itemId.ToString()), tRe.count) + "\n";
            }
        }
        msgLab = UICreate.createLabel(scrMsg.gameObject, getWritheMsg, 105, 0, 100, 30, 16);
        // The height grows with the text; StartPlayAnimation checks that height to decide whether
        // to scroll.
        msgLab.overflowMethod = UILabel.Overflow.ResizeHeight;
        msgLab.width = 280;
        msgLab.pivot = UIWidget.Pivot.TopLeft;
        msgLab.transform.localPosition = new Vector2(74, 270);
        msgLab.spacingY = 10;
        //当前我拥有的宝箱数物体
        UISprite m_bg2 = UICreate.createUISprite(msgBg.gameObject, "board1_cheng", 0, 0);
        m_bg2.SetDimensions(295, 42);
        m_bg2.depth = msgBg.depth + 1;
        UILabel title = UICreate.createLabel(m_bg2.gameObject, LanUtil.getValue("287011"), -127, 0, 100, 30, 23);
        title.depth = m_bg2.depth + 1;
        UIScrollView scrBox = UICreate.create<UIScrollView>(m_bg2.gameObject, -260, -320);
        scrBox.panel.baseClipRegion = new Vector4(260, 185, 290, 220);
        scrBox.gameObject.name = "scrollView_Items";
        scrBox.panel.depth = getParentDepth() + 2;
        scrBox.movement = UIScrollView.Movement.Vertical;
        scrBox.panel.clipping = UIDrawCall.Clipping.SoftClip;
        grid = UICreate.create<UIGrid>(scrBox.gameObject, 159, 245);
        // Three 100x100 cells per row for the owned items.
        grid._maxPerLine = 3;
        grid.cellHeight = 100;
        grid.cellWidth = 100;
        for (int i = 0; i < writheData.itemList.Count; i++)
        {
            ToolImage toolImg = UICreate.create<ToolImage>(grid.gameObject, 0, 0);
            toolImg.showBind = true;
            toolImg.showItemCount = true;
            toolImg.cellType = PackConfig.cellClickType.DEFAULT;
            toolImg.Value = writheData.itemList[i];
            toolImg.setBoxColliderPro(Vector3.zero, new Vector3(100, 100));
            // Lets a drag that starts on an item icon scroll the list.
            toolImg.gameObject.AddComponent<UIDragScrollView>();
        }
        //球
        UIPanel empty = UICreate.create<UIPanel>(currentBG.gameObject, 0, 0);
        empty.clipping = UIDrawCall.Clipping.SoftClip;
        empty.baseClipRegion = new Vector4(0, -15, 110, 70);
        empty.depth = getParentDepth() + 5;
        ballImg = UICreate.createUISprite(empty.gameObject, "qiu5", 0, 50, null, writheAtlas);
        tweenPosBall = ballImg.gameObject.AddComponent<TweenPosition>();
        ballImg.SetDimensions(45,45);
        tweenPosBall.from = new Vector3(0, 50, 0);
        tweenPosBall.to = new Vector3(0, -10, 0);
        tweenPosBall.animationCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
        // When the drop finishes, the reward view opens.
        tweenPosBall.AddOnFinished(OpenAwaredWindow);
        // Kept disabled so the drop does not play when the window is built; WritheEgg_Back enables
        // it.
        tweenPosBall.enabled = false;

        // The feed starts scrolling right away if the initial messages already overflow.
        StartPlayAnimation();
    }

    //恢复可领奖物品的状态
    void ReSetAwardState(WritheEggAwardVO accAward)
    {
        if (writheData.myWritheEggData != null)
        {
            for (int i = 0; i < writheData.myWritheEggData.states.Count; i++)
            {
                if (writheData.myWritheEggData.states[i].index == accAward.index)
                {
                    accAward.state = writheData.myWritheEggData.states[i].state;
                    break;
                }
            }
        }
    }

    //更新红点
    void UpdateBtnRedPoint()
    {
        if (writheData.myWritheEggData == null)
        {
            oneRedPoint.gameObject.SetActive(false);
            tenRedPoint.gameObject.SetActive(false);
        }
        else
        {
            if (writheData.myWritheEggData.count > 0)
            {
                oneRedPoint.gameObject.SetActive(true);
            }
            else
            {
                oneRedPoint.gameObject.SetActive(false);
            }
            if (writheData.myWritheEggData.count >= 10)
            {
                tenRedPoint.gameObject.SetActive(true);
            }
            else
            {
                tenRedPoint.gameObject.SetActive(false);
            }
        }
    }

    //播放动画
    void StartPlayAnimation()
    {
        // Scrolls only when the text is taller than 210.
        if (msgLab.height > 210)
        {
            if (tweenPos == null)
            {
                // The tween is created once and loops, moving over 100 seconds from y 100 to the
                // label height plus 255. Later calls only move the end point to the new height and
                // replay it.
                tweenPos = msgLab.gameObject.AddComponent<TweenPosition>();
                tweenPos.from = new Vector2(74, 100);
                tweenPos.to = new Vector2(74, msgLab.localSize.y + 255);
                tweenPos.duration = 100;
                tweenPos.style = UITweener.Style.Loop;
            }
            else
            {
                tweenPos.to = new Vector2(74, msgLab.localSize.y + 255);
                tweenPos.PlayForward();
            }
        }
    }

    //领取全服成就奖励
    public void GetWritheEggAwardClick(GameObject go)
    {
        if (send == true) return;
        if (go.name == "OkGet")
        {
            return;
        }
        //防止多次点击
        if (go.name.Length > 4 && go.name.Substring(0, 5) == "NoGet")
        {
            //记录全服成就奖励的状态
            int tIndex = int.Parse(go.name.Substring(5, 1));
            int tGet = int.Parse(go.name.Split('_')[1]);
            // Checks run in order: VIP level, then the server-wide total, then personal
            // contribution. The first failing check shows its message; if all pass, nothing
            // happens.
            if (writheData.AllServerAward[tIndex].vip > VipInfoVO.getInstance().getVipLv())//Vip等级不足
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("287019"));
                // A player with time left on VIP gets the privilege window; otherwise the VIP
                // purchase window opens.
                if (VipInfoVO.getInstance().remainTime > 0)
                {
                    AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_VipprivilegeWindow", 0, 0, null, null));
                }
                else
                {
                    AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow", 0, 0, null, null));
                }
            }
            else if (writheData.AllServerAward[tIndex].totalCount > writheData.allServerCount)//未达到全服累计数
            {
                if (writheData.myWritheEggData != null && writheData.myWritheEggData.count > 0)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("287020"));
                }
                else
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("287021"));
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
                }
            }
            else if (writheData.myWritheEggData != null && writheData.myWritheEggData.personalCount <= 0)//个人贡献值
            {
                if (writheData.myWritheEggData.count > 0)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("287022"));
                }
                else
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("287023"));
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
                }
            }
        }
        else
            AppFacade.getInstance().SendNotification("sGetWritheEggReward", go.name);
    }

    //开始抽奖扭蛋
    void WritheEggClick(GameObject go)
    {
        if (send == true) return;
        send = true;//防止多次点击
        if (endTime <= 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("287026"));
            send = false;
            return;
        }
        //检查扭蛋数是否足够
        switch (go.name)
        {
            case "btnOne":
                currentCount = 1;
                // True when there is no personal data or the count is 0 or less; the ten-draw case
                // uses the same test with count < 10.
                if ((writheData.myWritheEggData != null && writheData.myWritheEggData.count <= 0) || writheData.myWritheEggData == null)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("287024"));
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
                    send = false;
                    return;
                }
                break;
            case "btnTen":
                currentCount = 10;
                if ((writheData.myWritheEggData != null && writheData.myWritheEggData.count < 10) || writheData.myWritheEggData == null)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("287025"));
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
                    send = false;
                    return;
                }
                break;
        }
        if (!dot.Selected)//没有勾选跳过动画
        {
            // The skip checkbox is locked until WritheEgg_Back re-enables it, so its state at the
            // click also applies when the result arrives.
            dot.GetComponent<BoxCollider>().enabled = false;
            currentBG.Url = noball;
            if (effect == null)
            {
                // The draw effect is created on the first animated draw and only re-shown on later
                // ones.
                effect = UICreate.createEffect(currentBG.gameObject, UrlManager.ModelPath("GUI_niudan", "effects/mainUI"), 0, 15, 0, null, true);
                effect.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
            else
            {
                effect.gameObject.SetActive(true); 
            }
            // The request goes out after 2.5 seconds, so the effect plays before the result
            // returns.
            Invoke("SendOK", 2.5f);//2.5秒后请求服务器
        }
        else
        {
            dot.GetComponent<BoxCollider>().enabled = false;
            SendOK();
        }
    }

    //发送抽取的次数
    void SendOK()
    {
        // Sends the draw count; the result comes back through WritheEgg_Back.
        AppFacade.getInstance().SendNotification("sWritheEgg", currentCount);
    }

    //抽取成功返回
    public void WritheEgg_Back(object data)
    {
        _data = data as msg.ActivityNiudanAward;
        writheData = WritheEggManeger.getInstance();
        UpdateBtnRedPoint();
        currentBG.Url = haveball;
        if (!dot.Selected)//没有勾选跳过动画
        {
            if (backEffect != null)
            {
                Destroy(backEffect.gameObject);
            }
            backEffect = UICreate.createEffect(currentBG.gameObject, UrlManager.ModelPath("GUI_dansui", "effects/mainUI"), 25, 75, 0, null, true);
            effect.gameObject.SetActive(false);
            // The integer Random.Range excludes the upper bound, so the sprite is one of qiu1 to
            // qiu6.
            string tName = "qiu" + UnityEngine.Random.Range(1, 7);
            ballImg.spriteName = tName;//显示随机球的贴图
            tweenPosBall.enabled = true;
            // Rewinding to the start lets the drop replay on every draw.
            tweenPosBall.ResetToBeginning();
            tweenPosBall.PlayForward();
        }
        else
        {
            OpenAwaredWindow();
        }
        send = false;
        dot.GetComponent<BoxCollider>().enabled = true;
        GetWritheEggAward_Back();
    }

    //打开奖励界面
    void OpenAwaredWindow()
    {
        // Shows the award list from the last draw result.
        msg.ActivityAwardList data = _data.itemList;
        if (m_view == null)
        {
            m_view = FloprewardView.getInstance();
        }
        m_view.SetData(data.awardList);
        // Puts the ball back at its starting height for the next drop.
        ballImg.transform.localPosition = new Vector3(0, 50, 0);
    }
  
    //人品爆发有人抽到
    public void AddWritheEggInfo_Back()
    {
        writheData = WritheEggManeger.getInstance();
        var ms = writheData.WritheEggMsgList[writheData.WritheEggMsgList.Count - 1];
        string msg = string.Format(LanUtil.getValue(287018), ms.name, ToolUtil.getItemNameWithColorById(ms.itemId.ToString()), ms.count) + "\n";
        string all = msgLab.text;
        if (writheData.WritheEggMsgList.Count >= 50)//只取最近50条
        {
            string[] array = all.Split(new string[] { "\n" }, StringSplitOptions.None);
            all = "";
            for (int i = 1; i < array.Length; i++)
            {
                if (!string.IsNullOrEmpty(array[i]))
                {
                    all += array[i] + "\n";
                }
            }
        }
        all += msg;
        msgLab.text = all;
        // Updates the scroll end point to the new height and replays it, or creates the tween once
        // the text first overflows.
        StartPlayAnimation();
    }

    //得到全服成就奖励
    public void UpdateAllServerInfo_Back()
    {
        writheData = WritheEggManeger.getInstance();
    }

    //获取领取奖励的返回
    public void GetWritheEggAward_Back()
    {
        writheData = WritheEggManeger.getInstance();
        for (int i = 0; i < cellList.Count; i++)
        {
            ReSetAwardState(writheData.AllServerAward[i]);
            cellList[i].data = writheData.AllServerAward[i];
            cellList[i].ChangeName();
        }
    }

    //更新前服总数和成就进度条
    public void UpdateAllServer_Back()
    {
        // The float cast avoids integer division. For example, 250 of 500 gives 0.5, while integer
        // division would give 0.
        slider.value = (float)writheData.allServerCount / slider.numberOfSteps;
        allServerCount.text = string.Format(LanUtil.getValue(287009), writheData.allServerCount);
        GetWritheEggAward_Back();
    }

    //获得扭蛋
    public void UpdateUnit_Back()
    {
        UpdateBtnRedPoint();
        // Reads myWritheEggData.count directly, so personal data must exist when this runs.
        myCount.text = string.Format(LanUtil.getValue(287004), writheData.myWritheEggData.count);
    }

    //活动关闭的回调
    public void CloseActive_Back()
    {
        endTime = 0;
        UpdateWritheEggTime();
    }

    //更新活动结束剩余时间
    void UpdateWritheEggTime()
    {
        if (endTime <= 0)
        {
            timeTxt.text = LanUtil.getValue("287015");
            CancelInvoke("UpdateWritheEggTime");
        }
        else
        {
            ChangeTimeLab();
            endTime -= 60;
        }
    }

    /// <summary>
    /// Negative day, hour or minute parts show as 0; seconds are not displayed.
    /// </summary>
    void ChangeTimeLab()
    {
        TimeSpan span = TimeUtil.getLimitTime(endTime);
        int day = 0;
        int hour = 0;
        int min = 0;
        if (span.Days > 0)
        {
            day = span.Days;
        }
        if (span.Hours > 0)
        {
            hour = span.Hours;
        }
        if (span.Minutes > 0)
        {
            min = span.Minutes;
        }
        timeTxt.text = string.Format(LanUtil.getValue(287016), day, hour, min);
    }

    //进去充值界面
    void GoRecharge(GameObject go)
    {
        // Plays a short scale-from animation on the clicked button before opening the charge
        // window.
        iTween.ScaleFrom(go, Vector3.one * 0.95f, 0.05f);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
    }

    //打开玩法详情
    void OpenDeclare(GameObject go) 
    {
        // Opens a 600x430 description window with a title and body taken from the language table.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, new SystemMsgData(LanUtil.getValue(287001), LanUtil.getValue(287014), "SubWindowActvity", 600, 430, 0)));
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // Shows the button list background.
        buttonlistbgSprite.gameObject.SetActive(true);
        //更改标题
        ChangeSprTitleTxt(LanUtil.getValue(LanUtil.getValue(310634)));
    }

    //销毁界面
    public override void destroy()
    {
        // Unregisters the mediator and releases the atlas resource before the base class tears
        // down the window.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("WritheEgg", "uiatlas"));
        base.destroy();
    }
}
