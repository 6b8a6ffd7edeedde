/*
 * Connects the marriage screens to two RPC objects as a PureMVC proxy. The constructor fetches
 * both from rpc.ObjectMgr and attaches handlers: one object receives replies to requests, the
 * other receives messages pushed by the server. The S-prefixed methods send async requests. Reply
 * and push handlers write results into the MarryManager and CoupleMallManager singletons and into
 * MarryUtil.isMarried, then raise notifications that views listen for. The intimacy shop needs its
 * full list from getIntimacyStore_response before updateStoreItems can merge pushed changes into
 * it.
 */
using System.Collections.Generic;

public class MarryProxy : PureMVC.Patterns.Proxy
{
    public static string NAME = "MarryProxy";

    /// <summary>
    /// Request stub: each *_async call sends a request, and the matching *_response delegate set in
    /// the constructor handles the reply.
    /// </summary>
    private idlrpc.RPCC2UMarry RPCC2UMarry;
    private idlrpc.RPCU2CMarry2 RPCU2CMarry2;
    /// <summary>
    /// Seconds left on the proposal cooldown shown in the alert; set by reqMarryMeresponse and
    /// counted down by doCd.
    /// </summary>
    private int cdtime;

    public MarryProxy() : base(NAME)
    {
        // The as cast yields null if no object of that type is registered under the name, and the
        // next assignment would then throw. Both RPC objects must therefore be registered before
        // this proxy is created.
        RPCC2UMarry = rpc.ObjectMgr.getRegisterBy("C2UMarry") as idlrpc.RPCC2UMarry;
        RPCC2UMarry.getMarryInfo_response = getMarryInforesponse;
        RPCC2UMarry.reqMarryMe_response = reqMarryMeresponse;
        RPCC2UMarry.buyWeddingRing_response = buyWeddingRingresponse;
        RPCC2UMarry.replyMarryMe_response = replyMarryMeresponse;
        RPCC2UMarry.upgradeWedding_response = upgradeWeddingresponse;
        RPCC2UMarry.chooseWeddingTime_response = chooseWeddingTimeresponse;
        RPCC2UMarry.operDivorce_response = operDivorceresponse;
        RPCC2UMarry.getTodayMarryParty_response = getTodayMarryPartyresponse;
        RPCC2UMarry.getCurAllMarryVideo_response = getCurAllMarryVideoresponse;
        RPCC2UMarry.getRedGift_response = getRedGiftresponse;
        RPCC2UMarry.getTheMarryVideo_response = getTheMarryVideoresponse;
        RPCC2UMarry.getIntimacyStore_response = getIntimacyStore_response;
        RPCC2UMarry.intimacyExchange_response = intimacyExchange_response;
        RPCC2UMarry.replyFate_response = replyFateresponse;
        RPCC2UMarry.marryPartyPanelOper_response = marryPartyPanelOperresponse;

        // Server-pushed messages arrive on these delegates with an rpc.Context and are handled
        // without any prior request.
        RPCU2CMarry2 = rpc.ObjectMgr.getRegisterBy("U2CMarry2") as idlrpc.RPCU2CMarry2;
        RPCU2CMarry2.notifyWeddingStart = notifyWeddingStart;
        RPCU2CMarry2.updateCurMarryVideo = updateCurMarryVideo;
        RPCU2CMarry2.updateMarryPanelOper = updateMarryPanelOper;
        RPCU2CMarry2.updateMarrySceneOper = updateMarrySceneOper;
        RPCU2CMarry2.updateRedGift = updateRedGift;
        RPCU2CMarry2.deleteRedGift = deleteRedGift;
        RPCU2CMarry2.updateRedGiftNote = updateRedGiftNote;
        RPCU2CMarry2.updateIntimacyStore = updateIntimacyStore;
        RPCU2CMarry2.updateStoreItems = updateStoreItems;
        RPCU2CMarry2.updateMarryInfo = updateMarryInfo;
    }

