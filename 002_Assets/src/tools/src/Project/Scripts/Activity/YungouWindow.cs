/*
 * Window for the yungou activity. OnStart registers the mediator, hides the standard frame parts
 * and loads the atlas; InitUI builds every widget in the load callback and then calls initdata.
 * initdata fills the price, career-specific rewards, winner list, button state and countdown from
 * ActivityManager. The mediator later calls ToUpdatadata and PlayEffe. Button clicks are routed by
 * the button's GameObject name, which setBtn rewrites to match the activity state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class YungouWindow : Window {
        /// <summary>
        /// Created in OnStart and removed by name in destroy, so the two calls must pair up.
        /// </summary>
        private YungouMediator mediator;
        public UIAtlas yungouAtlas;
        private Button Statebtn;
        private PackImage bigreward;
        private DragList itemdragList;
        private UILabel Pricelabel;
        private UILabel statelabel;
        private UILabel Timelabel;
        private int mtype;
        /// <summary>
        /// Seconds left until the activity closes, set in initdata and decremented once a second by
        /// Gettime.
        /// </summary>
        private long time;
        private DragList NamedragList;
        /// <summary>
        /// Gold price copied from the activity in initdata and checked when the buy button is
        /// clicked.
        /// </summary>
        private int needmoney;
        private UIEffect Effect1;
        private UILabel tipsLabel;
        private UIEffect Effect2;

        override protected void OnStart()
        {
            mediator = new YungouMediator(this);
            AppFacade.getInstance().RegisterMediator(mediator);
            setSize(0, 0);
            abu.gameObject.SetActive(false);
            buttonlistbgSprite.gameObject.SetActive(false);
            interlayer.gameObject.SetActive(false);
            frameGo.gameObject.SetActive(false);
            // InitUI runs as the load callback, so all widget fields stay null until the atlas has
            // loaded.
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("yungou").Replace("?",""),InitUI,null,null,null,2);
        }

    public override void destroy()
    {
        // Removing the mediator first stops further notifications from calling into the window
        // while it is torn down.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        LoadManager.UnloadUnusedAssets();
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("yungou", "uiatlas"));
        base.destroy();
    }

    private void InitUI(LoadParam param)
    {
        yungouAtlas = param.uiatlas;
        content.transform.localPosition = new Vector3(500, -300, 0);
        // This is a full-content collider at depth 2 behind the buttons. Unless its name matches a
        // button case, a click on it falls through to destroy() in OnBtnClick, which closes the
        // window.
        UIWidget widget = UICreate.createGameObject(content).AddComponent<UIWidget>();
        widget.depth = 2;
        BoxCollider box = widget.gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(1286, 780, 0);
        UIEventListener listener = widget.gameObject.AddComponent<UIEventListener>();
        listener.onClick = OnBtnClick;
        Image boad = UICreate.createImage(content, UrlManager.GetImagesPath("bg/yungou_bg1.png"), -42, 0, 765, 404);
        boad.setEnable(false);
        boad.setGray(false);
        boad.setDepth(1);
        // The initial name "yungou_Btn1" is the buy case in OnBtnClick; setBtn renames it later.
        Statebtn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310168)), 165, -160, 154, 56, 28);
        Statebtn.name = "yungou_Btn1";
        Statebtn.styleName = "ButtonOrange";
        Statebtn.onClick = OnBtnClick;
        Statebtn.setDepth(3);
        UISprite  yiwenbtn= UICreate.createUISprite(content,"yiwen", -252, -165,onYiwenClick);
        yiwenbtn.depth = 3;
        bigreward = UICreate.createGameObject(content, -210, 80).AddComponent<PackImage>();
        bigreward.setPackImageDepth(3);
        bigreward.setSize(70, 70);
        bigreward.setFrameSize(82, 82);
        // onAllClick reads the clicked object's name as an item id, which is why initdata sets
        // bigreward.name to the reward id.
        bigreward.onClick = onAllClick;
        UILabel jiageLabel = UICreate.createLabelType(content, LanUtil.getValue(266119), 124024, -117, 50, 1, 1, 20);
        jiageLabel.depth = 3;
        UISprite money = UICreate.createUISprite(jiageLabel.gameObject, "money_3", 55, -2);
        money.SetDimensions(46, 32);
        money.depth = 3;
        // Parented to the money sprite so the price follows the icon.
        Pricelabel = UICreate.createLabelType(money.gameObject, "", 124024, 23, 2, 1, 1, 20);
        Pricelabel.pivot = UIWidget.Pivot.Left;
        Pricelabel.depth = 3;
        Pricelabel.transform.localPosition = new Vector3(23, 2, 0);
        UILabel Drawwinners = UICreate.createLabelType(content, LanUtil.getValue(310169), 125024, -153, 115, 1, 1, 20);
        Drawwinners.pivot = UIWidget.Pivot.Left;
        Drawwinners.depth = 3;
        Drawwinners.transform.localPosition = new Vector3(-153, 115, 0);
        UISprite leftLine = UICreate.createUISprite(content, "Line3", -200, 0);
        leftLine.depth = 3;
        UISprite rightLine = UICreate.createUISprite(content, "Line3", -18, 0);
        rightLine.depth = 3;
        rightLine.transform.localEulerAngles = new Vector3(0, -180, 0);
        UILabel Statepast = UICreate.createLabelType(content, LanUtil.getValue(310170), 127022, -108, 0, 1, 1, 20);
        statelabel = UICreate.createLabelType(content, "", 124024, -153, 82, 1, 1, 20);
        statelabel.pivot = UIWidget.Pivot.Left;
        statelabel.depth = 3;
        statelabel.transform.localPosition = new Vector3(-153, 82, 0);
        Timelabel = UICreate.createLabelType(content, "", 124022,-120, -120, 1, 1, 20);
        Timelabel.depth = 3;
        UILabel todayNumLabel = UICreate.createLabelType(content, LanUtil.getValue(310171), 127022, 163, 112, 1, 1, 20);
        todayNumLabel.pivot = UIWidget.Pivot.Center;
        todayNumLabel.depth = 3;
        UILabel Prompt = UICreate.createLabelType(content, "", 124022, -220, -165, 1, 1, 20);
        Prompt.pivot = UIWidget.Pivot.Left;
        Prompt.depth = 3;
        Prompt.text = LanUtil.getValue("266131");
        GameObject itemdragListgo = UICreate.createGameObject(content, -45, 0, 0);
        itemdragListgo.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        itemdragList = new DragList(itemdragListgo.gameObject, new Vector4(148, -2, 390, 90), DragList.Vertical, "dragList");
        // These cells receive msg.ActivityAward objects from initdata.
        itemdragList.setCell<RechargeitemCell>(92, 90,1,1,0f,0);
        itemdragList.setLocation(-226, -81, 0);
        itemdragList.setBarVisible(false);
        itemdragList.depth = getParentDepth()+1;
        // Shown only while the winner list is empty; initdata toggles it.
        tipsLabel = UICreate.createLabelType(content, LanUtil.getValue(LanUtil.getValue(310172)), 124022,  165, -17, 1, 1, 20);
        tipsLabel.depth = 3;
        tipsLabel.spacingY = 15;
        NamedragList = new DragList(content, new Vector4(0, -95, 210, 210), DragList.Horizontal, "dragList");
        // Each cell gets a msg.TopPrizeValue from the winner list.
        NamedragList.setCell<YungouNameCell>(25, 132,1,1,0f,0);
        NamedragList.setLocation(160, 80, 0);
        NamedragList.setBarVisible(false);
        NamedragList.depth = getParentDepth()+1;
        Effect1 = UICreate.createEffect(this.gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), -414, -160, 0, null);
        initdata();
    }

    private void LoadOK(GameObject go)
    {
        // Raises the reward effect's render queue 20 above the panel's starting queue so it draws
        // after the panel's widgets.
        EffectUtil.SetRenderQueue_Test(go.transform, GetParentUIPanel().startingRenderQueue + 20);
    }

    private void onYiwenClick(GameObject go)
    {
       // Opens the system message window with the help title and text.
       SystemMsgData _experienceWindowData = new SystemMsgData(LanUtil.getValue(266130), LanUtil.getValue(287014), "SubWindowActvity", 580, 363, 0);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, _experienceWindowData));
    }
        private void onDestoyMyAlert()
        {
            MyAlert.getInstance().destroy();
        }
        public void showminnumInput() {
           
        }

        /// <summary>
        /// type表示更新位置：0,在榜五排行。1，开奖后就换位置
        /// </summary>
        /// <param name="type"></param>
        public void initdata(int type = 0)
        {
            mtype = type;
            // Only type 0 refreshes anything; other values just store mtype. The early return
            // leaves the widgets unchanged when no activity data exists.
            if (mtype == 0)
            {
                if (ActivityManager.GetInstance().ActivityYungou == null)
                {
                    return;
                }
                msg.ActivityYungouValue _ActivityYungouValue =   ActivityManager.GetInstance().ActivityYungouValue;
                statelabel.text = LanUtil.getValue(266121) + _ActivityYungouValue.buyCount + LanUtil.getValue(266122);

                msg.ActivityYungou _ActivityYungou = ActivityManager.GetInstance().ActivityYungou;
                Pricelabel.text = _ActivityYungou.gold.ToString();
                needmoney = _ActivityYungou.gold;

                msg.ActivityAwardList _downList = new msg.ActivityAwardList();
                // Careers 1 to 3 pick award_1 to award_3, and any other career falls back to
                // award_1; career 2, for example, reads award_2.
                switch (PlayerData.getInstance().data.career)
                {
                    case 1:
                        _downList = _ActivityYungou.topPrize.award_1;
                        break;
                    case 2:
                        _downList = _ActivityYungou.topPrize.award_2;
                        break;
                    case 3:
                        _downList = _ActivityYungou.topPrize.award_3;
                        break;
                    default:
                        _downList = _ActivityYungou.topPrize.award_1;
                        break;
                }
                // Only the first entry of the top-prize list is shown as the big reward.
                bigreward.Value = MoreUtil.getVoById(_downList.awardList[0].itemId.ToString());
                // The item id is stored as the name so that onAllClick can look the item up.
                bigreward.name = _downList.awardList[0].itemId.ToString();
                bigreward.counts = _downList.awardList[0].count;
                bigreward.SetHotActive(true, 0.8f, "tab_bq1", "외형", -11, 11, -2, 25);
                // LoadOK is called back with the effect object to lift its render queue.
                bigreward.setHoteffActive(true, LoadOK,1f);

                switch (PlayerData.getInstance().data.career)
                {
                    case 1:
                        _downList = _ActivityYungou.prizeList.award_1;
                        break;
                    case 2:
                        _downList = _ActivityYungou.prizeList.award_2;
                        break;
                    case 3:
                        _downList = _ActivityYungou.prizeList.award_3;
                        break;
                    default:
                        _downList = _ActivityYungou.prizeList.award_1;
                        break;
                }
                List<object> prizes = new List<object>();
                foreach (msg.ActivityAward a in _downList.awardList)
                {
                    prizes.Add(a);
                }
                itemdragList.setListData(prizes);
                //底部名单
                List<object> winners = new List<object>();
                foreach (msg.TopPrizeValue a in _ActivityYungouValue.topPrizeValue)
                {
                    winners.Add(a);
                }
                // The empty-list hint and the winner list are kept in sync here.
                if (winners.Count > 0)
                {
                    tipsLabel.gameObject.SetActive(false);
                }
                else
                {
                    tipsLabel.gameObject.SetActive(true);
                }
                NamedragList.setListData(winners);
                setBtn(_ActivityYungouValue, _ActivityYungou);
                // Cancelling first keeps repeated initdata calls from stacking timers, which would
                // make the countdown drop by more than one per second.
                CancelInvoke("Gettime");
                // getNowTick is divided by 1000 to match the seconds of closeTm. Example: closeTm
                // 1000 and a tick of 940500 give 1000 - 940 = 60 seconds. The first Gettime call,
                // made at once, shows 59.
                time = _ActivityYungou.baseInfo.closeTm - TimeUtil.getNowTick() / 1000;
                InvokeRepeating("Gettime", 0, 1);
            }
        }

        public void ToUpdatadata()
        {
            if (ActivityManager.GetInstance().ActivityYungou == null)
            {

                return;
            }
            msg.ActivityYungouValue _ActivityYungouValue =   ActivityManager.GetInstance().ActivityYungouValue;
            // Uses different text keys from initdata and refreshes only this label and the button,
            // not the lists or the countdown.
            statelabel.text = LanUtil.getValue(266123) + _ActivityYungouValue.buyCount + LanUtil.getValue(266124);
            msg.ActivityYungou _ActivityYungou = ActivityManager.GetInstance().ActivityYungou;
            setBtn(_ActivityYungouValue, _ActivityYungou);
        }


        /// <summary>
        /// The state and value choose the button name, text and gray state. State 1 with a nonzero
        /// value gives the enabled claim button. State 1 with value 0 gives a gray button (Btn3 if
        /// anything was bought, Btn4 if not). State 0 gives the enabled buy button, and any other
        /// state gives gray Btn4.
        /// </summary>
        private void setBtn(msg.ActivityYungouValue mActivityYungouValue, msg.ActivityYungou mActivityYungou)
        {
            if (mActivityYungou.state == 1)
            {
                //活动中
                if (mActivityYungouValue.value == 0)
                {
                    if (mActivityYungouValue.buyCount > 0)
                    {
                        Statebtn.name = "yungou_Btn3";
                        Statebtn.setText(LanUtil.getValue(310063));
                        Statebtn.SetBtnGray(true);
                    }
                    else
                    {
                        Statebtn.name = "yungou_Btn4";
                        Statebtn.setText(LanUtil.getValue(310168));
                        Statebtn.SetBtnGray(true);
                    }
                }
                else
                {
                    Statebtn.name = "yungou_Btn2";
                    Statebtn.setText(LanUtil.getValue(310173));
                    Statebtn.SetBtnGray(false);
                }
            }
            else if (mActivityYungou.state == 0)
            {
                Statebtn.name = "yungou_Btn1";
                Statebtn.setText(LanUtil.getValue(310168));
                Statebtn.SetBtnGray(false);
            }
            else
            {
                Statebtn.name = "yungou_Btn4";
                Statebtn.setText(LanUtil.getValue(310168));
                Statebtn.SetBtnGray(true);
            }

        }
        /// <summary>
        /// Decrements before checking, so with 1 second left the label switches to the closed text
        /// and the repeating call stops.
        /// </summary>
        public void Gettime() {
            time--;
            if (time <= 0)
            {
                CancelInvoke("Gettime");
                Timelabel.text = LanUtil.getValue(266125);
            }
            else
            {
                // The long is cast to int for the time formatter.
                Timelabel.text = LanUtil.getValue(266126) + TimeTransform.getInstance().transSeconds1((int)time);
            }
        }

        public void onAllClick(GameObject go)
        {
            
            // The clicked object's name must be an item id, as set on bigreward in initdata.
            ToolVO tool = MoreUtil.getVoById(go.name);
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, tool);
        }

        public void PlayEffe()
        {
            // The previous effect is destroyed first so only one copy plays at a time.
            if (Effect2 != null)
            {
                GameObject.Destroy(Effect2.gameObject);
            }
            Effect2 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_GMCG", "effects/mainUI"), 0, 0, 0, null);
        }

        /// <summary>
        /// Buttons are told apart only by GameObject name. The gray names Btn3 and Btn4 return
        /// without acting, and any other name closes the window.
        /// </summary>
        private void OnBtnClick(GameObject go)
        {
            switch (go.name)
            {
                case "yungou_Btn1":
                    // Currency type 3 is checked against needmoney; when it is too low, a message
                    // is shown and the charge window opens instead of buying.
                    if (!MoneyConfig.isEnoughMoney(needmoney, 3))
                    {
                        FloatTextControl.addCenterMulti(LanUtil.getValue(266127));
                        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null));
                        return;
                    }
                    // The notification body 1 is passed on as the buy amount argument.
                    AppFacade.getInstance().SendNotification("S_buyYungou", 1);
                    return;
                case "yungou_Btn2":
                    AppFacade.getInstance().SendNotification("S_getActivityYungou");
                    return;
                case "yungou_Btn3":
                    return;
                case "yungou_Btn4":
                    return;
            }
            destroy();
        }
}
