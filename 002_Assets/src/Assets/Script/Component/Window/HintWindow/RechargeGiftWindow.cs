//-------------------------------------------------------init----------------------------

using System.Collections.Generic;
using System;
using UnityEngine;
using AssemblyCSharp;
using msg;

//------------------------------------------------------class-----------------------------
public class RechargeGiftWindow : HintWindow
{
    // 中介器
    private RechargeGiftMediator mediator;
    //服务器数据
    private RechargeGiftManager RechargeGiftServerData;

    private bool WorldlvData = false;

    private ExecuteFanction createOver;

    /// <summary>
    /// Filled once by ReadConfig; configData.giftDays is indexed by the same zero-based day as
    /// uidataList and the server's haoliList, so all three must line up entry for entry.
    /// </summary>
    private rechargeGiftData configData;//基础数据

    /// <summary>
    /// One entry per configured day, added by InitUI in the order of configData.giftDays, so a day
    /// index passed to ChangeDay selects both the config and the UI for that day.
    /// </summary>
    private List<GiftUIData> uidataList;//UI配置列表

    private TweenAlpha alpha;

    private UISprite selectedImg;//选中效果图片

    private GameObject bgCurrent;

    private SimpleBg bgCurrent1;//背景

    private SimpleBg bgCurrent2;

    private UILabel modelName;//选中天数的模型名字

    private UISprite getFreeItemBtn;//右边按钮

    private UIAtlasImage getCostItemBtn;//左边按钮

    private UIAtlasImage costBg;//消耗背景

    private UIAtlasImage costBgNo;//消耗背景（变灰）

    private UISprite btnRecharge;//充值按钮

    private UILabel CostGetlab;

    private UILabel freeGetLab;

    private UISprite modelNameBg;

    private UIAtlasImage loginDayBg;//登陆天数背景

    private DragList dayList;

    private GameObject RechargeMsgBg;

    /// <summary>
    /// Stays null until the first ChangeDay; afterwards it is the only entry whose model, effect
    /// and bonus list are active, and the previous entry is hidden whenever another day is chosen.
    /// </summary>
    private GiftUIData currentUI;//当前选中天数UI

    private UILabel costLab;

    private UILabel CostCurrentDay;

    /// <summary>
    /// False until the first SetDataUI call; that call builds the day UI with InitUI, and every
    /// later call only refreshes the claim states.
    /// </summary>
    private bool isBackServer;//是否返回服务器数据

    /// <summary>
    /// Set from the server code (0 means true) in OnStart and again in SetDataUI; it decides
    /// whether the claim button or the recharge prompt and button are shown.
    /// </summary>
    private bool isRecharge;//是否充值

    /// <summary>
    /// Zero-based; SetDataUI sets it to the server day minus 1, and ChangeDay compares it with the
    /// selected day to choose the extra-reward button text.
    /// </summary>
    private int currentDay;//当前登陆天数

    //--------------------------------------------------------------实现------------------------------
    protected override void OnStart()
    {
        // 禁止面板全材料使用 AnyKey
        isAnyKey = false;
        hideBg = true;
        // The mediator is registered before any request is sent below, and destroy removes it
        // again by name.
        mediator = new RechargeGiftMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        // Builds the backgrounds, bgCurrent and modelNameBg, which InitUI later uses as parents,
        // so it must run first.
        OnInitUI();
        //获取服务器数据
        RechargeGiftServerData = RechargeGiftManager.getInstance();
        // This early value only matters until SetDataUI runs, which reads the server code again
        // and overwrites it.
        if (RechargeGiftServerData.code == 0)
        {
            isRecharge = true;
        }
        else
        {
            isRecharge = false;
        }

        //读取基础数据
        ReadConfig();
        // Requests the server's gift data; the per-day UI is not built here but in SetDataUI, so
        // configData must already be filled by ReadConfig above.
        AppFacade.getInstance().SendNotification("sGetWuXianHaoLi");
    }

