/*
 * Connects the mount feature to the server RPC layer. The constructor fetches four registered RPC
 * objects and attaches handlers for request responses and server pushes. Pushes and the info
 * response are decoded by the Parse methods into RideManager, then REFRESH_RIDE is sent so the
 * mediators redraw; several of them also recompute red points. Responses to player actions only
 * check the return code and, on code 0, play an effect or send a notification. The s-prefixed
 * methods send the requests.
 */
using System.Collections.Generic;
using msg;
using rpc;
using idlrpc;
using PureMVC.Patterns;
using AssemblyCSharp;

/// <summary>
/// 坐骑代理
/// </summary>
public class RideProxy : Proxy
{
    public static string NAME = "RideProxy";

    private RPCC2URide C2URide;
    private RPCU2CRide U2CRide;
    private RPCC2UNewRide C2UNewRide;
    private RPCU2CNewRide U2CNewRide;

    public RideProxy() : base(NAME)
    {
        // Handlers are attached here, so responses and pushes reach this proxy only after it has
        // been constructed.
        C2URide = ObjectMgr.getRegisterBy("C2URide") as RPCC2URide;
        C2URide.changeState_response = new RPCC2URide.changeState_responseHandler(rChangeState);
        C2URide.getRideInfo_response = rGetRideInfo;
        C2URide.breedRide_response = rBreedRide;
        C2URide.autoBreedRide_response = rAutoBreedRide;
        C2URide.useRideStone_response = rUseRideStone;
        C2URide.changeShow_response = rChangeShow;
        C2URide.activateRideHuanHua_response = rActiveFashion;

        U2CRide = ObjectMgr.getRegisterBy("U2CRide") as RPCU2CRide;

        C2UNewRide = ObjectMgr.getRegisterBy("C2UNewRide") as RPCC2UNewRide;
        C2UNewRide.upgradeFashion_response = rUpgradeFashion;
        C2UNewRide.autoUpgradeFashion_response = rAutoUpgradeFashion;

        U2CNewRide = ObjectMgr.getRegisterBy("U2CNewRide") as RPCU2CNewRide;
        U2CNewRide.openRide = rOpenRide;
        U2CNewRide.updateRide = rUpdateRide;
        U2CNewRide.updateRideStone = rUpdateRideStone;
        U2CNewRide.updateRideShow = rUpdateRideShow;
        U2CNewRide.updateRideState = rUpdateRideState;
        U2CNewRide.updateActiveFashion = rUpdateActiveFashion;
        U2CNewRide.updateFashion = rUpdateFashion;
    }

    /// <summary>
    /// Server push of the full ride info; it follows the same path as a successful rGetRideInfo but
    /// has no return-code check.
    /// </summary>
    private void rOpenRide(Context cont, RideInfo msg)
    {
        ParseRideInfo(msg);
        AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
        RideManager.GetInstance().UpdateRedPoint();
    }

    /// <summary>
    /// Stone, state and show pushes refresh the views without recomputing red points.
    /// </summary>
    private void rUpdateRideStone(Context cont, RideStoneList msg)
    {
        ParseRideStone(msg);
        AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
    }

    private void rUpdateRideState(Context cont, RideState msg)
    {
        ParseRideState(msg);
        AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
    }

    private void rUpdateRideShow(Context cont, RideShow msg)
    {
        ParseRideShow(msg);
        AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
    }

    private void rUpdateFashion(Context cont, RideFashion msg)
    {
        ParseRideFashion(msg);
        AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
        RideManager.GetInstance().UpdateRedPoint();
    }

    private void rUpdateRide(Context cont, Ride msg)
    {
        ParseRide(msg);
        AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
        RideManager.GetInstance().UpdateRedPoint();
    }

    /// <summary>
    /// On success, plays the unlock effect at the same position used for fashion activation.
    /// </summary>
    private void rAutoUpgradeFashion(RetCode msg)
    {
        if (msg.code == 0)
        {
            EffectUtil.PlayEffect(UrlManager.ModelPath("GUI_rideunlock", "effects/mainUI"), 200, 0, -530);
        }
    }

