/*
 * PureMVC proxy over two RPC objects looked up by name. The constructor binds their response and
 * server-push handlers. The s-named methods send async requests, and the r-named handlers update
 * SkillDataCenter or UI and then send notifications. rUpdatePanelSkill has two overloads: the
 * RetCode response shows an error on failure, while the server push replaces the panel skill list.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using idlrpc;
using msg;
using rpc;

public class SkillProxy : Proxy
{
    private RPCC2USkill C2USkill;
    private RPCU2CSkill U2CSkill;
    public static string NAME = "SkillProxy";
    public SkillProxy()
        : base(NAME)
    {
        // Both RPC objects are fetched by registered name, and all handlers are bound before any
        // request can be sent.
        C2USkill = rpc.ObjectMgr.getRegisterBy("C2USkill") as idlrpc.RPCC2USkill;
        U2CSkill = rpc.ObjectMgr.getRegisterBy("U2CSkill") as idlrpc.RPCU2CSkill;

        C2USkill.addSkillLv_response = rLevelUp;
        C2USkill.getSkillTime_response = rGetSkillTime;
        C2USkill.getReikiSkill_response = rGetReikiSkill;
        C2USkill.updatePanelSkill_response = rUpdatePanelSkill;
        U2CSkill.updateHumanSkill = rUpdateActiveSkill;
        U2CSkill.updatePanelSkill = rUpdatePanelSkill;
        U2CSkill.updateSp = rUpdateSP;
    }

    private void rGetReikiSkill(msg.ReikiSkill msg)
    {
        // The result is dropped unless the panel with this name is present and has a
        // HellYuLingDescPanel.
        var descPanel = GameObject.Find("HellYuLingPanel");
        if (descPanel == null)
            return;
        var yuLingPanel = descPanel.GetComponent<HellYuLingDescPanel>();
        if (yuLingPanel == null)
            return;
        yuLingPanel.UpdateSkill(CreateYuLingLevelVO(msg));
    }

    private YuLingLevelVO CreateYuLingLevelVO(msg.ReikiSkill msg)
	{
		return new YuLingLevelVO{
			exp = msg.exp,
			level = msg.lv,
			maxAttack = msg.maxAttack,
			minAttack = msg.minAttack,
			nextExp = msg.nextExp,
			nextMaxAttack = msg.nextMaxAttack,
			nextMinAttack = msg.nextMinAttack
		};
    }

    private void rGetSkillTime(msg.SkillTime msg)
    {
        for (int i = 0; i < msg.skillTime.Count;i++)
        {
            var time = msg.skillTime[i];
            // Each entry records one skill's play time in SkillDataCenter's cooldown list.
            SkillDataCenter.UpdateSkillCDList(time.skillId, time.playTime);
        }
    }

    public void sLevelUp(msg.AddSkillLv skillLv)
    {
	    C2USkill.addSkillLv_async(skillLv);//升级
    }

    public void sUpdatePanelSkill(msg.UpdatePanelSkill updatePanelSkill)
    {
	    C2USkill.updatePanelSkill_async(updatePanelSkill);
    }

    private void rLevelUp(msg.RetCode msg)
    {
        // Code 0 means success and plays the level-up effect; any other code is ignored.
        if (msg.code == 0)
        {
            EffectUtil.PlayEffect(UrlManager.ModelPath("GUI_neidan_shengji", "effects/mainUI"));
        }
    }

    private void rUpdatePanelSkill(msg.RetCode msg)
    {
        if (msg.code != 0){
            // A nonzero code is turned into a localized error message.
            OperateAlert.getInstance().show(ErrorUtil.getValue(msg.code));
        }
    }

    private void rUpdatePanelSkill(Context cont, msg.UpdatePanelSkill msg)
    {
        SkillDataCenter.skillIDList = msg.panelSkills;
        // SkillMediator passes this on only to SkillActiveWindow views.
        AppFacade.getInstance().SendNotification("updateSkillScheme");
    }

    private void rUpdateActiveSkill(Context cont, msg.SkillInfo msg)
    {
        
        List<msg.Skill> actskill = msg.activeSkills;
        List<int> isAddSkill = new List<int>();
        for (int i = 0; i < actskill.Count;i++)
        {
            int skillId = actskill[i].mainSkillId;
            // The check runs before parseSkillInfo, so IsActive still reflects the old state, and
            // only newly gained skills are collected. Anger skills and skills whose config has an
            // isFly key are skipped.
            if (!SkillDataCenter.IsActive(skillId))
            {
                if(SkillDataCenter.IsAngerSkill(skillId) || 
                    (JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), skillId + "") as Dictionary<string,object>).ContainsKey("isFly"))
                    continue;
                isAddSkill.Add(skillId);
            }
        }
        // The new-function notice is sent only when at least one skill was added.
        if (isAddSkill.Count > 0)
        {
            FunctionAddVO funVO = new FunctionAddVO();
            funVO.skillList = isAddSkill;
            AppFacade.getInstance().SendNotification("rFunctionAdd", funVO);
        }
        SkillDataCenter.parseSkillInfo(msg);
        AppFacade.getInstance().SendNotification("rSkillUpgrade");
    }

    private void rUpdateSP(Context cont, msg.UpdateSp msg)
    {
        // Stores the server's current SP and lets listeners know.
        SkillDataCenter.sp = msg.curSp;
        AppFacade.getInstance().SendNotification("skillUpdateSP");
    }

    internal void sSkillCDList()
    {
        C2USkill.getSkillTime_async();
    }
    
    internal void sGetReikiSkill()
    {
        C2USkill.getReikiSkill_async();
    }
}
