/*
 * Wraps four RPC endpoint objects looked up by name in rpc.ObjectMgr, pairing s-prefixed methods
 * that send requests with handlers the constructor attaches for responses and server pushes.
 * Incoming data is stored in singletons (TaskManager's boss list, ObtainTreasureManager's treasure
 * experience and map info, SpanManager's CurpsId) and then announced as PureMVC notifications
 * through AppFacade. The nowpsid field links sEnterSpanScene to enterScene_response: it holds the
 * requested psId until the reply arrives and is cleared on both success and failure.
 */
using System;
using System.Collections.Generic;
using idlrpc;
using rpc;
using msg;
using PureMVC.Patterns;
using AssemblyCSharp;
using UnityEngine;

public class ObtainTreasureProxy:Proxy
{
	
	/// <summary>
	/// The new modifier hides Proxy's own NAME; this value is what the constructor passes to base.
	/// </summary>
	public static new string NAME = "ObtainTreasureProxy";

	private System.Collections.IComparer icon;
    private RPCCUHuman RPCCUHuman;
    private RPCUCHuman RPCUCHuman;
    private RPCU2CTreasure RPCU2CTreasure;
    private RPCC2UTreasure RPCC2UTreasure;
    /// <summary>
    /// psId of a pending span-scene entry; 0 means none is pending, so an ordinary scene entry
    /// leaves SpanManager.CurpsId untouched.
    /// </summary>
    private int nowpsid = 0;

    public ObtainTreasureProxy() 
        : base(NAME)
    {
        // Every handler assignment below dereferences these fields, so a lookup that yields
        // another type becomes null through as and makes the constructor throw
        // NullReferenceException.
        this.RPCCUHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as RPCCUHuman;
        this.RPCUCHuman = rpc.ObjectMgr.getRegisterBy("UCHuman") as RPCUCHuman;
        this.RPCU2CTreasure = rpc.ObjectMgr.getRegisterBy("U2CTreasure") as RPCU2CTreasure;
        this.RPCC2UTreasure = rpc.ObjectMgr.getRegisterBy("C2UTreasure") as RPCC2UTreasure;
        this.RPCUCHuman.updateBossList = new RPCUCHuman.updateBossListHandler(rUpdateBossList);
        this.RPCC2UTreasure.getTreasureAward_response = new RPCC2UTreasure.getTreasureAward_responseHandler(rGetDaoBaoReward);
        this.RPCC2UTreasure.getTreasureMap_response = new RPCC2UTreasure.getTreasureMap_responseHandler(rGetDaoBaoMapInfo);
        this.RPCUCHuman.updateBossStatus = new RPCUCHuman.updateBossStatusHandler(rupdateBossState);
        this.RPCCUHuman.getBossInfo_response = new RPCCUHuman.getBossInfo_responseHandler(getBossInfo_response);
        this.RPCCUHuman.getDropList_response = new RPCCUHuman.getDropList_responseHandler(getDropList_response);
        // Local and cross drop lists share one handler, so either reply opens the same record
        // view.
        this.RPCCUHuman.getCrossDropList_response = new RPCCUHuman.getCrossDropList_responseHandler(getDropList_response);
        this.RPCCUHuman.enterScene_response = new RPCCUHuman.enterScene_responseHandler(enterScene_response);
        this.RPCCUHuman.getBossState_response = new RPCCUHuman.getBossState_responseHandler(getBossState_response);
        this.RPCU2CTreasure.updateTreasureInfo = new RPCU2CTreasure.updateTreasureInfoHandler(rUpdateDaoBaoIcon);
        this.RPCU2CTreasure.updateTreasureMap = new RPCU2CTreasure.updateTreasureMapHandler(rUpdateDaoBaoMapInfo);
        this.RPCU2CTreasure.updateTreasureStart = new RPCU2CTreasure.updateTreasureStartHandler(rUpdateDaoBaoStart);
    }

    public void sgetBossState()
    {
        RPCCUHuman.getBossState_async(10);
    }

    /// <summary>
    /// Replaces the whole stored boss list; a null reply changes nothing and sends no notification.
    /// </summary>
    void getBossState_response(msg.BossStateList msg)
    {
        if (msg != null)
        {
            TaskManager.GetInstance().bossmsg = msg.list;
            AppFacade.getInstance().SendNotification("REFU_BOSS_DATA");
        }
    }

    /// <summary>
    /// Patches reliveTm in place on every entry with a matching id. If no full list has been stored
    /// yet, the push is dropped without a notification, so sgetBossState must have succeeded first.
    /// </summary>
    void rupdateBossState(Context cont, BossState msg)
    {
        if (TaskManager.GetInstance().bossmsg != null)
        {
            for (int i = 0; i < TaskManager.GetInstance().bossmsg.Count; i++)
            {
                if (TaskManager.GetInstance().bossmsg[i].id == msg.id)
                {
                    TaskManager.GetInstance().bossmsg[i].reliveTm = msg.reliveTm;
                }
            }
            AppFacade.getInstance().SendNotification("REFU_BOSS_DATA");
        }
    }

    /// <summary>
    /// On success, a pending span psId is committed to SpanManager only now, after the server
    /// accepted the entry. Example: sEnterSpanScene with psId 7 sets CurpsId to 7 when code is 0;
    /// on any other code, 7 is discarded.
    /// </summary>
    void enterScene_response(RetCode msg)
    {
        if (msg.code == 0)
        {
            if (nowpsid != 0)
            {
                SpanManager.GetInstance().CurpsId = nowpsid;
                nowpsid = 0;
            }
            AppFacade.getInstance().SendNotification("rEnterOtSuccess");
        }
        else
        {
            nowpsid = 0;
        }
    }