    private void rUpgradeFashion(RetCode msg)
    {
        if (msg.code == 0)
            EffectUtil.PlayEffect(UrlManager.ModelPath("GUI_ridelevelup", "effects/mainUI"), -40, -40, -600);
    }

    private void rActiveFashion(RetCode msg)
    {
        if(msg.code == 0)
        {
            EffectUtil.PlayEffect(UrlManager.ModelPath("GUI_rideunlock", "effects/mainUI"), 200, 0, -530);
        }
    }

    private void rUpdateActiveFashion(Context cont, RideFashion msg)
    {
        DebugManager.Log("rUpdateActiveFashion");
        ParseRideFashion(msg);
        AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
        RideManager.GetInstance().UpdateRedPoint();
    }

    private void rUseRideStone(RetCode msg)
    {
    }

    /// <summary>
    /// Success is announced as R_RIDE_CHANGESTATE; RideManager.isShow is not changed here.
    /// </summary>
    private void rChangeState(RetCode msg)
    {
        if (msg.code == 0)
        {
            AppFacade.getInstance().SendNotification(NotiConst.R_RIDE_CHANGESTATE);
        }
    }

    private void rAutoBreedRide(RetCode msg)
    {
    }

    private void rBreedRide(RetCode msg)
    {
    }

    private void rChangeShow(RetCode msg)
    {
        if (msg.code == 0)
        {
            FloatTextControl.Show(LanUtil.getValue(112012));
            AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
        }
    }

    /// <summary>
    /// A non-zero code returns early and leaves RideManager unchanged.
    /// </summary>
    private void rGetRideInfo(RideInfo msg)
    {
        if (msg.code != 0)
        {
            return;
        }
        ParseRideInfo(msg);
        AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
        RideManager.GetInstance().UpdateRedPoint();
    }

    /// <summary>
    /// Each part replaces its own RideManager fields. isInited is set only after all five parts are
    /// stored, so a window that sees it as true finds complete data.
    /// </summary>
    public void ParseRideInfo(RideInfo msg)
    {
        ParseRideShow(msg.rideShow);
        ParseRideState(msg.rideState);
        ParseRideStone(msg.rideStone);
        ParseRideFashionList(msg.list);
        ParseRide(msg.ride);
        RideManager.GetInstance().isInited = true;
        AppFacade.getInstance().SendNotification(NotiConst.REFRESH_RIDE);
    }

    private void ParseRideState(RideState rideState)
    {
        // Only show == 1 counts as shown.
        RideManager.GetInstance().isShow = rideState.show == 1;
    }

    private void ParseRideShow(RideShow rideShow)
    {
        RideManager.GetInstance().showGrade = (int)rideShow.showGrade;
        RideManager.GetInstance().showFashion = rideShow.showFashion;
    }

    /// <summary>
    /// Replaces the fashion with the same id in place, or appends it, and keeps the other entries.
    /// </summary>
    private void ParseRideFashion(RideFashion msg)
    {
        List<RideFashionVO> list = RideManager.GetInstance().fashionList;

        RideFashionVO fVO = CreateFashionVO(msg);
        int index = list.FindIndex(f => f.id == msg.id);
        if (index >= 0)
            list[index] = fVO;
        else
            list.Add(fVO);
        RideManager.GetInstance().fashionList = list;
    }

    private RideFashionVO CreateFashionVO(RideFashion fVO)
    {
        RideFashionVO fashionVO = new RideFashionVO();
        fashionVO.exp = fVO.exp;
        // The server's maxExp is stored as nextExp.
        fashionVO.nextExp = fVO.maxExp;
        fashionVO.id = (int)fVO.id;
        fashionVO.level = (int)fVO.level;
        return fashionVO;
    }

