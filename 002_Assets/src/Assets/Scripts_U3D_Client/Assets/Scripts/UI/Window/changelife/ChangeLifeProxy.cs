/*
 * Runs the client side of the change-life feature. Requests go out through the C2UChangeOcc RPC
 * object, and its replies and the server pushes on U2CChangeOcc arrive in the callbacks wired in
 * the constructor. Those callbacks write shared state in ChangeoccManager and PlayerData, set
 * red-point flags and send facade notifications that ChangeLifeMediator turns into window updates.
 * The skill-point calls rebuild their cached data through UpdateSkillAttrInfo, both on request and
 * on push. The proxy must be registered under NAME before ChangeLifeCommand retrieves it.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using msg;

public class ChangeLifeProxy : Proxy
{
    public static new string NAME = "ChangeLifeProxy";

    public ChangeLifeProxy()
        : base(NAME)
    {
        
        con = ConnectionManager.getConnection("default");

        // The cast gives null if the registry holds another type, and the handler assignments that
        // follow would then throw.
        RPCC2UChangeOcc = rpc.ObjectMgr.getRegisterBy("C2UChangeOcc") as idlrpc.RPCC2UChangeOcc;
        RPCC2UChangeOcc.getChangeOcc_response = this.getChangeOccresponse;
        RPCC2UChangeOcc.finishChangeOcc_response = finishChangeOccresponse;
        RPCC2UChangeOcc.lightingGird_response = lightingGirdresponse;

        RPCU2CChangeOcc = rpc.ObjectMgr.getRegisterBy("U2CChangeOcc") as idlrpc.RPCU2CChangeOcc;
        RPCU2CChangeOcc.updateOccInfo = updateOccInfo;

        //技能加点
        RPCC2UChangeOcc.getChangeOccAttrInfo_response = rgetChangeOccAttrInfo;
        RPCC2UChangeOcc.addChangeOccSkillPoint_response = raddChangeOccSkillPoint;
        RPCC2UChangeOcc.cleanChangeOccSkillPoint_response = rCleanChangeOccSkillPoint;
        RPCU2CChangeOcc.updateOccAttrInfo = this.updateOccAttrInfo;
    }

    
    private AssemblyCSharp.IConnection con;

    private idlrpc.RPCC2UChangeOcc RPCC2UChangeOcc;
    private idlrpc.RPCU2CChangeOcc RPCU2CChangeOcc;
    public void SgetChangeOcc()
    {
        RPCC2UChangeOcc.getChangeOcc_async(10);
    }
    /// <summary>
    /// Reply to SgetChangeOcc. On code 0 it first requests skill-point info and then stores the
    /// state; "retrunplayermsg" is sent whether or not the request succeeded.
    /// </summary>
    public void getChangeOccresponse(ChangeOccInfo Data)
    {
        if (Data.code == 0)
        {
            GetChangeOccAttrInfo();

            checkred(Data);
            ChangeoccManager.GetInstance().ChangeOccInfo = Data;
            PlayerData.getInstance().data.currentCharge = Data.num; //已转职次数 (洗练 3 次开放)
            // The attribute totals are rebuilt and the star points checked only once next reaches
            // 4.
            if (Data.next>=4)
            {            
            GetTotaldata(Data);
			ChangeoccManager.GetInstance().Checkstarredpoint();
            }
        }
        else
        {
            FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
        }
        AppFacade.getInstance().SendNotification("retrunplayermsg");
    }
    public void SfinishChangeOcc(int isusegold)
    {
        Int a = new Int();
        a.val = isusegold;
        RPCC2UChangeOcc.finishChangeOcc_async(a,10);
    }
    /// <summary>
    /// Only the success path is handled: a nonzero code shows nothing and changes no state. The two
    /// notifications update the shown career and, through ChangeLifeMediator, play the effect.
    /// </summary>
    public void finishChangeOccresponse(ChangeOccInfo Data)//转职
    {
        if (Data.code==0)
        {
        
            ChangeoccManager.GetInstance().ChangeOccInfo = Data;
            PlayerData.getInstance().data.currentCharge = Data.num;
            PlayerData.getInstance().data.occCareer = Data.occ;
            FloatTextControl.addCenterMulti(LanUtil.getValue(261001));
            AppFacade.getInstance().SendNotification("updatePlayerCareer");
            AppFacade.getInstance().SendNotification("playPlayerCareereff");

            
            //检测足以职业换装备会导致提示装备提示
            List<string> removeList = new List<string>();

            System.Collections.IDictionaryEnumerator dir =
                QuilkTipsPanel.changeOccMaxEquip.GetEnumerator();
            // Each queued max equipment that the new career can now use is collected for removal,
            // and good pieces are queued as quick tips.
            while (dir.MoveNext())
            {
                EquipVO vo = dir.Value as EquipVO;
                if (ItemCommand.UseOccOK(vo, PlayerData.getInstance().data))
                {
                    //这件装备我可以使用
                    removeList.Add(vo.uuid);
                    if (ItemCommand.isGoodEquip(vo))
                    {
                        // At level 200 or below the tip is NEW_EQUIP, above it EQUIP_DETAIL; for
                        // example lvl 200 gives NEW_EQUIP and lvl 201 gives EQUIP_DETAIL.
                        bool isLevelLow = PlayerData.getInstance().data.lvl <= 200;
                        QuilkTipsType type = QuilkTipsType.EQUIP_DETAIL;
                        if (isLevelLow)
                            type = QuilkTipsType.NEW_EQUIP;
                        QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(type, vo));
                    }
                }
            }
            for (int i = 0; i < removeList.Count; i++)
            {
                QuilkTipsPanel.equipList_max.Remove(removeList[i]);

            }
        }
    }
    //点亮星位
    public void SlightingGird(int starid)
    {
        msg.Int a = new Int();
        a.val = starid;
        RPCC2UChangeOcc.lightingGird_async(a, 10);
    }
    /// <summary>
    /// Only code 0 is handled: it shows a message and sends "rlightingGird", which makes the
    /// mediator refresh the star palace panel.
    /// </summary>
    public void lightingGirdresponse(RetCode Data)
    {
        if (Data.code==0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(261116));
            AppFacade.getInstance().SendNotification("rlightingGird");
        }
    }
  

    /// <summary>
    /// Server push of the change-life state, applied with no code check.
    /// </summary>
    public void updateOccInfo(rpc.Context cont, ChangeOccInfo Data)
    {
        // The stored count is compared before it is overwritten below, so only the push that takes
        // num from under 4 to 4 or more updates the career of the scene player.
        if (ChangeoccManager.GetInstance().ChangeOccInfo.num < 4 && Data.num >= 4)
        {
            UserPlayer user = ThingUtil.getThingById(PlayerData.getInstance().data.roleId) as UserPlayer;
            user.usData.occCareer = Data.occ;
        }

        ChangeoccManager.GetInstance().ChangeOccInfo = Data;
        PlayerData.getInstance().data.currentCharge = Data.num;
        
        PlayerData.getInstance().data.occCareer = Data.occ;
        if (Data.next>=4)
        {
            GetTotaldata(Data);
           
            ChangeoccManager.GetInstance().Checkstarredpoint();
        }
        else
        {
            SkillIconPanel.getInstance().UpdateBaseSkill();
            checkred(Data);
			// Below stage 4, the config entry "<next>.tasklist" lists the tasks of the current
			// stage. For example, with next 2, three tasks and schedule 3, ChangeLifeWindow opens
			// unless it is already open.
			List<object> tasklist=JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), Data.next + ".tasklist") as List<object>;//完成数量判断
			if(tasklist!=null)
			{
			    if (Data.schedule == tasklist.Count)
			    {
                    if (ChangeLifeWindow.instance == null)
			        AppFacade.getInstance().SendNotification("menuOpen",
			                new ModuleParam("ChangeLifeWindow"));
			    }
			}
        }
        AppFacade.getInstance().SendNotification("retrunplayermsg");
    }

    /// <summary>
    /// Sums attack, defence and hp from indexes 0, 1 and 2 of the config entries "4.1.baseAttr" up
    /// to "4.a.baseAttr". Past stage 4 all 12 entries count; at stage 4 only the first schedule
    /// entries do, so schedule 3 sums 4.1 to 4.3. When a is 0 or less the old totals are kept
    /// rather than reset, and missing entries are skipped.
    /// </summary>
    private static void GetTotaldata(ChangeOccInfo Data) 
	{         
	   int a=Data.next>4?12:Data.schedule;
	    if (a > 0)
	    {
            ChangeoccManager.GetInstance().totalattack = 0;
            ChangeoccManager.GetInstance().totaldef = 0;
            ChangeoccManager.GetInstance().totalhp = 0;
            for (int i = 1; i <= a; i++)
            {
                List<object> baseAttr = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(),"4."+i+".baseAttr") as List<object>;
                if (baseAttr!=null)
                {
                    ChangeoccManager.GetInstance().totalattack = ChangeoccManager.GetInstance().totalattack + int.Parse(baseAttr[0].ToString());
                    ChangeoccManager.GetInstance().totaldef = ChangeoccManager.GetInstance().totaldef + int.Parse(baseAttr[1].ToString());
                    ChangeoccManager.GetInstance().totalhp = ChangeoccManager.GetInstance().totalhp + int.Parse(baseAttr[2].ToString());
                    

                }
            }
        }
    }
    
    public void checkred(ChangeOccInfo Data)
    {
        // Red point 220 is on only when step is 19 or less and state is 1.
        RedPointManager.GetInstance().SetState(220, Data.step<=19&&Data.state==1);
        
    }


    /************************ 职业技能加点 *******************************/
    /// <summary>
    /// 获取转职技能加点信息
    /// </summary>
    public void GetChangeOccAttrInfo()
    {
        this.RPCC2UChangeOcc.getChangeOccAttrInfo_async(10);
    }

    /// <summary>
    /// Replaces the cached skill list instead of merging into it: the list is cleared, then one
    /// cell per server entry is built and completed by ChangeoccManager. Red point 303 stays on
    /// while unspent points remain.
    /// </summary>
    private void UpdateSkillAttrInfo(ChangeOccAttrInfo msg)
    {
        int careerCount = msg.num;
        ChangeoccManager.GetInstance().skillAttrVO.point = msg.pointNum;
        ChangeoccManager.GetInstance().skillAttrVO.skillAttrList.Clear();
        List<ChangeOccSkill> list = msg.list;
        for (int i = 0; i < list.Count; i++)
        {
            ChangeOccSkill skillinfo = list[i];
            ChangeoccSkillAttrCellVO Cellvo = new ChangeoccSkillAttrCellVO();
            Cellvo.id = skillinfo.index;
            Cellvo.level = skillinfo.level;

            ChangeoccManager.GetInstance().FillSkillAttrCellVO(Cellvo);
            ChangeoccManager.GetInstance().skillAttrVO.skillAttrList.Add(Cellvo);
        }

        RedPointManager.GetInstance().SetState(303, msg.pointNum > 0);
    }
    /// <summary>
    /// 技能加点信息返回
    /// </summary>
    /// <param name="msg"></param>
    private void rgetChangeOccAttrInfo(ChangeOccAttrInfo msg)
    {
        UpdateSkillAttrInfo(msg);
    }

    /// <summary>
    /// 技能加点加点
    /// </summary>
    /// <param name="levelList"></param>
    public void SkillAttrPointLevelUp(List<ChangeoccSkillAttrLevelVO> levelList)
    {
        // Each VO becomes one request item, with id mapped to index and point to pointNum; an
        // empty list still sends a request with no items.
        addSkillPointList list = new addSkillPointList();
        List<addSkillPointInfo> l = new List<addSkillPointInfo>();
        for (int i = 0; i < levelList.Count; ++i)
        {
            addSkillPointInfo item = new addSkillPointInfo();
            ChangeoccSkillAttrLevelVO levelInfo = levelList[i];
            item.index = levelInfo.id;
            item.pointNum = levelInfo.point;

            l.Add(item);
        }
        list.list = l;

        RPCC2UChangeOcc.addChangeOccSkillPoint_async(list, 10);
    }
    private void raddChangeOccSkillPoint(RetCode msg)
    {
    }

    /// <summary>
    /// 重置技能加点信息
    /// </summary>
    public void ClearSkillPoint()
    {
        RPCC2UChangeOcc.cleanChangeOccSkillPoint_async(10);
    }
    private void rCleanChangeOccSkillPoint(RetCode msg)
    {

    }
    /// <summary>
    /// 服务器推送技能加点信息
    /// </summary>
    /// <param name="cont"></param>
    /// <param name="msg"></param>
    private void updateOccAttrInfo(rpc.Context cont, ChangeOccAttrInfo msg)
    {
        // Unlike the reply to a request, a push also notifies the mediator so that the open window
        // redraws.
        UpdateSkillAttrInfo(msg);
        AppFacade.getInstance().SendNotification("sChangeLifeSkillAttrUpdate");
    }
    /************************ 职业技能加点 *******************************/
}