    void getDropList_response(DropList msg)
    {
        // The drop list travels as the last ModuleParam argument to the FieldRecordView menu.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FieldRecordView", 0, 0, null, msg));
    }

    void getBossInfo_response(BossList msg)
    {
        AppFacade.getInstance().SendNotification("rUpdateBossList", msg);
    }

    /// <summary>
    /// The server push and the getBossInfo reply send the same notification, so listeners treat
    /// them alike.
    /// </summary>
    void rUpdateBossList(Context cont, BossList msg)
    {
        AppFacade.getInstance().SendNotification("rUpdateBossList", msg);
    }

    internal void sGetBossInfo(int status)
    {
        Int m = new Int();
        m.val = status;
        RPCCUHuman.getBossInfo_async(m, 10);
    }

    /// <summary>
    /// Expects at least three numeric strings, in the order type, opType, occ; fewer items or text
    /// that does not parse throws before anything is sent.
    /// </summary>
    internal void sFocusBoss(List<String> focusBody)
    {
        FocusBoss m = new FocusBoss();
        m.type = uint.Parse(focusBody[0]);
        m.opType = uint.Parse(focusBody[1]);
        m.occ = double.Parse(focusBody[2]);
        RPCCUHuman.focusBoss_async(m, 10);
    }

    internal void sGetDropList() 
    {
        RPCCUHuman.getDropList_async(10);
    }

    internal void sGetDropList(int type)
    {
        RPCCUHuman.getCrossDropList_async(new Int { val = type }, 10);
    }

    /// <summary>
    /// lObj[0] is parsed through ToString, so it may be a boxed int or a string. MapUtil supplies
    /// the entry id, except that map 1085101 is given entry 1085100. nowpsid is not set here.
    /// </summary>
    internal void sEnterOvtainTreasureScene(List<object> lObj)
    {
        int mapId = int.Parse(lObj[0].ToString());
        SceneID m = new SceneID();
        m.entryId = MapUtil.getEntryId(mapId);
        if (mapId.ToString() == "1085101")
        {
            m.entryId = 1085100;
        }
        m.mapId = mapId;
        RPCCUHuman.enterScene_async(m, 10);
    }

    /// <summary>
    /// The item order differs from sEnterOvtainTreasureScene: lObj[0] is psId and lObj[1] is mapId.
    /// The psId is parked in nowpsid so enterScene_response can commit it only on success.
    /// </summary>
    internal void sEnterSpanScene(List<object> lObj)
    {
        int mapId = int.Parse(lObj[1].ToString());
        SceneID m = new SceneID();
        m.entryId = MapUtil.getEntryId(mapId);
        m.psId = int.Parse(lObj[0].ToString());
        nowpsid = m.psId;
        m.mapId = mapId;
        RPCCUHuman.enterScene_async(m, 10);
    }

    /// <summary>
    /// Only a push with code 0 updates curDaoBaoExp and raises sDaoBaoNotice with true; other codes
    /// are ignored silently.
    /// </summary>
    private void rUpdateDaoBaoIcon(Context cont, TreasureInfo msg)
    {
        if (msg.code == 0)
        {
            ObtainTreasureManager.getinstance().curDaoBaoExp = msg.exp;

            AppFacade.getInstance().SendNotification("sDaoBaoNotice", true);
        }
    }

    public void sGetDaoBaoRewards() 
    {
        RPCC2UTreasure.getTreasureAward_async(10);
    }

    /// <summary>
    /// Success raises sDaoBaoNotice with false, the opposite flag of the experience push; a failure
    /// shows the ErrorUtil text for the code.
    /// </summary>
    private void rGetDaoBaoReward(TreasureInfo msg)
    {
        if (msg.code == 0)
        {
            AppFacade.getInstance().SendNotification("sDaoBaoNotice", false);

        }
        else
        {
            FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
        }
    }

    public void sGetDaoBaoMapInfo()
    {
        RPCC2UTreasure.getTreasureMap_async(10);
    }

    /// <summary>
    /// The reply and the rUpdateDaoBaoMapInfo push follow the same path: rebuild the manager's map
    /// info, then notify.
    /// </summary>
    private void rGetDaoBaoMapInfo(TreasureMap msg)
    {
        ObtainTreasureManager.getinstance().makeDaoBaoMapInfo(msg);

        AppFacade.getInstance().SendNotification("rUpdateMapDaoBaoInfo");
    }

    private void rUpdateDaoBaoMapInfo(Context cont, TreasureMap msg)
    {
        ObtainTreasureManager.getinstance().makeDaoBaoMapInfo(msg);

        AppFacade.getInstance().SendNotification("rUpdateMapDaoBaoInfo");
    }

    /// <summary>
    /// Uses the location builder rather than makeDaoBaoMapInfo, then queues a quick tip of type
    /// DAOBAO_MONSTER.
    /// </summary>
    private void rUpdateDaoBaoStart(Context cont, TreasureMap msg)
    {
        ObtainTreasureManager.getinstance().makeDaoBaoLocationInfo(msg);

        QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.DAOBAO_MONSTER, new ObtainDaoBaoPopUpVO()));
    }
}
