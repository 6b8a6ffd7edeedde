/*
 * Shows the Fayin treasure lottery window and drives its draw buttons. OnStart registers a
 * mediator and loads the module atlas; initUI builds the widgets with both draw buttons hidden,
 * then requests lottery info. The reply comes through the mediator into SetUIData, which fills the
 * preview list and, via ResetTimeAndBtn, shows the buttons in free mode or with a per-second
 * free-time countdown. Clicks send draw notifications when the backpack holds enough of the cost
 * item, else open a quick-buy window; draw results return through SetAwareData. destroy
 * unregisters the mediator.
 */
using UnityEngine;
using System.Collections.Generic;

using AssemblyCSharp;
using msg;
using System;

public class FayinTreasureWindow:Window {

    #region
    /// <summary>
    /// Registered with the facade in OnStart and removed again in destroy.
    /// </summary>
    private FayinTreasureMediator mediator;
    //抽奖消耗道具
    public static string costItemID = "3340040010001";
    //消耗道具
    public static ToolVO costVo;
    //拖动列表
    private DragList dragList;
    //法引寻宝文本
    private UILabel choujiangTime;
    //单次抽奖
    private CustomInlayButton oneBtn;
    //十连抽奖
    private CustomInlayButton tenBtn;
    //图集
    public static UIAtlas fayinAtlas;
    //手指特效
    private UIEffect effFinger;

    private LuaButtonList buttonList;
    //单次抽奖消费钻石数
    private UILabel oneCJMoney;
    //十连抽奖消费钻石数
    private UILabel tenCJMoney;
    //免费文本
    private UILabel freeTxt;
    //单抽丹九文本
    private UILabel oneTxt;
    private msg.UnlockFayin unlockFayin;

    /// <summary>
    /// Free-draw seconds as last received, from awardData in SetUIData and from each draw result in
    /// SetAwareData; zero or less means the next single draw is free. SetTime counts down
    /// awardData.freeRemainTm and sets this field to 0 when that reaches zero.
    /// </summary>
    private double time;
    /// <summary>
    /// Latest lottery info from the server; its propItemId, onceProp and tenTimesProp decide the
    /// shown prices and whether a draw can be paid from the backpack.
    /// </summary>
    public static msg.FayinCJInfo awardData;
    /// <summary>
    /// Highlight on the single-draw button while the draw is free; destroyed when ResetTimeAndBtn
    /// returns to paid mode.
    /// </summary>
    private UIEffect effect;
    /// <summary>
    /// Last draw result; ResetTimeAndBtn reads its freeRemainTm to restart the countdown after
    /// awardData's copy has reached zero.
    /// </summary>
    private msg.FayinCJ awareCJData;
    //喜获法印界面
    private TreasureGiveFaYinView view;

    /// <summary>
    /// True while the single draw is free; SetAwareData uses it to rerun ResetTimeAndBtn so a draw
    /// that used the free chance brings back paid mode.
    /// </summary>
    private bool isfree;

