/*
 * PureMVC proxy that binds the title and designation RPC stubs and turns their traffic into player
 * state. The constructor fetches four stubs by name from rpc.ObjectMgr and points their response
 * and push delegates at this class's methods. The S-prefixed methods send the async requests.
 * Title results update PlayerData.titleid and the red point. Designation results are stored on
 * PlayerdesignationManager, and open windows are reached through their static _instance and
 * refreshed.
 */
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;
public class PlayerTitleProxy : Proxy
{
    public static string NAME = "PlayerTitleProxy";

    private IConnection con;

    private idlrpc.RPCC2UTitle RPCC2UTitle;
    private idlrpc.RPCU2CTitle RPCU2CTitle;

    private idlrpc.RPCC2UDesignation RPCC2UDesignation;
    private idlrpc.RPCU2CDesignation RPCU2CDesignation;
    public PlayerTitleProxy()
        : base(PlayerTitleProxy.NAME)
    {
        con = ConnectionManager.getConnection("default");

        // Each as cast yields null when no stub of that type is registered under the name. The
        // delegate assignments would then throw, so the stubs must be registered before this proxy
        // is constructed.
        RPCC2UTitle = rpc.ObjectMgr.getRegisterBy("C2UTitle") as idlrpc.RPCC2UTitle;
        RPCC2UTitle.getTitle_response = getTitleresponse;
        RPCC2UTitle.upgradeTitle_response = upgradeTitleresponse;
        RPCU2CTitle = rpc.ObjectMgr.getRegisterBy("U2CTitle") as idlrpc.RPCU2CTitle;
        RPCU2CTitle.updateTitle = updateTitle;

        RPCC2UDesignation = rpc.ObjectMgr.getRegisterBy("C2UDesignation") as idlrpc.RPCC2UDesignation;
        RPCC2UDesignation.getDesignation_response = getDesignationresponse;
        RPCC2UDesignation.getDesignationAttr_response = getDesignationAttrresponse;
        RPCC2UDesignation.adornDesignation_response = adornDesignationresponse;
        RPCC2UDesignation.disboardDesignation_response = disboardDesignationresponse;

        RPCU2CDesignation = rpc.ObjectMgr.getRegisterBy("U2CDesignation") as idlrpc.RPCU2CDesignation;
        RPCU2CDesignation.updateDesignation = updateDesignation;
        RPCU2CDesignation.updateDesignationInfo = updateDesignationInfo;
        RPCU2CDesignation.updateDesignationAttr = updateDesignationAttr;
    }

    #region 获取称号
    public void SgetTitle()
    {
        RPCC2UTitle.getTitle_async(10);
    }
    /// <summary>
    /// Only code 0 updates titleid and the red point; any other code is ignored.
    /// </summary>
    public void getTitleresponse(msg.HumanTitle Data)
    {
        if (Data.code == 0)
        {
            PlayerData.getInstance().data.titleid = Data.id;
           
            checkred(Data);           
        }
        else
        {
        }
    }
   /// <summary>
   /// Applies the same checks as PlayerTitleManager.checkred, but is driven by Data.id rather than
   /// PlayerData and has no isZhuangBiFuBen early return. A non-zero code turns the red point off.
   /// Example: Data.id 15 gives id 16, which is past the cap of 15 and turns the point off.
   /// </summary>
   public void checkred(msg.HumanTitle Data)
    {
        if (Data.code != 0)
        {
            RedPointManager.GetInstance().SetState(1, false);
            return;
        }    
            int id = Data.id + 1;
            if (id > 15)
            {
                RedPointManager.GetInstance().SetState(1, false);
                return;
            }
            int Ce = JsonUtil.getInt(PlayerTitleManager.GetInstance().GetPlayerTitleconfig(), id + ".ce");
            if (PlayerData.getInstance().data.fighting < Ce)
            {
                RedPointManager.GetInstance().SetState(1, false);
                return;
            }
            
        List<object> item = JsonUtil.getMiniObject(PlayerTitleManager.GetInstance().GetPlayerTitleconfig(), id + ".item") as List<object>;
        if (item != null)
        {
                // item[0] is the cost item id and item[1] the required count; owning fewer than
                // required turns the point off.
                if (PackListUtil.getInstance().getDragInfoVO(item[0].ToString(), true).counts < int.Parse(item[1].ToString()))
                    RedPointManager.GetInstance().SetState(1, false);
                else
                {
                    if (FunctionManager.GetInstance().IsOpenedFunction("Title"))
                    {
                        RedPointManager.GetInstance().SetState(1, true);
                    }
                }
            }
            else
            {
                if (FunctionManager.GetInstance().IsOpenedFunction("Title"))
                {
                    RedPointManager.GetInstance().SetState(1, true);
                }
            }
        




    }
    #endregion

