/*
 * Client-side PureMVC proxy for VIP status, recharge records, member offers, gold investment and
 * the month card. The constructor looks up named RPC stubs and binds their response and
 * server-push delegates to private handlers. Public s-prefixed methods send requests. The matching
 * response or push handlers write results into shared singletons such as VipInfoVO, ChargeData and
 * GoldInrestData, set red-point states and raise facade notifications for the UI. Pushes and
 * responses for the same data go through the same handler, so both paths follow the same rules.
 * StartLogin and the static flags are shared between the month-card and gold-investment handlers.
 */
using AssemblyCSharp;
using idlrpc;
using msg;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;

public class VipProxy : Proxy
{
    /// <summary>
    /// Passed to base(NAME) as the name under which this proxy is known to the facade.
    /// </summary>
    public static string NAME = "VipProxy";
    private IConnection con;
    private RPCU2CRecharge RPCU2CRecharge;
    private RPCC2URecharge RPCC2URecharge;
    private RPCC2UInvest RPCC2UInvest;

    /// <summary>
    /// Set to true by rGetMonthCard when the month card state is 0; nothing in this class sets it
    /// back to false.
    /// </summary>
    public static bool isInvestMonthcard = false;
    /// <summary>
    /// Set to true by rGetInvestGold when any copied rebate has a nonzero state; this class only
    /// ever sets it to true.
    /// </summary>
    public static bool isInrestGold = false;
    private RPCC2UMember RPCC2UMember;
    private RPCU2CMember RPCU2CMember;
    private RPCU2CInvest RPCU2CInvest;
    /// <summary>
    /// One-shot flag shared by rGetMonthCard and rGetInvestGold. The first reply in either handler
    /// that takes its start-of-session red-point branch clears it, and after that both handlers use
    /// the computed red-point state.
    /// </summary>
    private bool StartLogin = true;
    /// <summary>
    /// Becomes true once the first getVipInfo response arrives. Until then rUpdateVipInfo records
    /// no previous level and raises no vipChange.
    /// </summary>
    public static bool isBackVipInfo = false;

    public VipProxy()
        : base(NAME)
    {
        // Each stub is fetched from rpc.ObjectMgr by its registered name and cast to its type. A
        // missing or differently typed registration throws here, while the proxy is being built.
        this.con = ConnectionManager.getConnection("default");
        this.RPCU2CRecharge = (idlrpc.RPCU2CRecharge)rpc.ObjectMgr.getRegisterBy("U2CRecharge");
        this.RPCU2CRecharge.updateVipInfo = new RPCU2CRecharge.updateVipInfoHandler(this.rUpdateVipInfo);
        this.RPCU2CRecharge.updateRecharge = new RPCU2CRecharge.updateRechargeHandler(this.rUpdateRecharge);

        this.RPCC2URecharge = (RPCC2URecharge)rpc.ObjectMgr.getRegisterBy("C2URecharge");
        this.RPCC2URecharge.getVipInfo_response = new RPCC2URecharge.getVipInfo_responseHandler(this.rGetVipInfo);
        this.RPCC2URecharge.buyMember_response = new RPCC2URecharge.buyMember_responseHandler(this.rGetBuyVIPInfo);
        this.RPCC2URecharge.getRecharge_response = new RPCC2URecharge.getRecharge_responseHandler(this.rGetRecharge);
        this.RPCC2URecharge.changeRedPoint_response = new RPCC2URecharge.changeRedPoint_responseHandler(this.rChangeRedPoint);


        this.RPCC2UInvest = (RPCC2UInvest)rpc.ObjectMgr.getRegisterBy("C2UInvest");
        this.RPCC2UInvest.getInvestGold_response = new RPCC2UInvest.getInvestGold_responseHandler(this.rGetInvestGold);
        this.RPCC2UInvest.getMonthCard_response = new RPCC2UInvest.getMonthCard_responseHandler(this.rGetMonthCard);
        this.RPCC2UInvest.investGold_response = new RPCC2UInvest.investGold_responseHandler(this.rInverstGold);
        this.RPCC2UInvest.getGoldRebate_response = new RPCC2UInvest.getGoldRebate_responseHandler(this.rGetGoldRebate);
        this.RPCC2UInvest.investMonthCard_response = new RPCC2UInvest.investMonthCard_responseHandler(this.rInvestMonthCard);
        this.RPCC2UInvest.getMonthCardRebate_response = new RPCC2UInvest.getMonthCardRebate_responseHandler(this.rGetMonthCardRebate);

        this.RPCU2CInvest = (RPCU2CInvest)rpc.ObjectMgr.getRegisterBy("U2CInvest");
        // Server pushes for investment data are routed into the same handlers that process the
        // request responses.
        RPCU2CInvest.updateInvestGold = new RPCU2CInvest.updateInvestGoldHandler(UpdateGoldInvest);
        this.RPCU2CInvest.updateMonthCard = new RPCU2CInvest.updateMonthCardHandler(UpdateMonthCardInvest);


        this.RPCC2UMember = (RPCC2UMember)rpc.ObjectMgr.getRegisterBy("C2UMember");
        this.RPCC2UMember.getMemberInfo_response = new RPCC2UMember.getMemberInfo_responseHandler(this.rgetMemberInfo);
        this.RPCU2CMember = (RPCU2CMember)rpc.ObjectMgr.getRegisterBy("U2CMember");
        RPCU2CMember.updateMemberInfo = new RPCU2CMember.updateMemberInfoHandler(updateMemberInfo);
    }