    /// <summary>
    /// Unlike ParseRideFashion, this replaces the whole list with a new one.
    /// </summary>
    private void ParseRideFashionList(RideFashionInfo list)
    {
        List<RideFashionVO> newlist = new List<RideFashionVO>();
        List<RideFashion> fashionlist = list.fashionList;
        RideFashionVO fashionVO;
        for (int i = 0; i < fashionlist.Count; i++)
        {
            RideFashion fVO = fashionlist[i];
            fashionVO = CreateFashionVO(fVO);
            newlist.Add(fashionVO);
        }
        RideManager.GetInstance().fashionList = newlist;
    }

    /// <summary>
    /// The stone list follows the configured stoneItems order, not the server's. Configured stones
    /// missing from the message get a zero-count placeholder, and server stones absent from the
    /// config are dropped. For example, config [A, B] with server [B] gives [A(0), B].
    /// RideManager's ban index depends on this fixed order.
    /// </summary>
    private void ParseRideStone(RideStoneList rideStoneList)
    {
        List<RideStone> newlist = new List<RideStone>();
        List<RideStone> list = rideStoneList.list;
        List<object> items = JsonUtil.getMiniObject(RideManager.GetInstance().GetConfig(), "stoneItems") as List<object>;
        for (int i = 0; i < items.Count; i++)
        {
            double itemid = double.Parse(items[i].ToString());
            RideStone vo = list.Find(s => s.itemId == itemid);
            if (vo == null)
            {
                vo = new RideStone();
                vo.itemId = itemid;
                vo.count = 0;
            }
            newlist.Add(vo);
        }
        RideManager.GetInstance().rideStoneList = newlist;
    }

    private void ParseRide(Ride ride)
    {
        // A grade change opens the grade-up window, except on the first parse after startup or
        // dispose, while grade is still -1.
        if (RideManager.GetInstance().grade != -1 && ride.grade != RideManager.GetInstance().grade)
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.rideGradeUpWindow));
        RideManager.GetInstance().exp = ride.exp;
        RideManager.GetInstance().grade = (int)ride.grade;
        // Each grade spans 12 levels: grade 2, level 7 gives (2 - 1) * 12 + 7 = 19.
        RideManager.GetInstance().level = ((int)ride.grade - 1) * 12 + (int)ride.level;
        RideManager.GetInstance().totalExp = ride.maxExp;
        RideManager.GetInstance().showLevel = (int)ride.level;
    }

    public void sRideInfo()
    {
        C2URide.getRideInfo_async();
    }

    public void sBreedRide()
    {
        // The config's level-up item id is sent as a double; double.Parse throws if it is not
        // numeric.
        C2URide.breedRide_async(new Double(){val = double.Parse(RideManager.GetInstance().levelUpItem)}, 10);
    }

    public void sAutoBreedRide()
    {
        C2URide.autoBreedRide_async(new Double(){val = double.Parse(RideManager.GetInstance().levelUpItem)}, 10);
    }

    /// <summary>
    /// Only the stone's item id is sent.
    /// </summary>
    public void sUseRideStone(RideStone stone)
    {
        C2URide.useRideStone_async(new Double(){val = stone.itemId}, 10);
    }

    public void sChangeShow(RideShow msg)
    {
        C2URide.changeShow_async(new Int(){val = (int)msg.showGrade}, 10);
    }

    public void sChangeState(RideState state)
    {
        C2URide.changeState_async(new Int(){val = (int)state.show}, 10);
    }

    /// <summary>
    /// The three fashion requests wrap the id in an Int; activation goes through C2URide, while
    /// both upgrades use C2UNewRide.
    /// </summary>
    internal void sFashionLevelUp(int rid)
    {
        Int msg = new Int();
        msg.val = rid;
        C2UNewRide.upgradeFashion_async(msg, 10);
    }

    internal void sFashionLevelUpAuto(int rid)
    {
        Int msg = new Int();
        msg.val = rid;
        C2UNewRide.autoUpgradeFashion_async(msg, 10);
    }

    internal void sFashionActive(int rid)
    {
        Int msg = new Int();
        msg.val = rid;
        C2URide.activateRideHuanHua_async(msg, 10);
    }
}