    #region 称号提升
    public void SupgradeTitle()
    {
        RPCC2UTitle.upgradeTitle_async(10);
    }
    /// <summary>
    /// Success shows localized text 268043 and sends "rupgradeTitle"; a failure shows the message
    /// ErrorUtil maps from the code.
    /// </summary>
    public void upgradeTitleresponse(msg.RetCode Data)
    {
        if (Data.code == 0)
        {
          FloatTextControl.addCenterMulti(LanUtil.getValue(268043));
          AppFacade.getInstance().SendNotification("rupgradeTitle");
        }
        else {
            FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
        }
    }
    /// <summary>
    /// Server push for a title change. titleid is stored before anything else, so every later step
    /// sees the new value. A new title of 0 stops after the red point, name and window refresh.
    /// Otherwise the upgrade window is opened and the title window is destroyed.
    /// </summary>
    public void updateTitle(rpc.Context cont, msg.HumanTitle Data)
    {
        if (Data.code == 0)
        {
            PlayerData.getInstance().data.titleid = Data.id;
           checkred(Data);
            GlobalVar.player.updateDisplayName();
            if (PlayerTitleWindow._instance != null)
            {
                PlayerTitleWindow._instance.initdata();
            }
            if (PlayerData.getInstance().data.titleid == 0)
                return;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("UpgradeTitleWindow"));
            if (PlayerTitleWindow._instance != null)
                PlayerTitleWindow._instance.destroy();
        }
        else
        {
        }
    }
    #endregion

    #region 获取成就

    public void SgetDesignation()
    {
        RPCC2UDesignation.getDesignation_async(10);
    }

    /// <summary>
    /// Replaces the stored designation info and picks the acquired entry with state 2 as the
    /// current one. If several have state 2 the last one wins; if none does, the previous
    /// _nowDesignation is kept.
    /// </summary>
    public void getDesignationresponse(msg.DesignationInfo Data)
    {
        PlayerdesignationManager.GetInstance().DesignationInfo = Data;
        foreach (Designation vi in Data.acquireds)
        {
            if (vi.state == 2)
            {
                PlayerdesignationManager.GetInstance()._nowDesignation = vi;
            }
        }

    }

    public void SgetDesignationAttr()
    {
        RPCC2UDesignation.getDesignationAttr_async(10);
    }

    public void getDesignationAttrresponse(msg.DesignationAttr Data)
    {
        PlayerdesignationManager.GetInstance().DesignationAttr = Data;
    }

    /// <summary>
    /// The id is wrapped in a new msg.Designation, the request type the adorn call takes;
    /// SdisboardDesignation below does the same.
    /// </summary>
    public void SadornDesignation(int id)
    {
        msg.Designation item = new msg.Designation();
        item.id = id;
        RPCC2UDesignation.adornDesignation_async(item, 10);
    }

    /// <summary>
    /// Only success gives feedback (text 268044); a non-zero code produces no message.
    /// </summary>
    public void adornDesignationresponse(msg.RetCode Data)
    {
        if (Data.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(268044));
        }
    }

    public void SdisboardDesignation(int id)
    {
        msg.Designation item = new msg.Designation();
        item.id = id;
        RPCC2UDesignation.disboardDesignation_async(item, 10);
    }
    public void disboardDesignationresponse(msg.RetCode Data)
    {
        if (Data.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(268045));
        }
    }

    /// <summary>
    /// Only designations flagged isNew are stored, as _NewDesignation. The popup opens only when no
    /// GetNewDesignationWindow instance exists, so a second new designation arriving while it is
    /// open just replaces the stored one.
    /// </summary>
    public void updateDesignation(rpc.Context cont, msg.Designation Data)
    {
        if (Data.isNew == true)
        {
            PlayerdesignationManager.GetInstance()._NewDesignation = Data;
            if (GetNewDesignationWindow._instance == null)
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GetNewDesignationWindow", 0, 1));
            }
        }
    }
    /// <summary>
    /// Does the same bookkeeping as getDesignationresponse, then has an open
    /// PlayerdesignationWindow rebuild its list for the type held in DseignationTypeCell.data.
    /// </summary>
    public void updateDesignationInfo(rpc.Context cont, msg.DesignationInfo Data)
    {
        PlayerdesignationManager.GetInstance().DesignationInfo = Data;
        foreach (Designation vi in Data.acquireds)
        {
            if (vi.state == 2)
            {
                PlayerdesignationManager.GetInstance()._nowDesignation = vi;
            }
        }
        if (PlayerdesignationWindow._instance != null)
        {
            PlayerdesignationWindow._instance.InitdragList(PlayerdesignationManager.GetInstance().DseignationTypeCell.data.ToString());
        }
    }
    /// <summary>
    /// Replaces the stored attribute data; no window is refreshed here.
    /// </summary>
    public void updateDesignationAttr(rpc.Context cont, msg.DesignationAttr Data)
    {
        PlayerdesignationManager.GetInstance().DesignationAttr = Data;
    }



    #endregion
}