    private void UpdateMonthCardInvest(rpc.Context cont, msg.MonthCardInfo msg)
    {
        this.rGetMonthCard(msg);
    }

    private void UpdateGoldInvest(rpc.Context cont, msg.InvestGoldInfo msg)
    {
        this.rGetInvestGold(msg);
    }
    
    /// <summary>
    /// Handles the getRecharge response. It copies the totals into VipInfoVO and the first-login
    /// flag into ChargeData. The TabVIPCharge red point is on only at level 60 or above with
    /// isFirstLogin equal to 1. isFirstLogin must be stored before UpdateChargeData runs, because
    /// that method reads it back from ChargeData.
    /// </summary>
    private void rGetRecharge(RechargeInfo msg)
    {
        VipInfoVO vip = VipInfoVO.getInstance();
        vip.chargeGoldTotal = msg.diamond;
        vip.RMB = msg.money;
        ChargeData.getInstance().isFirstLogin = msg.isFirstLogin;
        if (PlayerData.getInstance().data.level >= 60)
        {
            if (msg.isFirstLogin == 1)
            {
                RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, true);
            }
            else
            {
                RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
            }
        }
        else
        {
            RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
        }
        UpdateChargeData(msg);
    }

    /// <summary>
    /// On success only the local first-login flag is cleared; the red point keeps its state until
    /// the next recharge data arrives.
    /// </summary>
    private void rChangeRedPoint(RetCode msg)
    {
        if (msg.code == 0)
        {
            ChargeData.getInstance().isFirstLogin = 0;
        }
    }

    private static void UpdatePayState()
    {
        AppFacade.getInstance().SendNotification("toprightUpdateIcon");
    }

    /// <summary>
    /// Calls the push delegate bound in the constructor directly. This runs UpdateGoldInvest and
    /// then rGetInvestGold locally on a freshly constructed InvestGoldInfo, with no server message
    /// involved.
    /// </summary>
    public void sUpdateInvestGold()
    {
        this.RPCU2CInvest.updateInvestGold(new rpc.Context(), new msg.InvestGoldInfo());
    }


    /// <summary>
    /// Same local replay as sUpdateInvestGold, here through UpdateMonthCardInvest and rGetMonthCard
    /// with an empty MonthCardInfo.
    /// </summary>
    public void sUpdateMonthCard()
    {

        this.RPCU2CInvest.updateMonthCard(new rpc.Context(), new msg.MonthCardInfo());
    }

    /// <summary>
    /// A successful rebate claim is followed by a new month-card query, so the rebate states shown
    /// come from the server.
    /// </summary>
    private void rGetMonthCardRebate(RetCode msg)
    {
        if (msg.code == 0)
        {
            this.sGetMonthCard();
        }
    }


    /// <summary>
    /// data is converted through ToString and int.Parse, so it must be an integer's text; anything
    /// else throws FormatException before any request is sent.
    /// </summary>
    public void sGetMonthCardRebate(object data)
    {
        msg.Int a = new msg.Int();
        a.val = int.Parse(data.ToString());
        this.RPCC2UInvest.getMonthCardRebate_async(a, 10);
    }

    /// <summary>
    /// On success this shows the localized message as floating text and then re-queries the month
    /// card.
    /// </summary>
    private void rInvestMonthCard(RetCode msg)
    {
        if (msg.code == 0)
        {
            FloatTextControl.addLeftMulti(LanUtil.getValue(109302));
            this.sGetMonthCard();
        }
    }


    public void sInvestMonthCard()
    {
        this.RPCC2UInvest.investMonthCard_async(10);
    }

    /// <summary>
    /// A successful gold rebate claim re-queries investment data, which then flows through
    /// rGetInvestGold.
    /// </summary>
    private void rGetGoldRebate(RetCode msg)
    {
        if (msg.code == 0)
        {
            this.sGetInvestGold();
        }
    }


    /// <summary>
    /// Despite the r prefix, this overload sends the gold rebate claim. It differs from the private
    /// response handler of the same name only by its object parameter, whose text must parse as an
    /// int.
    /// </summary>
    public void rGetGoldRebate(object data)
    {
        msg.Int a = new msg.Int();
        a.val = int.Parse(data.ToString());
        this.RPCC2UInvest.getGoldRebate_async(a, 10);
    }

    /// <summary>
    /// On success this shows the localized confirmation and re-fetches investment data.
    /// </summary>
    private void rInverstGold(RetCode msg)
    {
        if (msg.code == 0)
        {
            FloatTextControl.addLeftMulti(LanUtil.getValue(109202));
            this.sGetInvestGold();
        }
    }


    /// <summary>
    /// data is parsed from its text and sent as the investGold argument; the reply arrives in
    /// rInverstGold.
    /// </summary>
    public void sInverstGold(object data)
    {
        msg.Int a = new msg.Int();
        a.val = int.Parse(data.ToString());
        this.RPCC2UInvest.investGold_async(a, 10);
    }

    /// <summary>
    /// Refreshes month card data. GetClientMonthCardDate runs first, and rebate i is written to
    /// listMonthCard[i], so that list must hold at least msg.rebates.Count entries. State 0 copies
    /// the rebates, re-sorts and derives the VIPYueKa red point. Any other state lights the red
    /// point once per session if the function is open. The notification argument, 0 or 1, tells the
    /// two branches apart.
    /// </summary>
    private void rGetMonthCard(msg.MonthCardInfo msg)
    {
        GoldInrestData data = GoldInrestData.getInstance();
        data.GetClientMonthCardDate();
        if (msg.state == 0)
        {
            isInvestMonthcard = true;
            for (int i = 0; i < msg.rebates.Count; i++)
            {
                data.listMonthCard[i].state = msg.rebates[i].state;
                data.listMonthCard[i].index = msg.rebates[i].index;
            }
            data.sortmonth();
            RedPointManager.GetInstance().SetState(RedPointType.VIPYueKa, data.IsMonthRed());
            this.SendNotification("rGetMonthCard", 0);
        }
        else
        {
            if (StartLogin && FunctionManager.GetInstance().IsOpenedFunction("InvestMonthCard"))
            {
                RedPointManager.GetInstance().SetState(RedPointType.VIPYueKa, true);
                StartLogin = false;
            }
            this.SendNotification("rGetMonthCard", 1);
        }
    }

    public void sGetMonthCard()
    {
        this.RPCC2UInvest.getMonthCard_async(10);
    }

    /// <summary>
    /// Applies gold investment data. On code 0 it stores the index, reloads the config for that
    /// index and copies rebates by position, but only when the index is above 0. On any other code
    /// it opens the GoldInrestWindow menu, sets isInvest and marks the InvestGold function closed.
    /// </summary>
    private void rGetInvestGold(msg.InvestGoldInfo msg)
    {
        GoldInrestData data = GoldInrestData.getInstance();
        if (msg.code == 0)
        {
            VipConfig.isInvest = false;
            data.index = msg.index;
            data.ServerReadConfig(msg.index);
            if (msg.index > 0) 
            {
                for (int i = 0; i < msg.rebates.Count; i++)
                {
                    data.listGoldRebate[i].index = msg.rebates[i].index;
                    data.listGoldRebate[i].state = msg.rebates[i].state;
                    if (msg.rebates[i].state != 0)
                    {
                        isInrestGold = true;
                    }
                }
                data.sortgold();
            }
            
            // On the first reply of the session with no rebate marked, VIPYuanBao is lit if the
            // function is open. StartLogin is cleared even when the function is closed. Every
            // later reply uses IsShowRed instead.
            if (!isInrestGold && StartLogin)
            {
                if (FunctionManager.GetInstance().IsOpenedFunction("InvestGold"))
                {
                    RedPointManager.GetInstance().SetState(RedPointType.VIPYuanBao, true);
                }
                StartLogin = false;
            }
            else
            {
                RedPointManager.GetInstance().SetState(RedPointType.VIPYuanBao, data.IsShowRed());
            }
            this.SendNotification("rGetInvestGold");
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GoldInrestWindow", 0, 2, null, null));
            VipConfig.isInvest = true;
            FunctionManager.GetInstance().SetOpenState("InvestGold", false);
        }
        // Runs for both outcomes. The designation button is visible only while InvestGold is open
        // and the stored index is below 3: index 2 shows it, index 3 hides it.
        if (FunctionManager.GetInstance().IsOpenedFunction("InvestGold") && GoldInrestData.getInstance().index < 3)
        {
            TaskAndTeamPanel.instance.getDesignationBtn().SetActive(true);
        }
        else
        {
            TaskAndTeamPanel.instance.getDesignationBtn().SetActive(false);
        }
    }

    public void sGetInvestGold()
    {
        this.RPCC2UInvest.getInvestGold_async(10);
    }

    /// <summary>
    /// A successful purchase triggers a VIP info re-fetch instead of applying the result directly.
    /// A failure shows the text mapped from the error code.
    /// </summary>
    private void rGetBuyVIPInfo(RetCode data)
    {
        if (data.code == 0)
            this.sGetVipInfo();
        else
            OperateAlert.getInstance().show(ErrorUtil.getValue(data.code));
    }

    private void rGetVipInfo(msg.VipInfo msg)
    {
        isBackVipInfo = true;
        this.SetVipInfo(msg);
        AppFacade.getInstance().SendNotification("rVipInfo");
    }

    /// <summary>
    /// Server push for VIP info. The level is sampled before and after SetVipInfo. For example, a
    /// previous level of 2 and a current level of 3 raise vipChange with 3 and send VIPLevelUp to
    /// the SDK with msg.vip as text. Before the first getVipInfo response, lastVipType stays -1, so
    /// such a push never counts as a change.
    /// </summary>
    private void rUpdateVipInfo(rpc.Context cont,msg.VipInfo msg)
    {
        int lastVipType = -1;
        if (isBackVipInfo)
        {
            lastVipType = VipInfoVO.getInstance().getVipLv();
        }
        this.SetVipInfo(msg);
        AppFacade.getInstance().SendNotification("rVipInfo");
        int curVipType = VipInfoVO.getInstance().getVipLv();
        if (lastVipType >= 0 && curVipType != lastVipType)
        {
            AppFacade.getInstance().SendNotification("vipChange", curVipType);
            SDKInterface.SendMessage("VIPLevelUp", msg.vip + "");
        }
    }

    /// <summary>
    /// Copies the VIP fields into VipInfoVO. Timing fields are set only when msg.vip is nonzero, so
    /// a zero level leaves the previous startTm, endTm and remainTime in place.
    /// </summary>
    private void SetVipInfo(msg.VipInfo msg)
    {
        VipInfoVO vipVO = VipInfoVO.getInstance();
        vipVO.vipLevel = msg.vip;
        vipVO.type = msg.type;
        if (msg.vip != 0)
        {
            vipVO.startTm = msg.startTm;
            vipVO.endTm = msg.endTm;
            vipVO.VipDay = TimeUtil.getLimitTime(long.Parse((msg.endTm - msg.startTm).ToString())).Days;
            // getNowTick is divided by 1000 before it is subtracted from endTm. For example, endTm
            // 5000 with a tick of 4000000 gives 5000 - 4000 = 1000 remaining. A result of 0 or
            // below is clamped to 0.
            long endtimedif = (long)msg.endTm - (TimeUtil.getNowTick() / 1000);
            vipVO.remainTime = (endtimedif <= 0) ? 0 : endtimedif;
            VipLimitTimeCalcPanel.timer = vipVO.remainTime;
            vipVO.vipExp = msg.exp;
            vipVO.maxExp = msg.maxExp;
            if (FunctionManager.GetInstance().IsOpenedFunction("VIP"))
            {
                if (VIPSprite.setVip != null)
                {
                    // The badge shows msg.vip while time remains, or for type 0 even after expiry.
                    // An expired non-zero type shows -1.
                    if (vipVO.remainTime > 0 )
                    {
                        VIPSprite.setVip(msg.vip);
                    }else
                    {
                        if (vipVO.type == 0)
                        {
                            VIPSprite.setVip(msg.vip);
                        }
                        else
                        {
                            VIPSprite.setVip(-1);
                        }
                    }
                }
                // The badge colour is turned off only for an expired type 0.
                if (vipVO.remainTime <= 0 && vipVO.type == 0)
                {
                    VIPSprite.instance.SetVipColor(false);
                }
                else
                {
                    VIPSprite.instance.SetVipColor(true);
                }
                // An expired type 1 drops the stored level to 0 after the badge was already set.
                // This happens before the rVipInfo notification, so listeners see 0.
                if (vipVO.remainTime <= 0 && vipVO.type == 1)
                {
                    vipVO.vipLevel = 0;
                }
            }
        }
        else
        {
            if (VIPSprite.setVip != null)
            {
                VIPSprite.setVip(-1);
            }
        }       
     
    }

    //收到购买信息并更新界面
    private void rUpdateRecharge(rpc.Context cont,msg.RechargeInfo msg)
    {
        // Push version of rGetRecharge. It applies the same red-point rule and adds the top-right
        // icon refresh and the one-time member offer alert.
        VipInfoVO vip = VipInfoVO.getInstance();
        vip.chargeGoldTotal = msg.diamond;
        vip.RMB = msg.money;
        ChargeData.getInstance().isFirstLogin = msg.isFirstLogin;
        if (PlayerData.getInstance().data.level >= 60)
        {
            if (msg.isFirstLogin == 1)
            {
                RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, true);
            }
            else
            {
                RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
            }
        }
        else
        {
            RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
        }
        // The icon refresh needs a diamond total of at least 300 and both FirstChargeProxy flags
        // set.
        if (msg.diamond >= 300 && FirstChargeProxy.isOverPayRepeat && FirstChargeProxy.isOverfirstAward)
        {
            UpdatePayState();
        }
        UpdateChargeData(msg);
        // The member alert appears once. It needs a non-empty member list, RMB at or above minGold
        // and showWindow still false. It then sets showWindow and sends rocordShowWindow.
        // Confirming the alert runs callback, which opens BigVipWindow.
        if (VipInfoVO.getInstance().RechMemberList.Count > 0 && vip.RMB >= vip.minGold)
        {
            if (!vip.showWindow)
            {
                MyAlert.OK_STR = LanUtil.getValue(109443);
                MyAlert.getInstance().showWindow(LanUtil.getValue(109442), callback, "", null, 0, false, 24, 400, 250, 480, true);
                AppFacade.getInstance().SendNotification("rocordShowWindow");
                vip.showWindow = true;
            }
        }
    }

    /// <summary>
    /// Rebuilds ChargeData.chargeInfo from scratch: one entry per configured recharge option with
    /// count 0, then counts copied from buyInfos by matching index. Purchases whose index has no
    /// configured option are dropped, and if an index appears twice the later count wins.
    /// </summary>
    private static void UpdateChargeData(msg.RechargeInfo msg)
    {
        ChargeData data = ChargeData.getInstance();
        data.chargeInfo = new List<ChargeData.chargeUnit>();
        List<ChargeOption> options = VipConfig.getRechargeOption();
        for (int i = 0; i < options.Count; i++)
        {
            data.chargeInfo.Add(new ChargeData.chargeUnit()
            {
                index = options[i].index,
                count = 0,
            });
        }
        for (int i = 0; i < msg.buyInfos.Count; i++)
        {
            for (int j = 0; j < data.chargeInfo.Count; j++)
            {
                if (data.chargeInfo[j].index == msg.buyInfos[i].index)
                {
                    data.chargeInfo[j].count = msg.buyInfos[i].count;
                    break;
                }
            }
            // Index 19 also drives isBuyBox. A positive count sets it and forces TabVIPCharge off,
            // overriding the caller's choice; otherwise the level-60 first-login rule is applied
            // again. When buyInfos is non-empty but lacks index 19, isBuyBox keeps its previous
            // value.
            if (msg.buyInfos[i].index == 19)
            {
                if (msg.buyInfos[i].count > 0)
                {
                    data.isBuyBox = true;
                    RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
                }
                else if (!(msg.buyInfos[i].count > 0))
                {
                    data.isBuyBox = false;

                    if (PlayerData.getInstance().data.level >= 60)
                    {
                        if (data.isFirstLogin == 1)
                        {
                            RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, true);
                        }
                        else
                        {
                            RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
                        }
                    }
                    else
                    {
                        RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
                    }
                }
            }
        }
        // An empty purchase list clears isBuyBox and applies the same red-point rule again.
        if (!(msg.buyInfos.Count > 0))
        {
            data.isBuyBox = false;
            if (PlayerData.getInstance().data.level >= 60)
            {
                if (data.isFirstLogin == 1)
                {
                    RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, true);
                }
                else
                {
                    RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
                }
            }
            else
            {
                RedPointManager.GetInstance().SetState(RedPointType.TabVIPCharge, false);
            }
        }
        AppFacade.getInstance().SendNotification("rChargeInfo");
    }

    /// <summary>
    /// level is parsed from its text, like the other object-taking senders, and sent as the
    /// buyMember argument; the reply arrives in rGetBuyVIPInfo.
    /// </summary>
    public void sChargeItem(object level)
    {
        msg.Int a = new msg.Int();
        a.val = int.Parse(level.ToString());
        this.RPCC2URecharge.buyMember_async(a, 10);

    }

    public void sGetRechargeInfo()
    {
        this.RPCC2URecharge.getRecharge_async(10);
    }

    public void sChangeRedPoint()
    {
        this.RPCC2URecharge.changeRedPoint_async(10);
    }

    public void sGetVipInfo()
    {
        this.RPCC2URecharge.getVipInfo_async(10);
    }
    /** 月卡 和投资卡*/
    public void sGetGoldInvestMsg()
    {
        this.sGetMonthCard();
        this.sGetInvestGold();
    }

    public void getMemberInfo()
    {
        this.RPCC2UMember.getMemberInfo_async(10);
    }

    public void rocordShowWindow()
    {
        this.RPCC2UMember.rocordShowWindow_async(10);
    }
    /// <summary>
    /// minGold is taken from the first list entry only; an empty list leaves the earlier minGold
    /// unchanged. updateMemberInfo applies the same steps for server pushes.
    /// </summary>
    private void rgetMemberInfo(RechMemberList msg)
    {
        VipInfoVO vip = VipInfoVO.getInstance();
        vip.showWindow = msg.showWindow;
        vip.RechMemberList = msg.memberList;
        if (vip.RechMemberList.Count > 0) vip.minGold = vip.RechMemberList[0].minGold;
        AppFacade.getInstance().SendNotification("rgetMemberInfo");
    }

    private void updateMemberInfo(rpc.Context cont,RechMemberList msg)
    {
        VipInfoVO vip = VipInfoVO.getInstance();
        vip.showWindow = msg.showWindow;
        vip.RechMemberList = msg.memberList;
        if (vip.RechMemberList.Count > 0) vip.minGold = vip.RechMemberList[0].minGold;
        AppFacade.getInstance().SendNotification("rgetMemberInfo");
    }

    private void callback()
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BigVipWindow", 0, 0, null, null));
    }
}