    /// <summary>
    /// Merges a pushed store into the items already loaded by getIntimacyStore_response, matching
    /// by goodsId; items with no match keep their old values.
    /// </summary>
    private void updateStoreItems(rpc.Context cont, msg.IntimacyStore store)
    {
        CoupleMallManager manager = CoupleMallManager.GetInstance();
        manager.couPleValue = store.intimacy;
        for (int i = 0; i < manager.listItem.Count; i++)
        {
            bool found = false;
            for (int j = 0; j < store.itemList.Count; j++)
            {
                var source = store.itemList[j];
                if (manager.listItem[i].coupleMallItem.goodsId == source.goodsId)
                {
                    manager.listItem[i].coupleMallItem.limitBuyCount = source.limitBuyCount;
                    manager.listItem[i].coupleMallItem.moneyType = source.moneyType;
                    manager.listItem[i].coupleMallItem.money = source.money;
                    // buyCount holds purchases remaining, not purchases made: a limit of 5 with 2
                    // bought stores 3.
                    manager.listItem[i].coupleMallItem.buyCount = source.limitBuyCount - source.buyCount;
                    manager.listItem[i].coupleMallItem.isUpdate = true;
                    found = true;
                    break;
                }
            }
            // Code 1 marks a single-item update, so the scan stops at the first item that matched.
            if (found && store.code == 1)
            {
                break;
            }
        }
        SendNotification("updateIntimacyItem", store.code);
    }

    private void updateIntimacyStore(rpc.Context cont, msg.Int value)
    {
        CoupleMallManager.GetInstance().couPleValue = value.val;
        SendNotification("updateIntimacyStore");
    }

