/*
 * Talks to the game server for the arena. Public s methods send requests on the default
 * connection, and private handlers registered in the constructor decode replies and broadcasts.
 * Each handler acts only when the error code is 0 and otherwise does nothing. Decoded data is
 * mostly written into static holders, AreaUtil and FactionFightingUtil, and then announced with a
 * PureMVC notification, which AreaMediator passes on to AreaWindow. rResult chooses the end screen
 * by FuBenUtil.isInArea.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	internal class AreaProxy:PureMVC.Patterns.Proxy
	{
		public new static string NAME = "AreaProxy";
		private IConnection con;
		public AreaProxy():base(NAME)
		{
			// All requests go out on the connection named default. Replies arrive through the
			// MsgUtil listeners below, not as return values.
			con = ConnectionManager.getConnection("default");

            // Request and reply ids pair up: sGetInfo sends 10101001, and its reply is handled on
            // 50101001. No method here sends a request for the 804003xx ids.
            MsgUtil.addEventListener("50101001", rGetInfo);  // 竞技信息
            MsgUtil.addEventListener("50101006", rGetMoneyByTime);  // 获取冷却时间金币
            MsgUtil.addEventListener("50101004", rGetTime); // 获取冷却时间
            MsgUtil.addEventListener("50101003", rFight); // 开始挑战
            MsgUtil.addEventListener("50101002", rReward); // 领取奖励
            MsgUtil.addEventListener("80400347", rResult); // 挑战结果
            MsgUtil.addEventListener("80400348", rDoubleKill); // 广播双杀
            MsgUtil.addEventListener("80400349", rFirstPlace); // 广播第一

            MsgUtil.addEventListener("80400350", onUpdateFighterData); // 更新战斗数据
            MsgUtil.addEventListener("80400351", rEnterInfo); // 战斗中显示的战斗信息
            MsgUtil.addEventListener("50101005", rAreaCoolTime); // 清除冷却时间
            MsgUtil.addEventListener("80400352", beginGame); // 开始战斗
            

		}
		
		public void sGetInfo()
		{
			BaseCmd cmd = new BaseCmd(10101001);
			con.sendMsg<BaseCmd>(cmd);
		}
		
		private void rGetInfo(object bc)
		{
			if((bc as ByteCode).getErrorCode() == 0)
			{
				Proto.Proto50101001 have = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto.Proto50101001)) as Proto.Proto50101001;
				// The player's own arena state is written to AreaUtil before the opponent list is
				// rebuilt.
				AreaUtil.rank           = have.rank;
				AreaUtil.fighting           = have.force;
				AreaUtil.sex           = have.sex;
				AreaUtil.left_times         = have.left_times;
				AreaUtil.left_coolTime      = have.left_cool_time;
				AreaUtil.anima              = have.anima;
				AreaUtil.bind_copper        = have.money;
				AreaUtil.next_time          = have.next_time; // 零点刷新时间
				AreaUtil.have_reward        = have.have_reward == 1;
                long roleId = PlayerData.getInstance().data.roleId;
				
				AreaVo areaVo            = null;
				
				// A new list replaces the previous one on every reply, so entries from an earlier
				// reply do not remain.
				AreaUtil.listData        = new List<object>();
				for(int i = 0 ; i < have.area_role.Count ; i++)
				{
					areaVo                              = new AreaVo();
					areaVo.data                 		= new UsData();
					areaVo.data.roleId          		= have.area_role[i].id;
					areaVo.data.nickname        		= have.area_role[i].name;	
					areaVo.data.fighting        		= have.area_role[i].force;
					areaVo.data.gender          		= have.area_role[i].sex;
					areaVo.rank                 		= have.area_role[i].rank;
					areaVo.data.lvl             		= have.area_role[i].level;
					areaVo.data.occCareer       		= have.area_role[i].career;
					// srcCid is derived from career and sex through AnUtil.
					areaVo.data.srcCid          		= AnUtil.getUserCId(have.area_role[i].career,have.area_role[i].sex);
					areaVo.data.category        		= "roles";
					areaVo.data.hp              		= 1;
					areaVo.data.kind            		= AnKind.USER;
					// Clothes and weapon are added only for a nonzero id.
					if(have.area_role[i].clothes != 0)
					{
						EquipVO clVo = new EquipVO();
						clVo         = clVo.getInstanceEquipVo(clVo ,have.area_role[i].clothes.ToString());
						areaVo.data.equipList.Add(ToolUtil.PART_CLOTH,clVo);

					}
					if(have.area_role[i].weapon != 0)
					{
						EquipVO wVo  = new EquipVO();
						wVo          = wVo.getInstanceEquipVo(wVo,have.area_role[i].weapon.ToString());
						areaVo.data.equipList.Add(ToolUtil.PART_WEAPON_1,wVo);
					}
					AreaUtil.listData.Add(areaVo); 
				}
				
				AreaUtil.bottomData = new List<AreaBottomVo>();
				AreaBottomVo bottomVo = null;
				for(int i = 0 ; i < have.area_record.Count ; i++)
				{
					bottomVo             = new AreaBottomVo();
					bottomVo.passTime    = have.area_record[i].pass_time;
					bottomVo.type        = have.area_record[i].type;
					// A state of 1 gives isWin, and a rank_change of 1 gives rankChange; any other
					// value gives false.
					bottomVo.isWin       = have.area_record[i].state    == 1;
					bottomVo.name        = have.area_record[i].name;
					bottomVo.rank        = have.area_record[i].rank;
					bottomVo.rankChange  = have.area_record[i].rank_change == 1;
					AreaUtil.bottomData.Add(bottomVo);
				}
				
				// AreaMediator turns this into a call to AreaWindow.rAreaInfo.
				AppFacade.getInstance().SendNotification("rGetAreaInfo");
			}
		}

		public void sGetMoneyByTime()
		{
            BaseCmd cmd = new BaseCmd(10101006);
			con.sendMsg<BaseCmd>(cmd);
		}
		
		private void rGetMoneyByTime(object bc)
		{
			if((bc as ByteCode).getErrorCode() == 0)
			{
				Proto.Proto50101006 have = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto.Proto50101006)) as Proto.Proto50101006;
				// The price is passed as the notification body, and AreaMediator unboxes it as
				// int.
				AppFacade.getInstance().SendNotification("rGetAreaTimeMoney", have.money);
			}
		}

		public void sGetTime()
		{
            BaseCmd cmd = new BaseCmd(10101004);
			con.sendMsg<BaseCmd>(cmd);
		}

		private void rGetTime(object bc)
		{
			if((bc as ByteCode).getErrorCode() == 0)
			{
				Proto.Proto50101004 have = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto.Proto50101004)) as Proto.Proto50101004;
				// Only the remaining attempts change here. AreaListItem checks this value before
				// allowing a fight.
				AreaUtil.left_times = have.left_times;
				AppFacade.getInstance().SendNotification("rGetAreaTime");
			}
		}
		public void sFight(int rank)
		{
			Proto.Proto10101003 cmd = new Proto.Proto10101003();
		    cmd.rank = rank;
			con.sendMsg<Proto.Proto10101003>(cmd);
		}

		private void rFight(object bc)
		{
			if((bc as ByteCode).getErrorCode() == 0)
			{
				// On success the area module is opened through the menuOpen notification.
				ModuleParam mp = new ModuleParam("area",0,2);
				AppFacade.getInstance().SendNotification("menuOpen",mp);
			}
		}
		public void sReward()
		{
            BaseCmd cmd = new BaseCmd(10101002);
			con.sendMsg<BaseCmd>(cmd);
		}
		private void rReward(object bc)
		{
			if((bc as ByteCode).getErrorCode() == 0)
			{
				Proto.Proto50101002 have = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto.Proto50101002)) as Proto.Proto50101002;
				int last_rank            = have.last_rank;      // 上一次的竞技排名
				int add_anima            = have.add_anima;      // 增加的活力
				int add_copper           = have.add_copper;     // 绑定铜钱
				// Only the three reward values are read, and they go straight to the AreaReward
				// window.
				AreaReward.getInstance().showWindow(add_anima,add_copper,last_rank);
			}
		}

		private void rResult(object bc)  // 战斗结果
		{
			if((bc as ByteCode).getErrorCode() == 0)
			{
				Proto.Proto80400347 vo = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto.Proto80400347)) as Proto.Proto80400347;
				// A fight_state of 1 counts as a win.
				AreaUtil.isWin         = vo.fight_state == 1;
				AreaUtil.addnima       = vo.add_anima;
				AreaUtil.addExp        = vo.add_exp;
				AreaUtil.resultRank    = vo.rank;
				AreaUtil.rankChange    = vo.rank_change;
				AreaUtil.rankDiff      = vo.rank_differ;
				// isInArea is set in AreaListItem.onBtnClick. In that case a sound plays and
				// AreaKo runs its banner, whose destroy opens AreaResult with these same AreaUtil
				// values and the current scene id.
				if(FuBenUtil.isInArea)
				{
					if(AreaUtil.isWin)
					{
						AudioManager.play("areako",false);
					}
					else
					{
						AudioManager.play("areaYouLose",false);
					}
					AreaKo.getInstance().showWindow(AreaUtil.isWin);
				}
                else
				{
                    // Otherwise the result window opens at once, with 50001 passed in place of the
                    // scene id.
                    AreaResult.getInstance().showWindow(AreaUtil.isWin, AreaUtil.addnima, AreaUtil.addExp, AreaUtil.resultRank, AreaUtil.rankChange, AreaUtil.rankDiff, 50001);
				}
			}
		}
		
		public void sCloseArea()
		{
            BaseCmd cmd = new BaseCmd(10101007);
			con.sendMsg<BaseCmd>(cmd);
		}

        private void rDoubleKill(object bc)  // 广播双杀
        {
            if ((bc as ByteCode).getErrorCode() == 0)
            {
                Proto.Proto80400348 vo = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto.Proto80400348)) as Proto.Proto80400348;
                DoubleKillVo kill      = new DoubleKillVo();
                kill.winNmae           = vo.win_name;
                kill.loseName          = vo.lose_name;
                kill.count             = vo.win_count;
                // If the area window is open, the kill news is sent now. If not, it is kept in
                // AreaUtil.doubleSkillVo.
                AreaWindow area        = (ModuleConfig.getInstance().getModule("area",false)) as AreaWindow;
                if(area != null)
                {
                    AppFacade.getInstance().SendNotification("rAreaDoubleKillInfo", kill);
                }
                else
                {
                    AreaUtil.doubleSkillVo = kill;
                }
            }
        }
        private void rFirstPlace(object bc)   // 广播第一
        {
            if ((bc as ByteCode).getErrorCode() == 0)
            {
                Proto.Proto80400349 vo = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto.Proto80400349)) as Proto.Proto80400349;
                DoubleKillVo kill = new DoubleKillVo();
                kill.winNmae = vo.win_name;
                kill.loseName = vo.lose_name;
                // First-place news reuses DoubleKillVo with a count of 1 and is sent whether or
                // not the window is open.
                kill.count = 1;
                AppFacade.getInstance().SendNotification("rAreaDoubleKillInfo", kill);
            }
        }
        private void onUpdateFighterData(object evt)
        {
            if ((evt as ByteCode).getErrorCode() == 0)
            {
                Proto.Proto80400350 vo = MsgUtil.unSerialize((evt as ByteCode).getBody(), typeof(Proto.Proto80400350)) as Proto.Proto80400350;
                // fightingData is created on first use. This handler and rEnterInfo each fill
                // parts of the same object, so either one may arrive first.
                if (FactionFightingUtil.fightingData == null)
                {
                    FactionFightingUtil.fightingData = new FactionFightingVO();
                }
                // Fields prefixed a hold the first fighter and fields prefixed b the second.
                FactionFightingUtil.fightingData.aHp = vo.first_cur_blood;
                FactionFightingUtil.fightingData.aMaxHp = vo.first_total_blood;
                FactionFightingUtil.fightingData.aMp = vo.first_cur_magic;
                FactionFightingUtil.fightingData.aMaxMp = vo.first_total_magic;

                FactionFightingUtil.fightingData.bHp = vo.second_cur_blood;
                FactionFightingUtil.fightingData.bMaxHp = vo.second_total_blood;
                FactionFightingUtil.fightingData.bMp = vo.second_cur_magic;
                FactionFightingUtil.fightingData.bMaxMp = vo.second_total_magic;

                // No body is sent, so listeners read the new values from
                // FactionFightingUtil.fightingData.
                this.SendNotification("onUpdateFighterData");
            }
        }
        private void rEnterInfo(object evt)
        {
            if ((evt as ByteCode).getErrorCode() == 0)
            {
                Proto.Proto80400351 vo = MsgUtil.unSerialize((evt as ByteCode).getBody(), typeof(Proto.Proto80400351)) as Proto.Proto80400351;
                if (FactionFightingUtil.fightingData == null)
                {
                    FactionFightingUtil.fightingData = new FactionFightingVO();
                }
                FactionFightingUtil.fightingData.aName = vo.first_role.role_name;
                FactionFightingUtil.fightingData.aLv = vo.first_role.role_level;
                FactionFightingUtil.fightingData.aSex = vo.first_role.role_sex;
                FactionFightingUtil.fightingData.aCarrer = vo.first_role.role_career;
                FactionFightingUtil.fightingData.bName = vo.second_role.role_name;
                FactionFightingUtil.fightingData.bLv = vo.second_role.role_level;
                FactionFightingUtil.fightingData.bSex = vo.second_role.role_sex;
                FactionFightingUtil.fightingData.bCarrer = vo.second_role.role_career;
                FactionFightingUtil.fightingData.leftTime = vo.left_time;

                this.SendNotification("onUpdateAreaData");
            }
        }
        public void sAreaCoolTime()
        {
            BaseCmd cmd = new BaseCmd(10101005);
            con.sendMsg<BaseCmd>(cmd);
        }
        private void rAreaCoolTime(object bc)
        {
            if ((bc as ByteCode).getErrorCode() == 0)
            {
                // The cooldown is zeroed locally on success, so AreaListItem's cooldown check
                // passes on the next click.
                AreaUtil.left_coolTime = 0;
                AppFacade.getInstance().SendNotification("rGetAreaCoolTime");
            }
        }
        private void beginGame(object bc)  // 开始战斗
        {
            if ((bc as ByteCode).getErrorCode() == 0)
            {
                // The AreaUtil flag is set before rAreaBegin is announced, so listeners already
                // see it as true.
                AreaUtil.isBeginGame = true;
                AppFacade.getInstance().SendNotification("rAreaBegin");
            }
        }
        
	}
}