    /// <summary>
    /// Reads the gift config into configData, with one GiftDayData per entry of everDayBonus, read
    /// from the block for the player's career. The levelType decides how each day's bonus is
    /// picked: above 1 takes the first Bonus entry, 1 matches the player level, and any lower value
    /// stores the raw list for ReadWorldData.
    /// </summary>
    private void ReadConfig()
    {
        Dictionary<string, object> _giftData =VipConfig.GetRechargeGiftConfig();

        configData = new rechargeGiftData();//初始化基础数据
        // RMB is a two-element list: the amount at index 0 and the recharge id at index 1. Both
        // are parsed as int and passed to the payment call in OnChargeClick.
        var rmb = JsonUtil.getMiniObject(_giftData, "RMB") as List<object>;//充值RMB
        configData.rechargeMoney = int.Parse(rmb[0].ToString());
        configData.rechargeID = int.Parse(rmb[1].ToString());
        // getDay and rechargeMoney are the two values formatted into the prompt text built by
        // RechargeMsg.
        configData.getDay = JsonUtil.getInt(_giftData, "getDays");//显示能领取几天
        configData.levelType = JsonUtil.getInt(_giftData, "LevelType");
        configData.propmptMsg = JsonUtil.getString(_giftData, "promptMsg");
        configData.name = JsonUtil.getString(_giftData, "name");
        configData.Des = JsonUtil.getString(_giftData, "Des");


        configData.giftDays = new List<GiftDayData>();//初始化功能每天数据

        configData.modelPath = JsonUtil.getMiniObject(_giftData, "path") as List<object>;
        configData.effPath = JsonUtil.getMiniObject(_giftData, "effpath") as List<object>;
		
		// dayEffect is optional. When present, effectDay[i] is how many leading bonus items of day
		// i get a shine effect in InitUI.
		List<object> _tempEffect = JsonUtil.getMiniObject (_giftData, "dayEffect") as List<object>;
		if (_tempEffect != null) {
			configData.effectDay = new int[_tempEffect.Count];
			for (int i = 0; i < _tempEffect.Count; i++) {
				configData.effectDay [i] = Convert.ToInt32(_tempEffect [i].ToString());
			}
		}
        // everDayBonus is required, and its order fixes the day index used everywhere else; if it
        // is missing, Count throws.
        List<object> _tempDays = JsonUtil.getMiniObject(_giftData, "everDayBonus") as List<object>;
        for (int i = 0; i < _tempDays.Count; i++)
        {
            var data = new GiftDayData();
            data.day = JsonUtil.getInt(_tempDays[i], "day");
            // The career number is appended to the key, e.g. career 2 reads the block "ZhiYe2";
            // every day entry needs a block for the player's career.
            var dayData = JsonUtil.getMiniObject(_tempDays[i], "ZhiYe" + PlayerData.getInstance().data.career);
            data.titleImg = JsonUtil.getString(dayData, "titleImg");
            data.titleMsg = JsonUtil.getString(dayData, "titleMsg");
            data.modelName = JsonUtil.getString(dayData, "modelName");
            data.modelResourceName = JsonUtil.getString(dayData, "modelResources");
            // Each position, rotation and scale is a list of at least three numbers, parsed to
            // float through ToString; a shorter list throws at the missing index.
            var _tempPos = JsonUtil.getMiniObject(dayData, "modelPos") as List<object>;
            data.pos = new UnityEngine.Vector3(float.Parse(_tempPos[0].ToString()), float.Parse(_tempPos[1].ToString()), float.Parse(_tempPos[2].ToString()));
            var _tempRot = JsonUtil.getMiniObject(dayData, "modelRot") as List<object>;
            data.rot = new UnityEngine.Vector3(float.Parse(_tempRot[0].ToString()), float.Parse(_tempRot[1].ToString()), float.Parse(_tempRot[2].ToString()));
            var _tempSca = JsonUtil.getMiniObject(dayData, "modelScale") as List<object>;
            data.sca = new UnityEngine.Vector3(float.Parse(_tempSca[0].ToString()), float.Parse(_tempSca[1].ToString()), float.Parse(_tempSca[2].ToString()));
            data.effResourceName = JsonUtil.getString(dayData, "effResources");

            var _temEffpos = JsonUtil.getMiniObject(dayData, "effPos") as List<object>;
            data.effpos = new UnityEngine.Vector3(float.Parse(_temEffpos[0].ToString()), float.Parse(_temEffpos[1].ToString()), float.Parse(_temEffpos[2].ToString()));
            var _temEffrot = JsonUtil.getMiniObject(dayData, "effRot") as List<object>;
            data.effrot = new UnityEngine.Vector3(float.Parse(_temEffrot[0].ToString()), float.Parse(_temEffrot[1].ToString()), float.Parse(_temEffrot[2].ToString()));
            var _temEffsca = JsonUtil.getMiniObject(dayData, "effScale") as List<object>;
            data.effsca = new UnityEngine.Vector3(float.Parse(_temEffsca[0].ToString()), float.Parse(_temEffsca[1].ToString()), float.Parse(_temEffsca[2].ToString()));
            

            //特效图片
            data.flashImg = JsonUtil.getString(dayData, "flashImg");//特效闪光图片
            var _tempBonus = JsonUtil.getMiniObject(dayData, "Bonus") as List<object>;
            // Above 1 the player level is ignored and only the first Bonus entry is read.
            if (configData.levelType > 1)
            {
                var _tempItems = JsonUtil.getMiniObject(_tempBonus[0], "freeItem") as List<object>;
                data.costMoney = JsonUtil.getInt(_tempBonus[0], "costMoney");
                data.freeItems = new List<ToolVO>();
                // Each freeItem element is a pair [item id, count]: the id is turned into a
                // ToolVO, and its counts is set from the second value.
                for (int j = 0; j < _tempItems.Count; j++)
                {
                    var _element = _tempItems[j] as List<object>;
                    var itemVo = MoreUtil.getVoById(_element[0].ToString());
                    itemVo.counts = int.Parse(_element[1].ToString());
                    data.freeItems.Add(itemVo);
                }
            }
            else if (configData.levelType == 1)
            {

                // Scans from the last entry back and takes the first one whose Level is at or
                // below the player level, so entries are expected in ascending Level order.
                // Example: Levels [1, 30, 60] at player level 45 skip 60 and pick 30. If no entry
                // matches, costMoney and freeItems keep whatever a new GiftDayData starts with.
                for (int j =  _tempBonus.Count-1; j >=0 ; j--)
                {
                    if (PlayerData.getInstance().data.lvl >= JsonUtil.getInt(_tempBonus[j], "Level"))
                    {
                        var _tempItems = JsonUtil.getMiniObject(_tempBonus[j], "freeItem") as List<object>;
                        data.costMoney = JsonUtil.getInt(_tempBonus[j], "costMoney");
                        data.freeItems = new List<ToolVO>();
                        for ( int k = 0; k < _tempItems.Count; k++)
                        {
                            var _element = _tempItems[k] as List<object>;
                            var itemVo = MoreUtil.getVoById(_element[0].ToString());
                            itemVo.counts = int.Parse(_element[1].ToString());
                            data.freeItems.Add(itemVo);
                        }
                        break;
                    }
                }

                
            }
            else
            {
                // For levelType 0 or below, the raw Bonus list is kept so ReadWorldData can choose
                // an entry once the world level is known.
                data.worldLvData = _tempBonus;
            }
            configData.giftDays.Add(data);
        }

        // Only levelType 0 asks for the world level; the reply is handled by ReadWorldData.
        if (configData.levelType == 0)
        {
            //获取世界等级
            AppFacade.getInstance().SendNotification("sGetWorldLevel");
        }
    }
    //获取世界等级数据返回
    internal void ReadWorldData(object body)
    {
        // Resolves each day's stored worldLvData against the world level with the same backward
        // scan used for levelType 1. Example: world level 50 with Levels [1, 40, 80] picks the
        // Level 40 entry. For levelType 0 this is the only place freeItems and costMoney are
        // filled, and InitUI reads freeItems.Count.
        WorldLevel Worldbody = body as WorldLevel;
        // Days are independent of each other, so iterating from the last one changes nothing in
        // the result.
        for (int i = configData.giftDays.Count - 1; i >= 0; i--)
        {
            var _bonus = configData.giftDays[i].worldLvData as List<object>;
            for (int k = _bonus.Count - 1; k >= 0; k--)
            {
            if (Worldbody.worldLevel >= JsonUtil.getInt(_bonus[k], "Level"))
            {
                var _tempItems = JsonUtil.getMiniObject(_bonus[k], "freeItem") as List<object>;
                configData.giftDays[i].costMoney = JsonUtil.getInt(_bonus[k], "costMoney");
                configData.giftDays[i].freeItems = new List<ToolVO>();
                for (int j = 0; j < _tempItems.Count; j++)
                {
                    var _element =_tempItems[j] as List<object>;
                    var itemVo = MoreUtil.getVoById(_element[0].ToString());
                    itemVo.counts = int.Parse(_element[1].ToString());
                    configData.giftDays[i].freeItems.Add(itemVo);
                }
                break;
            }
            }
        }
        // Marks that the world-level bonuses have been applied to configData.
        WorldlvData = true;

    }

