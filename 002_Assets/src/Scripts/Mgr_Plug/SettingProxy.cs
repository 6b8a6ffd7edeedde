/*
 * Carries the offline-hook settings and income over RPC. The constructor fetches the two
 * registered RPC objects by name and attaches this class's handlers to their response and push
 * slots, so it must be built after those objects are registered. Requests go out through the
 * *_async calls. Settings replies are copied into HookUtil statics. Income data, whether pushed by
 * the server or requested, goes through SetHookData into the OffLineHookData singleton.
 */
using UnityEngine;
using PureMVC.Patterns;
using idlrpc;
using msg;
using PureMVC.Interfaces;
using AssemblyCSharp;
public class SettingProxy : Proxy
{

    public static new string NAME = "SettingPorxy";

    IConnection con;

    RPCC2UOffline RPCC2UOffline;

    RPCU2COffline RPCU2COffline;

    public SettingProxy()
        : base(SettingProxy.NAME)
    {
        con = ConnectionManager.getConnection("default");
        // Both lookups use as casts, so a missing or differently typed registration leaves the
        // field null and the handler assignments below throw.
        RPCC2UOffline = rpc.ObjectMgr.getRegisterBy("C2UOffline") as RPCC2UOffline;
        RPCU2COffline = rpc.ObjectMgr.getRegisterBy("U2COffline") as RPCU2COffline;

        //服务器推送的离线挂机属性的消息
        RPCU2COffline.updateData = rUpdateData;

        //保存设置返回消息
        RPCC2UOffline.saveSetting_response = rGetSettingInfo;

        //退出游戏获取离线挂机属性的消息
        RPCC2UOffline.offlineIncome_response = rGetOffLineHookData;
        //挂机经验找回请求
        RPCC2UOffline.recoveryExp_response = rGetHookExe;
        RPCC2UOffline.getSetting_response = getSetting_response;
    }

    void getSetting_response(OfflineSetting msg)
    {
        // Any nonzero code leaves HookUtil unchanged.
        if (msg.code == 0)
        {
            HookUtil.isOpen = msg.isOpenHook;
            HookUtil.lifeAndMagic[0] = (int)msg.setLifeCount;
            HookUtil.lifeAndMagic[1] = (int)msg.setMagicCount;
            HookUtil.HangRange = (int)msg.hookRange;
            // Server booleans are stored inverted as ints: true becomes 0 and false becomes 1. For
            // example, autoPick.isOpen true gives autoPickAll 0. The three NoJC fields at the end
            // are copied as they are.
            HookUtil.autoPickAll = msg.autoPick.isOpen ? 0 : 1;
            HookUtil.autoPick[(int)PickType.WHITE_EQUIP] = msg.autoPick.whiteEquip ? 0 : 1;
            HookUtil.autoPick[(int)PickType.BLUE_EQUIP] = msg.autoPick.blueEquip ? 0 : 1;
            HookUtil.autoPick[(int)PickType.INGOTS] = msg.autoPick.ingots ? 0 : 1;
            HookUtil.autoPick[(int)PickType.DRUG] = msg.autoPick.potion ? 0 : 1;
            HookUtil.autoPick[(int)PickType.NECKLACE] = msg.autoPick.necklace ? 0 : 1;
            HookUtil.autoPick[(int)PickType.MONEY] = msg.autoPick.gold ? 0 : 1;
            HookUtil.autoPick[(int)PickType.OTHER] = msg.autoPick.other ? 0 : 1;
            HookUtil.autoBuyDrug = msg.autoBuyPotion ? 0 : 1;
            HookUtil.autoSell = msg.autoSell ? 0 : 1;
            HookUtil.autoRevive = msg.autoBuyRelive ? 0 : 1;
            HookUtil.autoDevour = msg.autoSwallow ? 0 : 1;
            HookUtil.SoulDevour = msg.autoSwallowBySoul ? 0 : 1;
            HookUtil.autoSellNoJC = msg.autoSellNoJC;
            HookUtil.autoSwallowBySoulNoJC = msg.autoSwallowBySoulNoJC;
            HookUtil.autoSwallowNoJC = msg.autoSwallowNoJC;
        }
    }

    //推送离线挂机属性消息
    void rUpdateData(rpc.Context cont, offlineIncome msg)
    {
        SetHookData(msg);
    }

    //获取离线挂机属性消息
    void rGetOffLineHookData(offlineIncome msg)
    {
        if (msg.remainHookTime > 0 || msg.lossTime > 0 || msg.hookTime > 0)
        {
            // Data is stored only when some hook time is remaining, lost or accrued; a reply with
            // all three at zero changes nothing.
            SetHookData(msg);

            if (msg.hookTime > 0)
            {
                // The result window is queued only when hook time was actually accrued.
                MainWinUtil.AddLoginWindow("OffLineHookExpWindow", 0, 0, null, null);
            }
        }
        // Inside this branch remainHookTime is at or below zero, so the inner test for under 3600
        // always holds. The tip is therefore added whenever the OfflineHook function is open.
        if (FunctionManager.GetInstance().IsOpenedFunction("OfflineHook") && msg.remainHookTime <= 0)
        {
            if (msg.remainHookTime < 3600)
            {
                QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.HOOK_TIME, MoreUtil.getVoById("3090030010105")));
            }
        }
    }

    /// <summary>
    /// Both the server push and the requested reply go through this method, so both fill the
    /// singleton the same way. remainHookTime is stored in the field and also passed to SetTime.
    /// </summary>
    private static void SetHookData(offlineIncome msg)
    {
        OffLineHookData vo = OffLineHookData.getInstances();
        vo.curlevel = msg.curLevel;
        vo.equipCount = msg.equipCount;
        vo.exp = msg.exp;
        vo.hookTime = msg.hookTime;
        vo.lastLevel = msg.lastLevel;
        vo.remainHookTime = msg.remainHookTime;
        vo.SetTime(msg.remainHookTime, true);
        vo.swallowCount = msg.swallowCount;
        vo.swallowSoulCount = msg.swallowCountBySoul;
        vo.kill = msg.kill;
        vo.lossExp = msg.lossExp;
        vo.lossTime = msg.lossTime;
        vo.copper = msg.copper;
        vo.petSwallowExp = msg.petSwallowExp;
        vo.soulSwallowExp = msg.soulSwallowExp;
        vo.orangeEquipCount = (int)msg.orangeEquipCount;
    }

    //向服务器请求离线挂机数据
    public void sGetOffLineHookData()
    {
        RPCC2UOffline.offlineIncome_async(10);
    }

    //返回保存设置
    void rGetSettingInfo(RetCode msg)
    {
    }

    //发送保存设置
    public void sEditHookingInfo(object data)
    {
        // A body that is not an OfflineSetting becomes null and is sent as such.
        OfflineSetting info = data as OfflineSetting;
        RPCC2UOffline.saveSetting_async(info, 10);
    }

    //发送领取挂机经验消息
    public void SendGetHookExe()
    {
        RPCC2UOffline.recoveryExp_async(10);
    }

    //接收领取挂机经验消息
    public void rGetHookExe(RetCode msg)
    {
        // Only a zero code marks the daily task as claimed, refreshes its hook info and broadcasts
        // rGetHookExe to listeners.
        if (msg.code == 0)
        {
            TaskDailyManager.GetInstance().isGetHookExe = true;
            TaskDailyManager.GetInstance().UpdataHookInfo();
            AppFacade.getInstance().SendNotification("rGetHookExe");
        }
    }

    internal void sGetHookingInfo()
    {
        RPCC2UOffline.getSetting_async(10);
    }
}