    /// <summary>
    /// Only a zero code shows the success text and raises rCouPleMallBuy; other codes give no
    /// feedback here.
    /// </summary>
    private void intimacyExchange_response(msg.RetCode result)
    {
        if (result.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("290005"));
            SendNotification("rCouPleMallBuy");
        }
    }

    private void getIntimacyStore_response(msg.IntimacyStore store)
    {
        CoupleMallManager manager = CoupleMallManager.GetInstance();
        manager.couPleValue = store.intimacy;
        // Replaces the whole list, so item order follows the server's itemList and the previous
        // ToolVOs and their update flags are discarded.
        manager.listItem = new List<ToolVO>();
        for (int i = 0; i < store.itemList.Count; i++)
        {
            var source = store.itemList[i];
            // Each entry's itemId is looked up as a string to get the ToolVO that carries the shop
            // data.
            ToolVO tool = MoreUtil.getVoById(source.itemId.ToString());
            CoupleMallItemData item = new CoupleMallItemData();
            item.goodsId = source.goodsId;
            item.money = source.money;
            item.moneyType = source.moneyType;
            item.buyCount = source.limitBuyCount - source.buyCount;
            item.limitBuyCount = source.limitBuyCount;
            tool.coupleMallItem = item;
            manager.listItem.Add(tool);
        }
        SendNotification("rGetCoupleMallInfo");
    }

    public void Send_GetCoupleMallInfo()
    {
        RPCC2UMarry.getIntimacyStore_async(10);
    }

    public void SendCoupleMallItem_Exchange(object data)
    {
        msg.ExchangeGoods goods = data as msg.ExchangeGoods;
        RPCC2UMarry.intimacyExchange_async(goods, 10);
    }

    public void SreqChooseWedding()
    {
        RPCC2UMarry.reqChooseWedding_async(10);
    }

    public void SreplyFate(msg.FateInfo mFateInfo)
    {
        RPCC2UMarry.replyFate_async(mFateInfo, 10);
    }

    public void replyFateresponse(msg.RetCode Data)
    {
    }

    public void SgetMarryInfo()
    {
        RPCC2UMarry.getMarryInfo_async(10);
    }

    /// <summary>
    /// Stores the same data as updateMarryInfo, but only this reply raises RGetmarryinfo.
    /// </summary>
    public void getMarryInforesponse(msg.PersonMarryInfo Data)
    {
        MarryManager.GetInstance().PersonMarryInfo = Data;
        MarryUtil.isMarried = Data.isMarry != 0;
        SendNotification("RGetmarryinfo");
    }

    public void SreqMarryMe(double objid)
    {
        msg.MarryReqInfo info = new msg.MarryReqInfo();
        info.objId = objid;
        RPCC2UMarry.reqMarryMe_async(info, 10);
    }

    /// <summary>
    /// The success text and the cooldown are independent, so a reply can show both, either or
    /// neither.
    /// </summary>
    public void reqMarryMeresponse(msg.ReqMarryBackInfo Data)
    {
        if (Data.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("286014"));
        }
        // A nonzero time starts a countdown alert, with the time cast to whole seconds.
        if (Data.time != 0d)
        {
            cdtime = (int)Data.time;
            // Removing before adding keeps at most one doCd tick when replies repeat. A fresh
            // delegate still matches because C# delegate equality compares target and method.
            FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd));
            MyAlert.cancelEnable = true;
            string desc = string.Format(LanUtil.getValue(286079), TimeTransform.getInstance().transSeconds1((int)Data.time, true));
            // Both alert callbacks stop the countdown, so closing the alert either way ends the
            // ticks.
            MyAlert.getInstance().showWindow(desc,
                () => FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd)),
                "",
                () => FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd)),
                0, false, 24, 400, 250, 480, true);
            FrameTimerManager.getTimer("default").add(1, 0, new FrameTimeItem.OnTick0(doCd), null);
        }
    }

    /// <summary>
    /// Runs on each timer call. It stops when the alert is hidden or the count reaches 0; otherwise
    /// it decrements and rewrites the alert text. Starting from 3, the texts read 2, 1, 0, and the
    /// next call removes the tick.
    /// </summary>
    public void doCd()
    {
        if (!MyAlert.getInstance().isShow)
        {
            FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd));
        }
        else if (cdtime > 0)
        {
            cdtime--;
            if (!MyAlert.getInstance().isShow)
            {
                return;
            }
            MyAlert.getInstance().setDesc(string.Format(LanUtil.getValue(286079), TimeTransform.getInstance().transSeconds1(cdtime, true)));
        }
        else
        {
            FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd));
        }
    }

    public void SbuyWeddingRing(int type)
    {
        RPCC2UMarry.buyWeddingRing_async(new msg.Int { val = type }, 10);
    }

    /// <summary>
    /// Only code 0 shows feedback; the upgrade, wedding-time and divorce replies below follow the
    /// same pattern.
    /// </summary>
    public void buyWeddingRingresponse(msg.RetCode Data)
    {
        if (Data.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("266008"));
        }
    }

    public void SreplyMarryMe(int type)
    {
        RPCC2UMarry.replyMarryMe_async(new msg.Int { val = type }, 10);
    }

    public void replyMarryMeresponse(msg.RetCode Data)
    {
    }

    public void SupgradeWedding()
    {
        RPCC2UMarry.upgradeWedding_async(10);
    }

    public void upgradeWeddingresponse(msg.RetCode Data)
    {
        if (Data.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("286015"));
        }
    }

    public void SchooseWeddingTime(int index)
    {
        RPCC2UMarry.chooseWeddingTime_async(new msg.Int { val = index }, 10);
    }

    public void chooseWeddingTimeresponse(msg.RetCode Data)
    {
        if (Data.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("286016"));
        }
    }

    public void SoperDivorce(int index)
    {
        RPCC2UMarry.operDivorce_async(new msg.Int { val = index }, 10);
    }

    public void operDivorceresponse(msg.RetCode Data)
    {
        if (Data.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("263004"));
        }
    }

    public void SgetTodayMarryParty()
    {
        RPCC2UMarry.getTodayMarryParty_async(10);
    }

    /// <summary>
    /// The stored party info is replaced before any window opens. Any parties, or the YinYuanCi
    /// function being open, opens TodayweddingWindow; only with no parties and that function closed
    /// does the Lua window open.
    /// </summary>
    public void getTodayMarryPartyresponse(msg.MarryPartyInfo Data)
    {
        MarryManager.GetInstance().MarryPartyInfo = Data;
        if (Data.list.Count > 0)
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("TodayweddingWindow", 0, 0, null, null));
        }
        else if (FunctionManager.GetInstance().IsOpenedFunction("YinYuanCi"))
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("TodayweddingWindow", 0, 0, null, null));
        }
        else
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_marryTodayWindow", 0, 0, null, null));
        }
    }

    public void SgetCurAllMarryVideo()
    {
        RPCC2UMarry.getCurAllMarryVideo_async(10);
    }

    public void getCurAllMarryVideoresponse(msg.marryVideoInfoList Data)
    {
        MarryManager.GetInstance().marryVideoInfoList = Data;
        AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("CurAllMarryVideoWindow", 0, 0, null, null));
    }

    public void SmarryPartyPanelOper(msg.marryClientOperInfo marryClientOperInfo)
    {
        RPCC2UMarry.marryPartyPanelOper_async(marryClientOperInfo, 10);
    }

    /// <summary>
    /// Text appears only for success with a positive exp, and exp is formatted into the message.
    /// </summary>
    public void marryPartyPanelOperresponse(msg.marryOperBackInfo Data)
    {
        if (Data.code == 0 && Data.exp > 0d)
        {
            FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("286075"), Data.exp));
        }
    }

    public void SgetRedGift(msg.RedGiftBasicInfo RedGiftBasicInfo)
    {
        RPCC2UMarry.getRedGift_async(RedGiftBasicInfo, 10);
    }

    public void getRedGiftresponse(msg.RetCode Data)
    {
    }

    public void SgetTheMarryVideo(msg.MyString value)
    {
        RPCC2UMarry.getTheMarryVideo_async(value, 10);
    }

    public void getTheMarryVideoresponse(msg.marryVideoInfo Data)
    {
        MarryManager.GetInstance().OpenCurMarryVideoWindow(Data);
    }

    public void updateMarryInfo(rpc.Context cont, msg.PersonMarryInfo Data)
    {
        MarryManager.GetInstance().PersonMarryInfo = Data;
        MarryUtil.isMarried = Data.isMarry != 0;
    }

    /// <summary>
    /// Codes 0 and 4 close all popups before opening a window, and code 0 passes the message itself
    /// as the window's data. Codes 1, 2 and 5 show text with Data.name, and code 3 shows text
    /// without it. Any other code does nothing.
    /// </summary>
    public void notifyMarryMeMsg(rpc.Context cont, msg.MarryMeMsg Data)
    {
        switch (Data.code)
        {
            case 0:
                PopupUtil.closeAllWin();
                AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("ProposeWindow", 0, 0, null, Data));
                break;
            case 1:
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("286017"), Data.name));
                break;
            case 2:
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("286018"), Data.name));
                break;
            case 3:
                FloatTextControl.addCenterMulti(LanUtil.getValue("286019"));
                break;
            case 4:
                PopupUtil.closeAllWin();
                AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("ProposeSuccessWindow", 0, 0, null, null));
                break;
            case 5:
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("286021"), Data.name));
                break;
        }
    }

    public void pushWeddingTimePanel(rpc.Context cont, msg.WeddingTimePanel Data)
    {
        MarryManager.GetInstance().WeddingTimePanel = Data;
        // The panel data is always stored, but the window opens only for code 1.
        if (Data.code == 1)
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("ChoiceWeddingTimeWindow", 0, 0, null, null));
        }
    }

    public void notifyDivorce(rpc.Context cont, msg.DivorceInfo Data)
    {
        switch (Data.code)
        {
            case 1:
                MyAlert.cancelEnable = true;
                // The first callback sends soperDivorce with 4 and the second with 5, so the
                // user's choice becomes an operation code.
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("286022"), Data.name),
                    () => AssemblyCSharp.AppFacade.getInstance().SendNotification("soperDivorce", 4),
                    "",
                    () => AssemblyCSharp.AppFacade.getInstance().SendNotification("soperDivorce", 5),
                    0, false, 24, 400, 250, 480, true);
                break;
            case 2:
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("286023"), Data.name));
                break;
            case 3:
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("286024"), Data.name));
                break;
            case 4:
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("286025"), Data.name));
                break;
        }
    }

    /// <summary>
    /// The Contains check keeps each wedding uuid in the list once even if the start is pushed
    /// again; the tip and notification are still raised every time.
    /// </summary>
    public void notifyWeddingStart(rpc.Context cont, msg.MarryParty Data)
    {
        if (!MarryManager.GetInstance().curweeduuidlist.Contains(Data.uuid))
        {
            MarryManager.GetInstance().curweeduuidlist.Add(Data.uuid);
        }
        QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.WEDDING_PARTY, Data));
        AssemblyCSharp.AppFacade.getInstance().SendNotification("rnotifyWeddingStart", true);
    }

    public void updateCurMarryVideo(rpc.Context cont, msg.marryVideoInfo Data)
    {
        // Code 1 drops the uuid and reports whether any weddings remain. With two listed and one
        // ending, the flag is true; after the last one ends, it is false.
        if (Data.code == 1)
        {
            if (MarryManager.GetInstance().curweeduuidlist.Contains(Data.uuid))
            {
                MarryManager.GetInstance().curweeduuidlist.Remove(Data.uuid);
            }
            AssemblyCSharp.AppFacade.getInstance().SendNotification("rnotifyWeddingStart", MarryManager.GetInstance().curweeduuidlist.Count > 0);
        }
        // Every update, whatever its code, is passed on to the video list.
        MarryManager.GetInstance().UpdatamarryVideoInfoList(Data);
    }

    public void updateMarryPanelOper(rpc.Context cont, msg.marryOperInfo Data)
    {
        AssemblyCSharp.AppFacade.getInstance().SendNotification("rupdateMarryPanelOper", Data);
    }

    public void updateMarrySceneOper(rpc.Context cont, msg.marrySceneOperInfo Data)
    {
        AssemblyCSharp.AppFacade.getInstance().SendNotification("rupdateMarrySceneOper", Data);
    }

    public void updateRedGift(rpc.Context cont, msg.RedGiftList Data)
    {
        // opt 1 merges only list[0] into the stored list; any other opt replaces the stored list.
        if (Data.opt == 1)
        {
            MarryManager.GetInstance().SetRedGiftListbydata(Data.list[0]);
        }
        else
        {
            MarryManager.GetInstance().RedGiftList = Data;
        }
        // State is rechecked after either path and before views are notified.
        MarryManager.GetInstance().checkRedGiftstate();
        AssemblyCSharp.AppFacade.getInstance().SendNotification("RupdateRedGift");
        AssemblyCSharp.AppFacade.getInstance().SendNotification("updateRedPacketInfo");
    }

    public void deleteRedGift(rpc.Context cont, msg.RedGiftBasicInfo Data)
    {
    }

    public void updateRedGiftNote(rpc.Context cont, msg.RedGiftNoteList Data)
    {
        // Follows the same merge-or-replace rule as updateRedGift, without the state check.
        if (Data.opt == 1)
        {
            MarryManager.GetInstance().SetRedGiftNoteListbydata(Data.list[0]);
        }
        else
        {
            MarryManager.GetInstance().RedGiftNoteList = Data;
        }
        AssemblyCSharp.AppFacade.getInstance().SendNotification("RupdateRedGiftNote");
    }

    public void notifyFateRecommand(rpc.Context cont, msg.FateInfo Data)
    {
        MarryManager.GetInstance().FateInfo = Data;
        // The flag is true only for opt 1; opt 2 also shows Data.name and opens the friend module.
        AssemblyCSharp.AppFacade.getInstance().SendNotification("RnotifyFateRecommand", Data.opt == 1);
        if (Data.opt == 2)
        {
            FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("286072"), Data.name));
            AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("friend", 0, 0, null, null));
        }
    }

    public void notifyXiZi(rpc.Context cont, msg.Int Data)
    {
        // Listeners receive true only when val is 1.
        AssemblyCSharp.AppFacade.getInstance().SendNotification("rnotifyXiZi", Data.val == 1);
    }
}