    //初始化ui
    private void InitUI()
    {

        // 创建充值按钮
        if (!isRecharge)
        {
            // Without a recharge, the prompt text and a button that starts payment are built.
            // ChangeDay later keeps these in step if the recharge state changes.
            RechargeMsg();
            // It shares the spot (280, -240) with the free-claim button, and ChangeDay shows only
            // one of the two.
            btnRecharge = UICreate.createUISprite(bgCurrent, "btn3", 280, -240, OnChargeClick);
            // Widgets are layered relative to bgCurrent2.depth so they draw above the background
            // images.
            btnRecharge.depth = bgCurrent2.depth + 1;
            btnRecharge.SetDimensions(155, 55);
            var _BtnLab = UICreate.createLabel(btnRecharge.gameObject, LanUtil.getValue("109425"), 0, 0, 100, 30, 28);
            _BtnLab.depth = btnRecharge.depth + 1;
            _BtnLab.pivot = UIWidget.Pivot.Center;
            _BtnLab.transform.localPosition = Vector2.zero;
            SetBtnLabStyle(_BtnLab, true, btnRecharge);
        }
        else
        {
            // Once recharged, the free-claim button is built; ChangeDay then hides it or restyles
            // it from the selected day's freeState.
            getFreeItemBtn = UICreate.createUISprite(bgCurrent, "btn3", 280, -240, OnGetFreeClick);
            getFreeItemBtn.depth = bgCurrent2.depth + 1;
            getFreeItemBtn.SetDimensions(155, 55);
            freeGetLab = UICreate.createLabel(getFreeItemBtn.gameObject, LanUtil.getValue("109430"), -56, 0, 100, 30, 28);
            freeGetLab.pivot = UIWidget.Pivot.Center;
            freeGetLab.transform.localPosition = Vector2.zero;
            freeGetLab.depth = bgCurrent2.depth + 2;
        }

        // 背景遮罩
        GameObject g1 = UICreate.createGameObject(bgCurrent, 290, -140, 0);
        UISprite sp2 = UICreate.createUISprite(bgCurrent, "jianbian_White", 290, -245);
        sp2.SetDimensions(460, 108);
        sp2.depth = 1;

        //奖励物品的名字
        modelName = UICreate.createLabel(modelNameBg.gameObject, "", -70, 0, 100, 30, 25);
        modelName.effectStyle = UILabel.Effect.None;
        modelName.depth = bgCurrent2.depth + 2;

		// The day tab strip. Its cellWidth of 105 is the same per-day step ChangeDay uses when it
		// scrolls the panel to the selected day.
		dayList=new DragList(bgCurrent, new UnityEngine.Vector4(455, -10, 940,110), 
		                     DragList.Vertical, "dayList");
        dayList.setLocation(-455, 200);
        dayList.depth = getParentDepth() + 1;
        dayList.getTileList.maxPerLine = 1;
        dayList.isHorizontalPage = false;
        dayList.getTileList.cellHeight = 90;
        dayList.getTileList.cellWidth = 105;
        uidataList = new List<GiftUIData>();
        
        // For every configured day this builds a tab, a sliding banner, a bonus item list, a model
        // and an effect; all except the tab start hidden until ChangeDay selects that day.
        for (int i = 0; i < configData.giftDays.Count; i++)
        {
            //天数按钮
            GameObject _dayTabBtn = UICreate.createGameObject(dayList.getTileList.gameObject, 0, 0, 0);
            _dayTabBtn.name = "DayTabBtn";
            GetDayTab _component = _dayTabBtn.AddComponent<GetDayTab>();
            _component.SetUI(configData.giftDays[i]);

            // The sphere collider gives the tab its click area, and UIDragPanelContents lets a
            // drag that starts on the tab scroll the strip.
            var _tempSphere = _dayTabBtn.AddComponent<SphereCollider>();
            _tempSphere.center = new UnityEngine.Vector2(45, -4);
            _tempSphere.radius = 40;
            _dayTabBtn.AddComponent<UIDragPanelContents>();

            UIEventListener.Get(_dayTabBtn).onClick = ChangeDayClick;


            //初始化天数对应UI列表信息
            GiftUIData data = new GiftUIData();
            // The stored day is the zero-based list index, not the config's day number;
            // PrvPageClick and NextPageClick step this value.
            data.day = i;
            data.dayTabParent = _dayTabBtn;
            // Claim states are copied only when recharged, indexing haoliList by i, so the server
            // list must have at least as many entries as configured days. Otherwise the states
            // keep their defaults until SetDataUI refreshes them.
            if (isRecharge)
            {
                data.freeState = RechargeGiftServerData.haoliList[i].state;//设置对应天数的免费奖励领取状态
                data.costState = RechargeGiftServerData.haoliList[i].extraState;//设置对应天数的金币奖励领取状态
            }
            data.costGold = configData.giftDays[i].costMoney; //设置对应天数的金币奖励数量
            string _tempLabStr = "[82460a]";
            // The bracketed hex prefix is an NGUI colour tag that tints the model name text.
            data.modelName = _tempLabStr + configData.giftDays[i].modelName; //设置对应天数模型的名字
            //设置闪光
            data.flashImg = UICreate.createUIAtlasSimpleBg(bgCurrent, UrlManager.ModuleAtlasPath("activity", "bg_wxhl_jianbian2")
                , 850, 50, 1, 1, 0);
            // The banner starts off to the right at x 850; its tween slides it to x 270 when the
            // day is selected.
            data.flashImg.depth = bgCurrent2.depth + 1;
            // Left disabled so it does not play on creation. ChangeDay plays it in reverse on
            // deselect, and InvokPlay plays it forward half a second after selection (0.1 s delay,
            // 0.7 s ease-in).
            var _tempPlay = data.flashImg.gameObject.AddComponent<TweenPosition>();
            _tempPlay.from = new Vector3(850, 50, 0);
            _tempPlay.to = new Vector3(270, 50, 0);
            _tempPlay.style = UITweener.Style.Once;
            _tempPlay.method = UITweener.Method.EaseIn;
            _tempPlay.delay = 0.1f;
            _tempPlay.duration = 0.7f;
            _tempPlay.enabled = false;
            var _tempLab = UICreate.createLabelType(data.flashImg.gameObject, configData.giftDays[i].flashImg,
                                                    101045, 0, 0, 1, 1, 20);
            _tempLab.pivot = UIWidget.Pivot.Left;
            _tempLab.transform.localPosition = new Vector3(-105, -26, 0);
            _tempLab.depth = 6;
            _tempLab.applyGradient = true;
            // Colour components are given as fractions of 255, in the 0 to 1 range Unity's Color
            // uses.
            _tempLab.gradientTop = new Color(255f / 255f, 255f / 255f, 225f / 255f);
            _tempLab.gradientBottom = new Color(255f / 255f, 220f / 255f, 75f / 255f);

            //设置周的显示
            //恭喜下标  
            var _xainggongxia = UICreate.createUIAtlasSimpleBg(data.flashImg.gameObject,
                                                               UrlManager.ModuleAtlasPath("activity", "bg_wxhl_song"),
                                                               -136, -27, 58, 55);
            _xainggongxia.depth = 11;
            var _congzhoukaishi = UICreate.createUIAtlasSimpleBg(data.flashImg.gameObject,
                                                                 UrlManager.ModuleAtlasPath("activity", "bg_wxhl_ljdld"),
                                                                 -105, 26, 213, 48);
            _congzhoukaishi.depth = 11;
            var _dibaise = UICreate.createUIAtlasSimpleBg(data.flashImg.gameObject,
                                                          UrlManager.ModuleAtlasPath("activity", "bg_wxhl_tian"));
            _dibaise.depth = 6;

            // The day number is drawn from digit images named by getDayimgStr. Days above 9 use
            // two images, e.g. day 12 shows digits 1 and 2 at x 7 and x 24 with the background
            // moved to x 58; a single digit sits at x 8 with the background at x 40.
            if (configData.giftDays[i].day > 9)
            {
                var _tempChar = configData.giftDays[i].day.ToString().ToCharArray();
                var _tempImgName = getDayimgStr(_tempChar[0].ToString());
                UICreate.createUIAtlasImage(data.flashImg.gameObject,
                                                UrlManager.ModuleAtlasPath("activity", _tempImgName),
                                                7, 27, 29, 38).setDepth(bgCurrent2.depth + 4);
                _tempImgName = getDayimgStr(_tempChar[1].ToString());
                UICreate.createUIAtlasImage(data.flashImg.gameObject,
                                                UrlManager.ModuleAtlasPath("activity", _tempImgName),
                                                24, 27, 29, 38).setDepth(bgCurrent2.depth + 4);
                _dibaise.transform.localPosition = new Vector3(58, 26, 0);
            }
            else
            {
                var _tempImgName = getDayimgStr(configData.giftDays[i].day.ToString());
                UICreate.createUIAtlasImage(data.flashImg.gameObject,
                                                UrlManager.ModuleAtlasPath("activity", _tempImgName),
                                                8, 27, 29, 38).setDepth(bgCurrent2.depth + 4);
                _dibaise.transform.localPosition = new Vector3(40, 26, 0);
            }


            // Each day's bonus items go into their own list under g1; only the selected day's list
            // is active.
            var _tempDragList = new DragList(g1, new UnityEngine.Vector4(150, 0, 400,105), 
			                                 DragList.Vertical, "bonusItems");
            _tempDragList.setLocation(-140, 0, 0);
            _tempDragList.depth = getParentDepth() + 1;
            _tempDragList.getTileList.maxPerLine = 1;
            _tempDragList.isHorizontalPage = false;
            _tempDragList.getTileList.cellHeight = 90;
            _tempDragList.getTileList.cellWidth = 90;
            // itemCount is later passed to PackCountsIsAdd to check bag space before either claim
            // request is sent.
            data.itemCount = configData.giftDays[i].freeItems.Count;
            
            for (int j = 0; j < configData.giftDays[i].freeItems.Count; j++)
            {
                
                var _tempItem = UICreate.createGameObject(_tempDragList.getTileList.gameObject, 0, 0, 0);
                var _packImg = _tempItem.AddComponent<PackImage>();
                _packImg.Value = configData.giftDays[i].freeItems[j];
                _packImg.cellType = PackConfig.cellClickType.NONE;
                _packImg.onClick = openDetail;
                _tempItem.transform.localScale = new Vector2(0.85f, 0.85f);
                _tempItem.AddComponent<UIDragPanelContents>();
                // Shine effects are added only when effectDay has an entry for every day; then the
                // first effectDay[i] items of day i get one. Example: effectDay[i] = 2 with four
                // items marks items 0 and 1.
                if(configData.effectDay != null  && configData.effectDay.Length >= configData.giftDays.Count)
				{
					if(j < configData.effectDay[i])
					{
						UIEffect _temEffect = UICreate.createEffect(_packImg.gameObject, UrlManager.ModelPath("wupin_shanguang","effects/mainUI"),
						                                           -179, -156, 0);
					}
				}
            }
            data.bonusList = _tempDragList.getTileList;
            data.bonusList.gameObject.SetActive(false);
            // A per-day model folder from config is used only if the list covers every day;
            // otherwise every model loads from "effects/mainUI". The effect path below follows the
            // same rule.
            if (configData.modelPath != null && configData.modelPath.Count>=configData.giftDays.Count)
            {
                // SetQueue is passed as the load callback so the loaded model gets the window's
                // render queue.
                data.model = UICreate.createEffect(bgCurrent, UrlManager.ModelPath(configData.giftDays[i].modelResourceName, configData.modelPath[i].ToString()), 0, 0, 0, this.SetQueue).gameObject;
            }
            else
            {
                data.model = UICreate.createEffect(bgCurrent, UrlManager.ModelPath(configData.giftDays[i].modelResourceName, "effects/mainUI"), 0, 0, 0, this.SetQueue).gameObject;
            }
            data.model.transform.localScale = configData.giftDays[i].sca;
            data.model.transform.localPosition = configData.giftDays[i].pos;
            data.model.transform.localEulerAngles = configData.giftDays[i].rot;
            data.model.SetActive(false);

            if (configData.effPath != null && configData.effPath.Count >= configData.giftDays.Count)
            {
                data.effmodel = UICreate.createEffect(bgCurrent, UrlManager.ModelPath(configData.giftDays[i].effResourceName, configData.effPath[i].ToString()), 0, 0, 0, this.SetQueue).gameObject;
            }
            else
            {
                data.effmodel = UICreate.createEffect(bgCurrent, UrlManager.ModelPath(configData.giftDays[i].effResourceName, "effects/mainUI"), 0, 0, 0, this.SetQueue).gameObject;
            }
            data.effmodel.transform.localScale = configData.giftDays[i].effsca;
            data.effmodel.transform.localPosition = configData.giftDays[i].effpos;
            data.effmodel.transform.localEulerAngles = configData.giftDays[i].effrot;
            data.effmodel.SetActive(false);


            uidataList.Add(data);
        }
        // 创建选中效果图片

         selectedImg = UICreate.createUIAtlasSimpleBg(bgCurrent, 
                                                                  UrlManager.ModuleAtlasPath("activity", "wxhl_xk")
                                                                  , 48, -5, 92, 92, 0);
        selectedImg.depth = 5;
        //设置箭头
        var _tempNext = UICreate.createCustomInlayButton(bgCurrent, "arrowPage"
                                                         , "arrowPage", "arrowPage"
                                                         , "", 490, 195, NextPageClick, "MyUISettings", false);
        _tempNext.onPress = PressState;
        _tempNext.depth = bgCurrent2.depth + 1;
        _tempNext.setSize(36, 60);
        var _tempPre = UICreate.createCustomInlayButton(bgCurrent, "arrowPage"
                                                        , "arrowPage", "arrowPage"
                                                        , "", -490, 195, PrvPageClick, "MyUISettings", false);
        _tempPre.transform.localEulerAngles = new Vector3(0, 0, 180);

        _tempPre.onPress = PressState;
        _tempPre.depth = bgCurrent2.depth + 1;
        _tempPre.setSize(36, 60);

        //设置文字
        var _neweryday = UICreate.createLabel(bgCurrent, LanUtil.getValue("109444"), 33, -290, 100, 30, 17);
        _neweryday.depth = bgCurrent2.depth + 1;

        // The initial selection is the server's day (1-based) minus one when recharged, e.g.
        // server day 3 selects index 2; otherwise the first day.
        if (isRecharge)
        {
            ChangeDay(RechargeGiftServerData.day - 1, false);
        }
        else
        {
            ChangeDay(0, false);
        }
    }
    private void SetQueue(GameObject go)
    {
        // Every model and effect created in InitUI passes through here, so they all share the same
        // render queue value.
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }

