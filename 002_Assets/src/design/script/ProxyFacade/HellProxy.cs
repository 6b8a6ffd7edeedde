/*
 * Proxy for the hell-stage RPCs. It sends requests for the stage list, for equipping a seasonal
 * item, and for a level-up. It turns the server's stage list into the HellManager records that
 * HellUtil and HellProgressPanel read. Both the list response and the pushed update go through
 * UpdateTelvarelJieList. That method replaces every record and then sends "updateHellProgress", so
 * listeners always see the new data.
 */
using PureMVC.Patterns;
using rpc;
using msg;
using System.Collections.Generic;
using AssemblyCSharp;

namespace AssemblyCSharp
{
	public class HellProxy : Proxy
	{
		public static string NAME = "HellProxy";
		
		private idlrpc.RPCC2UTask C2UTask;
		private idlrpc.RPCU2CTask U2CTask;

		public HellProxy() : base(NAME)
		{
			C2UTask = ObjectMgr.getRegisterBy("C2UTask") as idlrpc.RPCC2UTask;
			// Replies are bound once here. They come back through the private r methods, and the
			// public s methods send the requests.
			C2UTask.getJingjieList_response = rGetTelvarelJieList;
			C2UTask.reqWearBaize_response = rReqWearBaize;
			C2UTask.upgradeYinZhao_response = rLevelUpYingZhao;

			U2CTask = ObjectMgr.getRegisterBy("U2CTask") as idlrpc.RPCU2CTask;
			U2CTask.updateJingjieList = rUpdateJingjieList;
		}

		private void rReqWearBaize(RetCode msg){
			// Only code 0 sends the notification. Other codes are dropped without any message.
			if(msg.code == 0){
				AppFacade.getInstance().SendNotification("rHellBaizeWear");
			}
		}

		private void rUpdateJingjieList(Context cont, JingjieList msg){
			UpdateTelvarelJieList(msg);
		}

		private void UpdateTelvarelJieList(JingjieList msg){
			List<Jingjie> listInfo = msg.jingjieList;
			List<HellDataVO> listYuLing = new List<HellDataVO>();
			for(int i=0; i<listInfo.Count; i++){
				Jingjie jingjieInfo = listInfo[i];

				int jingjieID = jingjieInfo.jingjieId;
				HellState state = (HellState)jingjieInfo.state;
				HellType type = HellUtil.GetType(jingjieID);

				if(type == HellType.TELVAREL_SHI){
					if(HellManager.GetInstance().dataTelvarelShi != null){
						int oldJingshiID = HellManager.GetInstance().dataTelvarelShi.id;
						HellState oldState = HellManager.GetInstance().dataTelvarelShi.state;

						// A higher id than the stored one means the old stage is done, so its id
						// is kept for the panel. The same id moving into FINISH keeps the current
						// id. The record itself is always replaced afterwards.
						if(oldJingshiID < jingjieID){
							HellManager.GetInstance().finishTelvarelShiID = oldJingshiID;
						}else if(oldJingshiID == jingjieID){
							if(state == HellState.FINISH && oldState != HellState.FINISH){
								HellManager.GetInstance().finishTelvarelShiID = jingjieID;
							}
						}
					}
					HellManager.GetInstance().dataTelvarelShi = new HellDataVO(jingjieID, state);
				}else if(type == HellType.DA_LUO){
					if(HellManager.GetInstance().dataDaLuo != null){
						int oldJingshiID = HellManager.GetInstance().dataDaLuo.id;
						HellState oldState = HellManager.GetInstance().dataDaLuo.state;
						
						if(oldJingshiID < jingjieID){
							HellManager.GetInstance().finishDaLuoID = oldJingshiID;
						}else if(oldJingshiID == jingjieID){
							if(state == HellState.FINISH && oldState != HellState.FINISH){
								HellManager.GetInstance().finishDaLuoID = jingjieID;
							}
						}
					}

					HellManager.GetInstance().dataDaLuo = new HellDataVO(jingjieID, state);
				}else if(type == HellType.YU_LING){
					listYuLing.Add(new HellDataVO(jingjieID, state));
				}
			}


			//拜祭相关
			List<HellBaizeVO> listBaize = new List<HellBaizeVO>();
			List<Baize> baizeinfos = msg.baizeList;
			for(int i=0; i<baizeinfos.Count; i++){
				Baize baizeinfo = baizeinfos[i];
				HellBaizeVO baizeVo = CreateBaizeVO(baizeinfo);
				listBaize.Add(baizeVo);
			}

			// Pads the list to four seasons with NOSTART entries. For example, one server entry
			// gets seasons 2, 3 and 4 added. Four or more entries get no padding.
			for(int i=baizeinfos.Count; i<4; i++){
				HellBaizeVO baizeVo = new HellBaizeVO();
				baizeVo.state = HellState.NOSTART;
				baizeVo.seasonId = i + 1;
				listBaize.Add(baizeVo);
			}


			//应照任务信息
			HellYingZhaoVO yzVO = CreateYingZhaoVO(msg.yzInfo);
			// The YingZhao state is also stored as the YU_LING entry with id 2008, so
			// HellUtil.GetState can find it.
			listYuLing.Add(new HellDataVO(2008, (HellState)msg.yzInfo.state));
			

			// The records are stored before the notification and the red-point update, so both
			// read the new data.
			HellManager.GetInstance().dataYingZhao = yzVO;
			HellManager.GetInstance().dataBaize = listBaize;
			HellManager.GetInstance().dataYuLing = listYuLing;
			AppFacade.getInstance().SendNotification("updateHellProgress");
			HellManager.GetInstance().UpdateRedPoint();
		}

		private HellBaizeVO CreateBaizeVO(Baize baize){

			HellBaizeVO o = new HellBaizeVO();
			o.state = (HellState)baize.state;
			o.seasonId = baize.seasonId;
			o.isWear = baize.isWear;
			o.score = baize.score;
			o.baizeLevel = baize.baizeLevel;
			o.gradeName = baize.gradeName;
			return o;
		}

		private HellYingZhaoVO CreateYingZhaoVO(YinZhao yingzhao){
			HellYingZhaoVO o = new HellYingZhaoVO();
			o.state = (HellState)yingzhao.state;
			o.level = yingzhao.level;
			// Fills two fixed slots of levelUpItems, in the order robValue then guardValue.
			o.levelUpItems[0] = yingzhao.robValue;
			o.levelUpItems[1] = yingzhao.guardValue;
			
			return o;
		}

		private void rGetTelvarelJieList(JingjieList msg){
			UpdateTelvarelJieList(msg);
		}

		public void sGetTelvarelJieList(){
			C2UTask.getJingjieList_async(10);
		}

		public void sWearBaize(HellBaizeWearVO vo){
			BaizeWear o = new BaizeWear();
			o.opt = vo.opt;
			o.seasonId = vo.seasonId;
			C2UTask.reqWearBaize_async(o, 10);
		}

		private void rLevelUpYingZhao(RetCode msg){
			if(msg.code == 0)
				AppFacade.getInstance().SendNotification("rHellYingZhaoLevelUp");
		}

		public void sLevelUpYingZhao(){
			C2UTask.upgradeYinZhao_async(10);
		}
	}
}
