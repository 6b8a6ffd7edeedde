/*
 * Connects the innate skill feature to the server through two registered RPC objects whose
 * handlers the constructor attaches. Requests go out through the s-prefixed methods, and their
 * replies arrive in the r-prefixed handlers. Those handlers act only on code 0, updating
 * InnateManager or sending the notification that InnateMediator handles. Server pushes for the
 * whole info, a single skill or the free point count land in UpdateInnate, UpdateSkill and
 * UpdatePoint.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using idlrpc;
using msg;
using rpc;

public class InnateProxy : PureMVC.Patterns.Proxy
{
    public static string NAME = "InnateProxy";
    private IConnection con;
    RPCU2CInborn RPCU2CInborn;
    RPCC2UInborn RPCC2UInborn;

    public InnateProxy() : base(NAME)
    {
        con = ConnectionManager.getConnection("default");
        // If either lookup is null or of another type, the cast yields null and the handler
        // assignments below throw NullReferenceException.
        RPCU2CInborn = ObjectMgr.getRegisterBy("U2CInborn") as RPCU2CInborn;
        RPCC2UInborn = ObjectMgr.getRegisterBy("C2UInborn") as RPCC2UInborn;
        RPCU2CInborn.updateInborn = UpdateInnate;
        RPCU2CInborn.updateSkill = UpdateSkill;
        RPCU2CInborn.updatePoint = UpdatePoint;
        RPCC2UInborn.getInbornInfo_response = rGetInnateInfo;
        RPCC2UInborn.addSkillLevel_response = rAddSkillLevel;
        RPCC2UInborn.resetInborn_response = rResetInnate;
    }

    private void rResetInnate(RetCode msg)
    {
        if (msg.code == 0)//重置天赋成功
        {
            this.SendNotification("r_ReSetPoint");
        }
    }

    public void sResetInnate()
    {
        RPCC2UInborn.resetInborn_async(10);
    }

    private void rAddSkillLevel(RetCode msg)
    {
        if (msg.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(284027));
            this.SendNotification("r_AddSkillPoint");
        }
    }

    public void sAddSkillLevel(object data)
    {
        Int loadData = new Int();
        // data must print as an integer; otherwise int.Parse throws FormatException before any
        // request is sent.
        loadData.val = int.Parse(data.ToString());
        RPCC2UInborn.addSkillLevel_async(loadData, 10);
    }

    private void rGetInnateInfo(InbornInfo msg)
    {
        if (msg.code == 0)
        {
            // On success the feature is opened and the data loaded before notifying, so listeners
            // see the new state; on failure the feature is closed.
            FunctionManager.GetInstance().SetOpenState("InnateSkill", true);
            InnateManager.getInstance().SetServerData(msg);
            this.SendNotification("r_GetInnateInfo");
        }
        else
        {
            FunctionManager.GetInstance().SetOpenState("InnateSkill", false);
        }
    }

    public void sGetInnateInfo()
    {
        RPCC2UInborn.getInbornInfo_async(10);
    }

    private void UpdatePoint(Context cont, Int msg)
    {
        // freePoint is set before red points are recomputed, because every red point requires it
        // to be positive.
        InnateManager.getInstance().freePoint = msg.val;
        InnateManager.getInstance().UpdateInnateSkillRedPoint();
        this.SendNotification("r_UpdateInnateFreePoint");
    }

    private void UpdateSkill(Context cont, InbornSkill msg)
    {
        List<InnateClass> innateList = InnateManager.getInstance().innateSkillList;
        if (innateList == null || innateList.Count <=0)
        {
            return;
        }
        bool isChange = false;
        for (int i = 0; i < innateList.Count; i++)
        {
            for (int j = 0; j < innateList[i].InnatePart.Count; j++)
            {
                for (int k = 0; k < innateList[i].InnatePart[j].skillList.Count; k++)
                {
                    // The numeric skillId is matched against the string ids. The first match gets
                    // the new level and refreshed config values, and its part's total rises by
                    // one.
                    if (innateList[i].InnatePart[j].skillList[k].id == msg.skillId.ToString())
                    {
                        InnateSkillVo vo = innateList[i].InnatePart[j].skillList[k];
                        vo.currentLv = msg.level;
                        InnateConfig.getInstance().SetInnateSkillValue(vo);
                        InnateManager.getInstance().innateSkillList[i].InnatePart[j].totlePoint += 1;
                        isChange = true;
                        break;
                    }
                }
                // isChange lets the breaks leave all three loops once the skill is found.
                if (isChange)
                {
                    break;
                }
            }

            if (isChange)
            {
                break;
            }
        }
        // Red points are recomputed even when no skill matched.
        InnateManager.getInstance().UpdateInnateSkillRedPoint();
    }

    private void UpdateInnate(Context cont, InbornInfo msg)
    {
        // Same handling as rGetInnateInfo, except that no notification is sent.
        if (msg.code == 0)
        {
            FunctionManager.GetInstance().SetOpenState("InnateSkill", true);
            InnateManager.getInstance().SetServerData(msg);
        }
        else
        {
            FunctionManager.GetInstance().SetOpenState("InnateSkill", false);
        }
    }
}