    //初始化背景 标题这些
    private void OnInitUI()
    {

        
        // 创建背景
        bgCurrent2 = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/wxhl_bg.jpg"), -287, 159, 0, 0, 0);
        // bgCurrent2 and bgCurrent1 use the same image, and the second is mirrored by a 180° Y
        // rotation to form one wide background. Many widgets take bgCurrent2.depth plus an offset
        // for their layering.
        bgCurrent2.depth = 1;
        bgCurrent2.setSize(570, 327);
        // An empty container that parents the interactive elements built here, in InitUI and in
        // ChangeDay.
        bgCurrent = UICreate.createGameObject(content, 0, 0, 0);
        bgCurrent1 = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/wxhl_bg.jpg"), 282, 159, 0, 0, 0);
        bgCurrent1.depth = 1;
        bgCurrent1.setSize(570, 327);
        bgCurrent1.transform.localEulerAngles = new UnityEngine.Vector3(0, 180, 0);
        //关闭按钮
        UISprite closeBtn = UICreate.createUISprite(bgCurrent, "btn_close", 526, 263, CloseWinsow);
        closeBtn.depth = bgCurrent2.depth + 1;
        closeBtn.SetDimensions(58, 58);


        //进度条
        var _tempP = UICreate.createUIAtlasImage(bgCurrent, UrlManager.ModuleAtlasPath("activity", "wxhl_jindutiao")
                                                 , -15, 190, 820, 15);
        _tempP.setDepth(bgCurrent2.depth + 4);
        // 边框 		
        UISprite bgSprite = UICreate.createUISprite(content, "window_bg3_1", -320, -201);
        bgSprite.SetDimensions(430, 200);
        bgSprite.depth = 1;

        UISprite bgSp = UICreate.createUISprite(content, "window_bg3_1", 317, -201);
        bgSp.transform.localEulerAngles = new UnityEngine.Vector3(0, 180, 0);
        bgSp.SetDimensions(430, 200);
        bgSp.depth = 1;


        UISprite bg3 = UICreate.createUISprite(content, "bg_wxhl_tittletxt", 0, 295);
        bg3.SetDimensions(158, 50);
        bg3.depth = 2;

        UISprite bg = UICreate.createUISprite(content, "window_bg3", 0, -15);
        bg.depth = 0;
        bg.SetDimensions(1087, 580);


        // 背景遮罩
        SimpleBg g2 = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/bg_gangqi.png"), -245, -95, 590, 320, 0);

        //----------------标题下图-------------------
        UISprite gangqiBar2 = UICreate.createUISprite(content, "window_title2", 0f, -313f, null, MyUISettings.atlas4);
        gangqiBar2.type = UISprite.Type.Sliced;
        gangqiBar2.SetDimensions(1120, 20);
        gangqiBar2.depth = 1;
        UISprite butterfly3 = UICreate.createUISprite(gangqiBar2.gameObject, "window_butterfly2", -546, 54);
        butterfly3.SetDimensions(48, 94);
        butterfly3.depth = 1;

        //标题下方的 颜色渐变
        UISprite sp_Dian = UICreate.createUISprite(gangqiBar2.gameObject, "bg_wxhl_jianbian", 0, 475);
        sp_Dian.SetDimensions(1057, 94);
        sp_Dian.depth = 1;

        //-----------------
        modelNameBg = UICreate.createUISprite(bgCurrent, "biaoti", -253, -250);
        modelNameBg.depth = 2;
        modelNameBg.SetDimensions(300, 40);

    }

