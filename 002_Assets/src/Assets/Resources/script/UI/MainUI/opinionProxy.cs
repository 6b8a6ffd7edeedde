/*
 * Connects the feedback RPC stubs to the shared MailManager state. Outgoing requests read fields
 * the panel set beforehand: selectType and sendContent for a send, SelectFeed for reading or
 * deleting. Incoming responses and pushed updates write feedCount and _FeedBackReplyList. Every
 * state change then broadcasts "reqFeedBackPanelInfo" so listeners can redraw.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;
using msg;
using rpc;
using AssemblyCSharp;
using idlrpc;

public class opinionProxy : Proxy
{
	public static string NAME = "opinionProxy";
	
	IConnection con;
	RPCC2UFeedBack RPCC2UFeedBack;
	RPCU2CFeedBack RPCU2CFeedBack;
    MailManager MM = MailManager.GetInstance();
    public opinionProxy()
        : base(NAME)
    {
        // Replies to this proxy's own requests come through the *_response delegates of this stub;
        // updateFeedBackReply, updateFeedBackCount and delReply are invoked through the second
        // stub.
        RPCC2UFeedBack = ObjectMgr.getRegisterBy("C2UFeedBack") as RPCC2UFeedBack;
        RPCC2UFeedBack.reqFeedBackBoardInfo_response = reqFeedBackPanelInfo;
        RPCC2UFeedBack.sendFeedBack_response = sendFeedBack;
        RPCC2UFeedBack.delReply_response = rdelReply;

        RPCU2CFeedBack = ObjectMgr.getRegisterBy("U2CFeedBack") as RPCU2CFeedBack;
        RPCU2CFeedBack.updateFeedBackReply = updateFeedBackReply;
        RPCU2CFeedBack.updateFeedBackCount = updateFeedBackCount;
        RPCU2CFeedBack.delReply = delReply;
    }

    public void getFeedBackPanelInfo()
    {
        RPCC2UFeedBack.reqFeedBackBoardInfo_async(10);

    }

    /// <summary>
    /// Replaces both the count and the whole list with the server's values before broadcasting.
    /// </summary>
    private void reqFeedBackPanelInfo(FeedBackBoard msg)
    {
        MM.feedCount = msg.count;
        MM._FeedBackReplyList = msg.list;
        
        AppFacade.getInstance().SendNotification("reqFeedBackPanelInfo");
    }

    public void sendFeed()
    {
        FeedBack f = new FeedBack();
        f.type = MM.selectType;
        f.content = MM.sendContent;
        RPCC2UFeedBack.sendFeedBack_async(f, 10);
    }

    private void sendFeedBack(RetCode obj)
    {
        // Only code 0 shows the confirmation text; any other code produces no message.
        if (obj.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(271012));
        }
    }

    //回复通知
    private void updateFeedBackReply(Context cont , FeedBackReply msg)
    {
        // Creates the list on the first reply; otherwise adds the reply only if List.Contains does
        // not already find it.
        if (MM._FeedBackReplyList == null)
        {
            MM._FeedBackReplyList = new List<FeedBackReply>();
            MM._FeedBackReplyList.Add(msg);
        }
        else
        {
            if (!MM._FeedBackReplyList.Contains(msg))
                MM._FeedBackReplyList.Add(msg);
        }
        // Sets the new-mail flag, which the panel's OnLaterStart clears when opened.
        MM.showNewMailIcon = true;
        AppFacade.getInstance().SendNotification("reqFeedBackPanelInfo");
        AppFacade.getInstance().SendNotification("haveNewMail");
    }

    private void updateFeedBackCount(Context cont, Int msg)
    {
        MM.feedCount = msg.val;
        AppFacade.getInstance().SendNotification("reqFeedBackPanelInfo");
    }

    public void readFeed()
    {
        Int i = new Int();
        i.val = MM.SelectFeed;
        RPCC2UFeedBack.readReply_async(i, 10);
    }

    public void DeleteFeed()
    {
        Int i = new Int();
        i.val = MM.SelectFeed;
        RPCC2UFeedBack.delReply_async(i, 10);
    }

    private void rdelReply(RetCode code)
    {
    }

    private void delReply(Context cont, Int msg)
    {
        // Removes entries whose id equals msg.val, then broadcasts the refresh.
        for (int i=0;i< MM._FeedBackReplyList.Count;i++)
        {
            if (MM._FeedBackReplyList[i].id == msg.val)
            {
                MM._FeedBackReplyList.Remove(MM._FeedBackReplyList[i]);
            }
        }
        AppFacade.getInstance().SendNotification("reqFeedBackPanelInfo");
    }
   
}
