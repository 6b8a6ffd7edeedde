/*
 * Sends the in-game customer service requests over the "default" connection and turns the server's
 * replies into facade notifications for the view. Each public s-method builds a request message
 * and sends it. The constructor binds a private handler to each incoming message id. Each handler
 * acts only when the reply's error code is 0: it unpacks the body into a Hashtable, a list or a
 * plain value, then sends a named notification. The read and delete handlers also re-request the
 * reply list, so the list on screen picks up the change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;
using UnityEngine;

/// <summary>
/// 在线客服
/// </summary>
public class CustomServiceProxy : PureMVC.Patterns.Proxy
{
    /// <summary>
    /// Fetched once in the constructor and shared by every send method.
    /// </summary>
    private IConnection con;

    public static string NAME = "CustomServiceProxy";

    public CustomServiceProxy() : base(CustomServiceProxy.NAME)
    {
        this.con = ConnectionManager.getConnection("default");
        // Handlers receive the raw ByteCode. A reply with a nonzero error code is dropped
        // silently, so the view keeps whatever it last showed.
        MsgUtil.addEventListener("50100901", this.rOpenFeedBack);
        MsgUtil.addEventListener("50100902", this.rOpenReply);
        MsgUtil.addEventListener("50100903", this.rSubmit);
        MsgUtil.addEventListener("50100904", this.rReadReply);
        MsgUtil.addEventListener("50100905", this.rDelReply);
        MsgUtil.addEventListener("80100901", this.newReply);
        MsgUtil.addEventListener("50100906", this.rAssess);
    }

    //打开客户反馈界面
    public void sOpenFeedBack()
    {
        // This request has no body fields, so a bare command carrying only the id is enough.
        BaseCmd baseCmd = new BaseCmd(10100901);
        this.con.sendMsg<BaseCmd>(baseCmd);
    }

    private void rOpenFeedBack(object bc)
    {
        if (((ByteCode) bc).getErrorCode() == 0)
        {
            var proto50100901 = MsgUtil.unSerialize(((ByteCode) bc).getBody(), typeof (Proto.Proto50100901)) as Proto.Proto50100901;
            var hashtable50100901 = new Hashtable();
            // The server's type is one higher than the checkbox index the panel uses. For example,
            // 4 becomes 3, the fourth box. A 0 becomes -1, which FeedBackPanel.setData treats like
            // any value at or below 0 and selects the first box.
            hashtable50100901["type"] = proto50100901.last_record_type - 1;
            hashtable50100901["count"] = proto50100901.replay_amount;
            hashtable50100901["title"] = proto50100901.title;
            hashtable50100901["content"] = proto50100901.content;
            AppFacade.getInstance().SendNotification("rOpenFeedBack", hashtable50100901);
        }
    }

    public void sSubmit(Hashtable data)
    {
        var proto10100903 = new Proto.Proto10100903();
        // Convert.ToInt32 turns a missing key into 0. The "title" and "content" keys must be
        // present, because calling ToString on a missing entry throws.
        proto10100903.is_summit = Convert.ToInt32(data["isSubmit"]);
        proto10100903.record_type = Convert.ToInt32(data["type"]);
        proto10100903.title = data["title"].ToString();
        proto10100903.content = data["content"].ToString();
        this.con.sendMsg<Proto.Proto10100903>(proto10100903);
    }

    private void rSubmit(object bc)
    {
        if (((ByteCode) bc).getErrorCode() == 0)
        {
            var proto50100903 = MsgUtil.unSerialize(((ByteCode) bc).getBody(), typeof (Proto.Proto50100903)) as Proto.Proto50100903;
            int is_summit = proto50100903.is_summit; //0保存
            AppFacade.getInstance().SendNotification("rSubmitFb", is_summit);
        }
    }

    //加载回复界面
    public void sOpenReply()
    {
        BaseCmd baseCmd = new BaseCmd(10100902);
        this.con.sendMsg<BaseCmd>(baseCmd);
    }

    private void rOpenReply(object bc)
    {
        if (((ByteCode) bc).getErrorCode() == 0)
        {
            Proto.Proto50100902 proto50100902 = MsgUtil.unSerialize(((ByteCode) bc).getBody(), typeof (Proto.Proto50100902)) as Proto.Proto50100902;
            // Records are copied unchanged into a List<object>. An empty record_list still
            // produces a notification, with an empty list.
            List<object> arrayList = new List<object>();
            for (int index = 0; index < proto50100902.record_list.Count; ++index)
            {
                Proto.ProtoCustomerSVCRecord body = proto50100902.record_list[index];
                arrayList.Add(body); 
            }
            AppFacade.getInstance().SendNotification("rOpenReply", arrayList);
        }
    }

    public void sReadReply(long id)
    {
        Proto.Proto10100904 proto10100904 = new Proto.Proto10100904();
        proto10100904.record_id = id;
        this.con.sendMsg<Proto.Proto10100904>(proto10100904);
    }

    private void rReadReply(object bc)
    {
        if (((ByteCode) bc).getErrorCode() == 0)
        {
            AppFacade.getInstance().SendNotification("rReadReply");
            // After a record is marked read, the full list is requested again so the reply panel
            // shows the new status.
            this.sOpenReply();
        }
    }

    public void sDelReply(long id)
    {
        Proto.Proto10100905 proto10100905 = new Proto.Proto10100905();
        proto10100905.record_id = id;
        this.con.sendMsg<Proto.Proto10100905>(proto10100905);
    }

    private void rDelReply(object bc)
    {
        if (((ByteCode) bc).getErrorCode() == 0)
        {
            OperateAlert.getInstance().show(LanUtil.getValue(106686));
            AppFacade.getInstance().SendNotification("rDelReply");
            // The alert comes before the notification. The list is then reloaded so the deleted
            // record disappears.
            this.sOpenReply();
        }
    }

    /// <summary>
    /// This server push carries both the unread count and the new records. The window's NewReply
    /// reads these as the "count" and "list" keys.
    /// </summary>
    private void newReply(object bc)
    {
        if (((ByteCode) bc).getErrorCode() == 0)
        {
            Proto.Proto80100901 proto80100901 = MsgUtil.unSerialize(((ByteCode) bc).getBody(),
                typeof (Proto.Proto80100901)) as Proto.Proto80100901;
            var hashtable = new Hashtable();
            hashtable["count"] = proto80100901.unread_amount;
            var arrayList = new List<object>();
            for (var index = 0; index < proto80100901.replay_set.Count; ++index)
            {
                Proto.ProtoCustomerSVCRecord body = proto80100901.replay_set[index];
                arrayList.Add(body);
            }
            hashtable["list"] = arrayList;
            AppFacade.getInstance().SendNotification("NewReply", hashtable);
        }
    }

    public void sAssess(Hashtable data)
    {
        var proto10100906 = new Proto.Proto10100906();
        // The caller must supply "score" and "id". The id is widened to long to match record_id.
        proto10100906.evaluate_level = Convert.ToInt32(data["score"]);
        proto10100906.record_id = Convert.ToInt64(data["id"]);
        this.con.sendMsg<Proto.Proto10100906>(proto10100906);
    }

    private void rAssess(object bc)
    {
        if (((ByteCode) bc).getErrorCode() == 0)
        {
            var proto50100906 = MsgUtil.unSerialize(((ByteCode) bc).getBody(), typeof (Proto.Proto50100906)) as Proto.Proto50100906;
            var hashtable = new Hashtable();
            hashtable["id"] = proto50100906.record_id;
            hashtable["score"] = proto50100906.evaluate_level;
            OperateAlert.getInstance().show(LanUtil.getValue(106687));
            // The server echoes back the id and score, so the receiver can update the record that
            // was rated.
            this.SendNotification("rAssess", hashtable);
        }

    }
}