    // 创建领取奖励正面背景界面  充值金额，充值这些信息
    private void RechargeMsg()
    {
        // A container for the recharge prompt. ChangeDay toggles it, and rebuilds it through this
        // method when it is null.
        RechargeMsgBg = UICreate.createGameObject(bgCurrent, 132, -45, 0);

        // The localized format receives the recharge amount and the number of claimable days from
        // configData.
        var _neweryday = UICreate.createLabelType(RechargeMsgBg, string.Format(
            LanUtil.getValue(272035), configData.rechargeMoney.ToString(), configData.getDay.ToString()), 101024, 157, -15, 1, 1, 20);
    }

    //设置按钮文字
    private void SetBtnLabStyle(UILabel BtnLab, bool isEnalbeld, UISprite spr)
    {
        // Enabled: the GUI_anTY effect under the label is created once and later only reactivated,
        // the text turns brown and the sprite becomes btn3. Disabled: the effect is hidden, the
        // text turns grey and the sprite becomes btn19; a null sprite only skips the sprite
        // change.
        Transform _child = BtnLab.transform.FindChild("GUI_anTY");
        if (isEnalbeld)
        {
            int cX = 0;
            int cY = 0;
            if (!isRecharge)
            {
                cX = 0;
            }
            if (_child == null)
            {
                UICreate.createEffect(BtnLab.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), cX, cY, 0);
            }
            else
            {
                _child.gameObject.SetActive(true);
            }
            BtnLab.color = new Color32(130, 70, 10, 255);
            if (spr != null) spr.spriteName = "btn3";
        }
        else
        {
            if (_child != null)
            {
                _child.gameObject.SetActive(false);
            }
            BtnLab.color = new Color(0x6E / 255f, 0x6E / 255f, 0x6E / 255f);
            if (spr != null) spr.spriteName = "btn19";
        }
    }
    // 按钮下压效果

    private void ClickState(GameObject go, bool state)
    {
        // Shrinks the object to 0.8 scale while pressed and restores 1 on release.
        if (state)
        {
            go.transform.localScale = new UnityEngine.Vector3(0.8f, 0.8f, 0.8f);
        }
        else
        {
            go.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
        }
    }
    // 领取金币奖励
    private void OnGetCostClick(GameObject go)
    {

        // Both conditions must hold, enough gold for the day's costGold and bag space for
        // itemCount, before the request is sent; otherwise the click does nothing.
        if (RechargeGiftServerData.gold >= currentUI.costGold)
        {
            if(ItemCommand.PackCountsIsAdd(currentUI.itemCount))
            {
                AppFacade.getInstance().SendNotification("sGet_CostReward");
            }


        }
    }

    //领取物品奖励
    private void OnGetFreeClick(GameObject go)
    {
        // Only bag space is checked before sending; the notification carries no body.
        if(ItemCommand.PackCountsIsAdd(currentUI.itemCount))
        {
            AppFacade.getInstance().SendNotification("sGetFreeReward");
        }



    }

    //打开充值界面
    void OnChargeClick(GameObject go)
    {
        // Without an SDK instance the click does nothing. Otherwise the name and description are
        // stored in ChargeData before payment starts with the configured amount and recharge id.
        if (SDKInterface.Instance != null)
        {
            ChargeData.getInstance().SetChargeData(configData.name, configData.Des);
            SDKInterface.Instance.StartWork(configData.rechargeMoney, configData.rechargeID);
        }

    }

    //打开物品详情面板
    private void openDetail(GameObject go)
    {
        // Each bonus PackImage holds a ToolVO from configData, which is read back here to open its
        // detail panel.
        ToolVO vo = go.GetComponent<PackImage>().Value as ToolVO;
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, vo);
    }

    private string getDayimgStr(string p)
    {
        // Builds a digit image name, e.g. "7" gives "bg_wxhl_txt7".
        string _tempImStr = "bg_wxhl_txt" + p;
        return _tempImStr;
    }

    //天数按钮点击
    private void ChangeDayClick(GameObject go)
    {
        // The clicked tab's GetDayTab supplies the day, and passing true makes a click on the
        // already selected day a no-op.
        ChangeDay(go.GetComponent<GetDayTab>().day, true);
    }

    private void InvokPlay()
    {
        // Runs through Invoke half a second after ChangeDay and reads currentUI at that moment, so
        // after quick switches it plays the banner of the latest selection.
        currentUI.flashImg.GetComponent<TweenPosition>().PlayForward();
    }
    private void SetAlpha()
    {
        if (currentUI != null)
        {
            currentUI.dayParent.SetActive(true);
        }
    }

    //天切换
    private void ChangeDay(int day, bool click)
    {

        // A click on the already selected day is ignored, while calls with click false always run,
        // so SetDataUI can re-apply fresh states to the same day.
        if (currentUI != null && currentUI.day == day && click)
        {
            return;
        }
        // Out-of-range indexes are ignored, so stepping back from day 0 or forward from the last
        // day does nothing.
        if (day < configData.giftDays.Count && day >= 0)
        {
			
            if (currentUI != null)
            {
                // The previous day's banner is lowered to depth 2 and slid back out, and its
                // model, effect and bonus list are hidden.
                currentUI.flashImg.depth = 2;
                currentUI.flashImg.GetComponent<TweenPosition>().PlayReverse();
                currentUI.model.gameObject.SetActive(false);
                currentUI.effmodel.gameObject.SetActive(false);
                currentUI.bonusList.gameObject.SetActive(false);
            }

            currentUI = uidataList[day];
            modelName.text = currentUI.modelName;
            // The selected banner sits at depth 3, above the others at 2, and slides in once
            // InvokPlay runs.
            currentUI.flashImg.depth = 3;
            Invoke("InvokPlay", 0.5f);
            currentUI.model.gameObject.SetActive(true);
            currentUI.effmodel.gameObject.SetActive(true);
            currentUI.bonusList.gameObject.SetActive(true);
            // A RedPoint marker on the tab is removed once that day has been viewed.
            Transform _rePoint = currentUI.dayTabParent.transform.FindChild("RedPoint");
            if (_rePoint != null)
            {
                GameObject.Destroy(_rePoint.gameObject);
            }
            // The selection frame is moved under the chosen tab at the same local offset it was
            // created with.
            selectedImg.transform.parent = currentUI.dayTabParent.transform;
            selectedImg.transform.localPosition = new Vector2(48, -5);


            if(isRecharge)
            {
                if (RechargeMsgBg != null)
                {
                    RechargeMsgBg.gameObject.SetActive(false);
                }


                // The free button may not exist if InitUI ran before a recharge, so it is created
                // here on demand.
                if(getFreeItemBtn==null)
                {
                    getFreeItemBtn = UICreate.createUISprite(bgCurrent, "btn3", 280, -240, OnGetFreeClick);
                    getFreeItemBtn.SetDimensions(155, 55);
                    getFreeItemBtn.depth = bgCurrent2.depth + 1;
                    getFreeItemBtn.SetDimensions(155, 55);
                    freeGetLab = UICreate.createLabel(getFreeItemBtn.gameObject, LanUtil.getValue("109430"), -56, 0, 100, 30, 28);
                    freeGetLab.pivot = UIWidget.Pivot.Center;
                    freeGetLab.transform.localPosition = Vector2.zero;
                    freeGetLab.depth = bgCurrent2.depth + 2;
                }
                else
                {
                    getFreeItemBtn.gameObject.SetActive(true);
                }
                
                // freeState 0 hides the button, 1 shows it enabled with the claim text, and any
                // other value shows it disabled with the claimed text.
                if (currentUI.freeState == 0)
                {
                  getFreeItemBtn.gameObject.SetActive(false);
                }
                else if (currentUI.freeState == 1)
                {
                    SetFreeBtnState(true);
                }
                else
                {
                    SetFreeBtnState(false);
                }


                // Days after the current day get no extra-reward update. Otherwise costState 1
                // enables it, 2 shows it as claimed, and any other state uses one text for today
                // and another for earlier days.
                if (currentDay < day)
                {
                }
                else
                {
                    if (currentUI.costState == 1)
                    {
                        SetCostBtnState(true, LanUtil.getValue(109431));
                    }
                    else if (currentUI.costState == 2)
                    {
                        SetCostBtnState(false, LanUtil.getValue(109426));
                    }
                    else
                    {
                        if (currentDay == day)
                        {
                            SetCostBtnState(false, LanUtil.getValue(109441));
                        }
                        else
                        {
                            SetCostBtnState(false, LanUtil.getValue(109427));
                        }

                    }
                }

                // The cost label is refreshed only if it exists; "[b]" is an NGUI bold tag.
                if (CostCurrentDay == null)
                {
                }
                else
                {
                    CostCurrentDay.text = "[b]" + currentUI.costGold.ToString();
                }


                if (btnRecharge != null)
                {
                    btnRecharge.gameObject.SetActive(false);
                }
            }
            else
            {
                // Without a recharge, the prompt and recharge button are shown instead, rebuilt if
                // they were never created.
                if (RechargeMsgBg == null)
                {
                    RechargeMsg();
                }
                else
                {
                    RechargeMsgBg.gameObject.SetActive(true);
                }
                if (btnRecharge == null)
                {
                    btnRecharge = UICreate.createUISprite(bgCurrent, "btn3", 280, -240);
                    btnRecharge.depth = bgCurrent2.depth + 1;
                    btnRecharge.SetDimensions(155, 55);
                    var _BtnLab = UICreate.createLabel(btnRecharge.gameObject, LanUtil.getValue("109425"), -56, 0, 100, 30, 28);
                    _BtnLab.pivot = UIWidget.Pivot.Center;
                    _BtnLab.transform.localPosition = Vector2.zero;
                    _BtnLab.depth = btnRecharge.depth + 1;
                    SetBtnLabStyle(_BtnLab, true, btnRecharge);
                }
                else
                {
                    btnRecharge.gameObject.SetActive(true);
                }
 
            
            }


            //滑动到对应的可见区域
            if (configData.giftDays.Count - day >= 9)
            {
                dayList.uiPanel.transform.localPosition =
                    new Vector2(-day * 105, dayList.uiPanel.transform.localPosition.y);
                dayList.uiPanel.clipOffset = new Vector2(day * 105, dayList.uiPanel.clipOffset.y);
            }
            else
            {
                dayList.uiPanel.transform.localPosition =
                    new Vector2(-(configData.giftDays.Count - 9) * 105, dayList.uiPanel.transform.localPosition.y);
                dayList.uiPanel.clipOffset = new Vector2((configData.giftDays.Count - 9) * 105, dayList.uiPanel.clipOffset.y);
            }
			
			// The clip region is reset after every scroll so the strip keeps the same visible
			// window.
			dayList.uiPanel.baseClipRegion = new Vector4(455, -8, 940,126);
        }
    }
    private void BackClick()
    {
    }
    //充值成功
    private void RechargeOK ()
    {
        // Starts payment again through OnChargeClick, which never reads its argument, so passing
        // null is fine.
        OnChargeClick(null);
    }

    private void PrvPageClick(GameObject go)
    {
        // Moves one day back; ChangeDay's range check stops it at the first day.
        int _tempDay = currentUI.day - 1;
        ChangeDay(_tempDay, true);
    }
    private void NextPageClick(GameObject go)
    {
        // Moves one day forward; ChangeDay's range check stops it at the last day.
        int _tempDay = currentUI.day + 1;
        ChangeDay(_tempDay, true);
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }

    private void PressState(GameObject go, bool state)
    {
        if (state)
        {
            // Arrow buttons shrink to 0.8 while pressed and return to full scale on release.
            go.transform.localScale = new UnityEngine.Vector3(0.8f, 0.8f, 0.8f);
        }
        else
        {
            go.transform.localScale = UnityEngine.Vector3.one;
        }
    }

    private void CloseWinsow(GameObject go)
    {
        destroy();


    }

    //-------------------------------------------释放舞台资源-----------------------------------------
    public override void destroy()
    {
        // Releases the atlas resource and unregisters the mediator, so no later server reply can
        // reach a destroyed window, before the base teardown.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("rechargeGift", "uiatlas"));
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }
    //---------------------------------------------中介宿主真正更新数据面板的地方-------------------------------
    internal void SetDataUI()
    {
        // Re-reads the server data after each reply: the current day and recharge state are
        // updated first because both InitUI and ChangeDay depend on them.
        RechargeGiftServerData = RechargeGiftManager.getInstance();//重新获取服务器获取新领取信息
        currentDay = RechargeGiftServerData.day - 1;
        if (RechargeGiftServerData.code == 0)
        {
            isRecharge = true;
        }
        else
        {
            isRecharge = false;
        }
        // The first reply builds the whole day UI; later replies reuse it.
        if (!isBackServer)
        {
            InitUI();
            isBackServer = true;
        }
        else
        {
            if (uidataList != null)
            {
                // Copies fresh claim states by index, so haoliList must have an entry for every UI
                // day.
                for (int i = 0; i < uidataList.Count; i++)
                {
                    uidataList[i].freeState = RechargeGiftServerData.haoliList[i].state;//设置对应天数的免费奖励领取状态
                    uidataList[i].costState = RechargeGiftServerData.haoliList[i].extraState;//设置对应天数的金币奖励领取状态
                }
                // Re-selects the server's current day with click false, so even an unchanged
                // selection gets its buttons restyled.
                ChangeDay(RechargeGiftServerData.day - 1, false);
            }
        }
    }
    //设置附加的领取情况
    internal void SetCostBtnState(bool state, string lab)
    {
    }

    //设置免费奖励领取状态
    internal void SetFreeBtnState(bool state)
    {
        // Button style comes from SetBtnLabStyle, and the label text from the state.
        SetBtnLabStyle(freeGetLab, state, getFreeItemBtn);
        if (state)
        {
            freeGetLab.text = LanUtil.getValue(109430);//领取
        }
        else
        {
            freeGetLab.text = LanUtil.getValue(109426);//已领取
        }
    }


    public float r_top = 1;
    public float r_bottom = 0;
    //右边
    public float r_right = 1;
    public float r_left = 0;
    //调整位置
    public int a_top = -2;
    public int a_bottom = -60;
    public int a_right = -2;
    public int a_left = -60;
}