    /// <summary>
    /// Guide effect placed by SetUIData when showEffect is set; every draw click or buy
    /// notification destroys it.
    /// </summary>
    private UIEffect effectselected;
    #endregion
    /// <summary>
    /// Static request to show the guide effect once; SetUIData and destroy both reset it to false.
    /// </summary>
    public static bool showEffect=false;
    /// <summary>
    /// Atlas loading is asynchronous, so all widget creation waits for the initUI callback.
    /// </summary>
    protected override void OnStart()
    {
        styleName = styleType;
        mediator = new FayinTreasureMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        setSize(870, 520);
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fayin", "").Replace("?", ""), initUI, null, null, null, 2);
    }
    /// <summary>
    /// Raises the loaded effect 20 above the parent panel's starting render queue so it draws over
    /// the window's widgets.
    /// </summary>
    private void onLoadEffFinish(GameObject go)
    {
        EffectUtil.SetRenderQueue_Test(go.transform, GetParentUIPanel().startingRenderQueue + 20);
    }
    private void initUI(LoadParam param)
    {
        setBglistbgActive(true);
        GameObject gb = new GameObject("ButtonList");
        buttonList = gb.AddComponent<LuaButtonList>();
        gb.layer = content.layer;
        gb.transform.parent = content.transform;
        buttonList.setType(27, "FayinTreasureWindow", "ButtonSwitchActivity");
        fayinAtlas = param.uiatlas;
        SimpleBg bg = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/fayinxunbao.jpg"), 435, -225);
        bg.depth = -2;
        GameObject gameobject1 = UICreate.createGameObject(bg.gameObject, -185, 180);
        UISprite unSprite = UICreate.createUISprite(gameobject1, "Line3", -137, 0);
        unSprite.depth = bg.depth+1;
        UISprite unSprite2 = UICreate.createUISprite(gameobject1, "Line3", 137, 0);
        unSprite2.transform.localEulerAngles = new Vector3(0, 180, 0);
        unSprite2.depth =  bg.depth+1;
        UILabel unLabelColtent = UICreate.createLabelType(gameobject1, LanUtil.getValue(231101), 127022);
        unLabelColtent.depth = 3;
        unLabelColtent.effectStyle = UILabel.Effect.None;

        // Horizontal drag list of 100 by 110 cells, four per row, one depth above the parent;
        // SetUIData fills it.
        dragList = new DragList(content, new UnityEngine.Vector4(150, -135, 390, 365), DragList.Horizontal, "dragList");
        dragList.setLocation(100, -120);
        dragList.getTileList.cellHeight = 110;
        dragList.getTileList.cellWidth = 100;
        dragList.getTileList.maxPerLine = 4;
        dragList.depth = getParentDepth() + 1;

        CustomInlayButton unBtn2 = UICreate.createCustomInlayButton(content, "ShowBtn", "yiwen", "yiwen", "", 37, -480,  new UIEventListener.VoidDelegate(ShowWindow));
        unBtn2.depth = 1;
        choujiangTime = UICreate.createLabelType(unBtn2.gameObject, LanUtil.getValue(231102), 101, 85);
        choujiangTime.pivot = UIWidget.Pivot.Right;
        choujiangTime.transform.localPosition = new Vector3(25, 0, 0);

        oneBtn = UICreate.createCustomInlayButton(content, "oneBtn", "btn3", "btn4", "", 610, -480, new UIEventListener.VoidDelegate(OneBtnClick));
        oneBtn.setSize(150, 55);

        oneTxt = UICreate.createLabelType(oneBtn.gameObject,LanUtil.getValue(231103), 101, 0, 0, 100,30,24);
        oneTxt.pivot = UIWidget.Pivot.Center;
        oneTxt.transform.localPosition = new Vector2(0, 0);
        // Must run before the two cost icons below read costVo.url.
        costVo = MoreUtil.getVoById(costItemID);

        UIAtlasImage oneCJAtlas = UICreate.createUIAtlasImage(oneTxt.gameObject,"", -28, 47, 37, 37);
        oneCJAtlas.Url = costVo.url;
        // ResetTimeAndBtn overwrites this text with awardData.onceProp once lottery info arrives.
        oneCJMoney = UICreate.createLabel(oneCJAtlas.gameObject, "[e61e1e]140", 19, 0, 100, 30, 20);
        oneCJAtlas.setDepth(5);

        freeTxt = UICreate.createLabelType(oneBtn.gameObject, LanUtil.getValue(231104), 125, -60,0,100,30,30);
        freeTxt.gameObject.SetActive(false);
        freeTxt.pivot = UIWidget.Pivot.Center;
        freeTxt.transform.localPosition = Vector3.zero;

        tenBtn = UICreate.createCustomInlayButton(content, "tenBtn", "btn4", "btn3", "", 780, -480, new UIEventListener.VoidDelegate(TenBtnClick));
        tenBtn.setSize(150, 55);
        // The finger effect on the ten-draw button appears only when isCopyChargeEnter is set;
        // destroy clears that flag.
        if (GameCopyManager.getInstance().isCopyChargeEnter)
        {
            effFinger = UICreate.createEffect(tenBtn.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin","effects"), 0, 0, 0, new UIEventListener.VoidDelegate(onLoadEffFinish), true);
        }
        UILabel tenTxt = UICreate.createLabelType(tenBtn.gameObject, LanUtil.getValue(231105), 101024, 0, 0, 100, 30, 18);
        tenTxt.pivot = UIWidget.Pivot.Center;
        tenTxt.transform.localPosition = new Vector2(0, 0);
        UIAtlasImage tenCJAtlas = UICreate.createUIAtlasImage(tenBtn.gameObject,"", -24, 47, 37, 37);
        tenCJAtlas.Url = costVo.url;
        tenCJAtlas.setDepth(5);
        tenCJMoney = UICreate.createLabel(tenCJAtlas.gameObject, "[e61e1e]1400", 18, 0, 100, 30, 20);
        // Both draw buttons stay hidden until ResetTimeAndBtn shows them, so no click can read
        // awardData before it is set.
        oneBtn.gameObject.SetActive(false);
        tenBtn.gameObject.SetActive(false);

        // FayinTreasureCommand routes this to the proxy's info request; the reply returns as
        // rGetFayinAward and lands in SetUIData.
        AppFacade.getInstance().SendNotification("sGetFayinAward");
    }
    /// <summary>
    /// Opens a SystemMsgWindow showing the text under language key 231117 through the menuOpen
    /// notification.
    /// </summary>
    private void ShowWindow(GameObject go)
    {
        SystemMsgData unSystemMsgData = new SystemMsgData(LanUtil.getValue(231117),"", "SubWindowActvity", 580, 363, 0);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0,0,null,unSystemMsgData));
    }
    /// <summary>
    /// The ten draw has no free path: it goes ahead only when the backpack count of propItemId
    /// reaches tenTimesProp; for example 9 held against 10 needed opens QuickBuyWindow with the
    /// list "10", costItemID and sets MallConfig.type to 10.
    /// </summary>
    private void TenBtnClick(GameObject go)
    {
        if (effectselected != null)
        {
            GameObject.Destroy(effectselected.gameObject);
        }
        if (effFinger != null)
        {
            GameObject.Destroy(effFinger.gameObject);
            effFinger = null;
        }
        if (PackListUtil.getInstance().getDragInfoVO(awardData.propItemId.ToString()).counts >= awardData.tenTimesProp)
        {
            AppFacade.getInstance().SendNotification("FayinTenLottery");
        }
        else
        {
            List<object> unList = new List<object>();
            unList.Add("10");
            unList.Add(costItemID);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0,0,null, unList));
            MallConfig.type = 10;
        }
    }

    /// <summary>
    /// Same steps as TenBtnClick, run when the mediator receives FayinBuyTenLottery instead of from
    /// a click.
    /// </summary>
    public void BuyTenLottery() 
    {
        if (effectselected != null)
        {
            GameObject.Destroy(effectselected.gameObject);
        }
        if (effFinger != null)
        {
            GameObject.Destroy(effFinger.gameObject);
            effFinger = null;
        }
        if (PackListUtil.getInstance().getDragInfoVO(awardData.propItemId.ToString()).counts >= awardData.tenTimesProp)
        {
            AppFacade.getInstance().SendNotification("FayinTenLottery");
        }
        else
        {
            List<object> unList = new List<object>();
            unList.Add("10");
            unList.Add(costItemID);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0, 0, null, unList));
            MallConfig.type = 10;
        }
    }
    /// <summary>
    /// Called with the FayinCJInfo body of rGetFayinAward; copies its free time, updates the
    /// buttons, then builds four preview items for each unlocked id it reads.
    /// </summary>
    public void SetUIData(object date) 
    {
        awardData = date as msg.FayinCJInfo;
        time = awardData.freeRemainTm;
        ResetTimeAndBtn();
        //开启抽奖的法印
        FayinManager.GetInstance().parseUnlockFayin(awardData.unlockFayin);
        List<FayinConfVO> fayinList = new List<FayinConfVO>();
        // Starts at index 1, so ids[0] adds no items; each later id yields four entries, for f
        // from 2 to 5.
        for (int i = 1; i < awardData.unlockFayin.ids.Count; i++)
        {
            for (int f = 2; f < 6; f++)
            {
                // The config id is f followed by the id padded to two digits, e.g. f 2 with id 7
                // gives "207" and f 5 with id 12 gives "512".
                string str = string.Format("{0}{1:00}", f, awardData.unlockFayin.ids[i]);
                FayinConfVO voInfo = new FayinConfVO();
                voInfo = FayinManager.GetInstance().GetFayinConfVO(int.Parse(str));
                fayinList.Add(voInfo);
            }
        }
        //转化为dragitem数据
        int w=0;
        // After every fourth item a divider is drawn at y = -70 - w*110, so w 0 gives -70 and w 1
        // gives -180, one 110-high row apart.
        for (int l = 0; l < fayinList.Count;l++ )
        {
            FayinShowItem item = UICreate.createGameObject(dragList.getTileList.gameObject, 0f, 0f, 0f).AddComponent<FayinShowItem>();
            item.Init(fayinList[l], dragList);
            item.setBoxCliderSize(110, 90);
            if ((l + 1) % 4 == 0)
            {
                UISprite unSprite = UICreate.createUISprite(dragList.myDragScrollList.gameObject, "Line", 0, 0);
                unSprite.SetDimensions(400, 4);
                unSprite.transform.localPosition = new Vector2(150, -70 - w * 110);
                w++;
            }

        }
        // Reposition lays the new items out on the four-per-row grid.
        dragList.getTileList.Reposition();
        // Points the guide at the single-draw button when it is free, else at the ten-draw button,
        // then clears showEffect so it appears once.
        if (showEffect)
        {
            if (time <= 0)
            {
                effectselected = UICreate.createEffect(oneBtn.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0, 0, 0, new UIEventListener.VoidDelegate(setRenderQ), true);
            }
            else
            {
                effectselected = UICreate.createEffect(tenBtn.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0, 0, 0, new UIEventListener.VoidDelegate(setRenderQ), true);
            }
            showEffect = false;
        }
    }
    /// <summary>
    /// Sets the buttons from time: above zero the single draw costs onceProp and a countdown
    /// starts; otherwise it is free with a highlight. Both price labels get a color tag when the
    /// backpack holds less than the price, and both buttons become visible.
    /// </summary>
    private void ResetTimeAndBtn()
    {
        if (time > 0)
        {
            // Once the countdown has zeroed awardData.freeRemainTm, the value from the last draw
            // result restarts it; awareCJData is set in SetAwareData.
            if (awardData.freeRemainTm == 0)
            {
                awardData.freeRemainTm = awareCJData.freeRemainTm;
            }
            // Unity calls SetTime after 0.5 s and then each second until SetTime cancels it.
            InvokeRepeating("SetTime", 0.5f, 1f);
            if (PackListUtil.getInstance().getDragInfoVO(awardData.propItemId.ToString()).counts >= awardData.onceProp)
            {
                oneCJMoney.text = awardData.onceProp.ToString();
            }
            else
            {
                // The NGUI color tag marks a price the backpack cannot cover.
                oneCJMoney.text = "[e61e1e]" + awardData.onceProp.ToString();
            }
            oneTxt.gameObject.SetActive(true);
            freeTxt.gameObject.SetActive(false);
            isfree = false;
            if (effect != null)
            {
                GameObject.Destroy(effect.gameObject);
            }
        }
        else
        {
            isfree = true;
            choujiangTime.text = LanUtil.getValue(231106);
            effect = UICreate.createEffect(oneBtn.gameObject, UrlManager.ModelPath("GUI_anTY","effects/mainUI"), 0, 0, 0, new UIEventListener.VoidDelegate(onLoadEffFinish), true);
            oneTxt.gameObject.SetActive(false);
            freeTxt.gameObject.SetActive(true);
        }
        if (PackListUtil.getInstance().getDragInfoVO(awardData.propItemId.ToString()).counts >= awardData.tenTimesProp)
        {
            tenCJMoney.text = awardData.tenTimesProp.ToString();
        }
        else
        {
            tenCJMoney.text = "[e61e1e]" + awardData.tenTimesProp.ToString();
        }
        oneBtn.gameObject.SetActive(true);
        tenBtn.gameObject.SetActive(true);
    }
    /// <summary>
    /// Runs on updateMoney to recolor both price labels against the current backpack count; e.g. 3
    /// held with onceProp 1 and tenTimesProp 10 leaves the single price untagged and tags the ten
    /// price.
    /// </summary>
    public void UpdateMoney()
    {
        if (PackListUtil.getInstance().getDragInfoVO(awardData.propItemId.ToString()).counts >= awardData.onceProp)
        {
            oneCJMoney.text = awardData.onceProp.ToString();
        }
        else
        {
            oneCJMoney.text = "[e61e1e]" + awardData.onceProp.ToString();
        }
        if (PackListUtil.getInstance().getDragInfoVO(awardData.propItemId.ToString()).counts >= awardData.tenTimesProp)
        {
            tenCJMoney.text = awardData.tenTimesProp.ToString();
        }
        else
        {
            tenCJMoney.text = "[e61e1e]" + awardData.tenTimesProp.ToString();
        }
    }
    /// <summary>
    /// Each call takes one second off awardData.freeRemainTm and shows what is left; at zero or
    /// below it stops the repeat, sets time to 0 and switches to free mode. For example 2 becomes
    /// 1, then 0, and the next call goes free.
    /// </summary>
    private void SetTime() 
    {
        if (awardData.freeRemainTm <= 0)
        {

            choujiangTime.text = "[ffe600]" + LanUtil.getValue(231104) + "[-]";
            time = 0;
            isfree = true;
            CancelInvoke("SetTime");
            choujiangTime.text = LanUtil.getValue(231106);
            oneTxt.gameObject.SetActive(false);
            freeTxt.gameObject.SetActive(true);
        }
        else
        {
            awardData.freeRemainTm -= 1;
            choujiangTime.text = "[3c646e]" + TreasureUtil.GetTimeTxt((long)awardData.freeRemainTm) + LanUtil.getValue(231107); 

        }
    }
    /// <summary>
    /// Receives each draw result from UpdateFayinLottery; time takes the result's free seconds,
    /// ResetTimeAndBtn reruns if the window was free, and the result view, fetched once as a
    /// singleton, shows the result.
    /// </summary>
    public void SetAwareData(object data)
    {
        awareCJData = data as msg.FayinCJ;

        time = awareCJData.freeRemainTm;
        
        if(isfree){
            ResetTimeAndBtn();
        }
        
        if (view == null) {
            view = TreasureGiveFaYinView.getInstance();
        }
        view.SetData(awareCJData);
    } 
    /// <summary>
    /// With time at zero or below the draw is sent free and the lottery red point is cleared;
    /// otherwise it needs onceProp of propItemId in the backpack, else QuickBuyWindow opens with
    /// costItemID.
    /// </summary>
    private void OneBtnClick(GameObject go)
    {
        if (effectselected != null)
        {
            GameObject.Destroy(effectselected.gameObject);
        }
        if (time <= 0)
        {
            AppFacade.getInstance().SendNotification("FayinOneLottery");
            RedPointManager.GetInstance().SetState(RedPointType.LotteryFayin, false);
        }
        else
        {
            if (PackListUtil.getInstance().getDragInfoVO(awardData.propItemId.ToString()).counts >= awardData.onceProp)
            {
                AppFacade.getInstance().SendNotification("FayinOneLottery");
            }
            else
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow",0,0,null, costItemID));
            }
        }
    }
    /// <summary>
    /// Same checks as OneBtnClick, reached through the FayinBuyOneLottery notification.
    /// </summary>
    public void BuyOneLottery()
    {
        if (effectselected != null)
        {
            GameObject.Destroy(effectselected.gameObject);
        }
        if (time <= 0)
        {
            AppFacade.getInstance().SendNotification("FayinOneLottery");
            RedPointManager.GetInstance().SetState(RedPointType.LotteryFayin, false);
        }
        else
        {
            if (PackListUtil.getInstance().getDragInfoVO(awardData.propItemId.ToString()).counts >= awardData.onceProp)
            {
                AppFacade.getInstance().SendNotification("FayinOneLottery");
            }
            else
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("QuickBuyWindow", 0, 0, null, costItemID));
            }
        }
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        abv.gameObject.SetActive(true);
        ChangeSprTitleTxt(LanUtil.getValue(LanUtil.getValue(310811)));
    }

    /// <summary>
    /// Used for the guide effects; sets a fixed render queue rather than one relative to the panel.
    /// </summary>
    private void setRenderQ(GameObject go) 
    {
        EffectUtil.SetRenderQueue(go.transform, 4910);
    }

    /// <summary>
    /// Unregisters the mediator so later notifications no longer reach this window, and resets the
    /// static guide flags for the next opening.
    /// </summary>
    public override void destroy()
    {
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("fayin", "uiatlas"));
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        GameCopyManager.getInstance().isCopyChargeEnter = false;
        showEffect = false;
        base.destroy();
    }
}
