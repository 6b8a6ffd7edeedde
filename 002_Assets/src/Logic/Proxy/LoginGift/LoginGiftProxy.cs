/*
 * Exchanges login-gift messages with the server over the default connection. Each public s-method
 * sends a request, and the constructor registers handlers for the matching 514001xx responses. The
 * status reply publishes updateLoginGift and the icon flag. On the first reply only, when both
 * flags are 1, it marks the window to be shown and schedules a gift-list request. The gift-list
 * reply stores login days, claimed days, gifts and VIP-claimed days in LoginGiftDataCenter, and
 * opens LoginGiftWindow if that mark is set. The claim reply sends rGetLoginGift with the day to
 * the window's mediator.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using AssemblyCSharp;
using Proto;
using UnityEngine;

public class LoginGiftProxy : Proxy
{
    public static string NAME = "LoginGiftProxy";
    private IConnection con;
    /// <summary>
    /// Cleared on the first successful status reply, so the auto-open check runs at most once per
    /// proxy instance.
    /// </summary>
    private bool isFirstSend = true;

    public LoginGiftProxy()
        : base(NAME)
    {
        con = ConnectionManager.getConnection("default");

        MsgUtil.addEventListener("51400117", rObtainLoginGift);
        MsgUtil.addEventListener("51400118", rGetLoginGift);
        MsgUtil.addEventListener("51400119", rIsHaveLoginGift);
    }

    public void sIsHaveLoginGift()
    {
        BaseCmd cmd1 = new BaseCmd(11400119);
        con.sendMsg<BaseCmd>(cmd1);
    }

    private void rIsHaveLoginGift(object evt)
    {
        ByteCode b = evt as ByteCode;
        // Replies with a non-zero error code are dropped without any notification or state change.
        if (b.getErrorCode() == 0)
        {
            Proto51400119 response = MsgUtil.unSerialize(b.getBody(), typeof(Proto51400119)) as Proto51400119;
            Hashtable h = new Hashtable();
            // updateType is 0 when reward_flag is 1 and 1 otherwise; for example reward_flag 1 and
            // draw_flag 0 give updateType 0 and isActive false.
            h.Add("updateType", response.reward_flag == 1 ? 0 : 1);
            h.Add("isActive", response.draw_flag == 1);
            SendNotification("updateLoginGift", h);
            LoginGiftDataCenter.showIcon = response.reward_flag == 1;
            if (isFirstSend)
            {
                isFirstSend = false;
                if (response.draw_flag == 1 && response.reward_flag == 1)
                {
                    LoginGiftDataCenter.showWin = true;
                    // The gift-list request goes through FrameTimerManager instead of being sent
                    // at once; its reply sees showWin and opens the window.
                    FrameTimerManager.getInstance().add(10, 1, sObtainLoginGift);
                }
            }
        }
    }

    public void sObtainLoginGift()
    {
        BaseCmd cmd1 = new BaseCmd(11400117);
        con.sendMsg<BaseCmd>(cmd1);
    }

    private void rObtainLoginGift(object evt)
    {
        ByteCode b = evt as ByteCode;
        if (b.getErrorCode() == 0)
        {
            Proto51400117 response = MsgUtil.unSerialize(b.getBody(), typeof(Proto51400117)) as Proto51400117;
            LoginGiftDataCenter.loginDays = response.login_days;
            LoginGiftDataCenter.drawDays = response.draw_days;
            LoginGiftDataCenter.giftList = response.login_reward;
            LoginGiftDataCenter.drawVips = response.draw_vips;
            // showWin is reset before opening, so gift-list replies requested later, for example
            // through the command, refresh data without reopening the window.
            if (LoginGiftDataCenter.showWin)
            {
                LoginGiftDataCenter.showWin = false;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("LoginGiftWindow", 0, 1, new MyVector(Vector3.zero)));
            }
        }
    }

    public void sGetLoginGift(int day)
    {
        Proto11400118 cmd = new Proto11400118();
        cmd.draw_day = day;
        con.sendMsg<Proto11400118>(cmd);
    }

    private void rGetLoginGift(object evt)
    {
        ByteCode b = evt as ByteCode;
        if (b.getErrorCode() == 0)
        {
            Proto51400118 response = MsgUtil.unSerialize(b.getBody(), typeof(Proto51400118)) as Proto51400118;
            // The server's draw_day is forwarded unchanged, and the window uses it to find the row
            // to mark as claimed.
            SendNotification("rGetLoginGift", response.draw_day);
        }
    }

}
