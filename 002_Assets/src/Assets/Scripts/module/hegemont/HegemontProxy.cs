/*
 * Network side of the hegemony feature: the constructor takes the default connection and
 * subscribes handlers for seven message ids, and the public s-methods that HegemontCommand calls
 * send requests on that connection. Each handler acts only on a zero error code, unpacks the body
 * with MsgUtil.unSerialize and pushes the result into a view: bracket data to
 * FactionHegemontRankWindow, ranking rows to FubenRankPanel or HegemontMyRankPanel, and the fight
 * result to an alert whose confirm sends sFubenExit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
using Proto;

namespace AssemblyCSharp
{
	class HegemontProxy:Proxy
	{
		public static  string NAME = "HegemontProxy";  
		/// <summary>
		/// Taken from the default connection in the constructor and used by every send method.
		/// </summary>
		private IConnection con=null;
	
		public HegemontProxy(): base(NAME)
		{
			this.con =ConnectionManager.getConnection("default");
			MsgUtil.addEventListener("50400316", this.rMapRank);//组别淘汰赛信息
			MsgUtil.addEventListener("50400317", this.rEnterHegeMont);//开启霸业
			MsgUtil.addEventListener("50400318", this.rPlayerInfoRank);//玩家排名信息
			MsgUtil.addEventListener("80400341", this.rFactionInfoRank);//帮派排名信息
			MsgUtil.addEventListener("80400342", this.rFubenGameOver);//战斗结束
			MsgUtil.addEventListener("80400343", this.rCanJump);//场景跳转
			MsgUtil.addEventListener("80400346", this.rPos);
		}
		/// <summary>
		/// Stores the reported league position in HegemontUtil.currentPos, then calls
		/// changeMpt(true).
		/// </summary>
		private void rPos(object bc){
			ByteCode vo =(ByteCode)bc;
			if(vo.getErrorCode() == 0){
				Proto80400346 msg = MsgUtil.unSerialize(vo.getBody(), typeof(Proto80400346)) as Proto80400346;
				HegemontUtil.currentPos = msg.league_pos;
				HegemontUtil.changeMpt(true);
			}
			
		}
		private void rMapRank(object bc){
			ByteCode vo =(ByteCode)bc;
			if(vo.getErrorCode()==0){
				Proto50400316 msg = MsgUtil.unSerialize(vo.getBody(), typeof(Proto50400316)) as Proto50400316;
				// Converts the bracket reply into a RankMapVo for the rank window: page index,
				// button state and winning league id.
				RankMapVo rankVo = new RankMapVo();
				rankVo.pageNow = msg.war_index;
				rankVo.buttonState = msg.button_state;
				rankVo.winner = msg.win_league;
				
				//处理winlist
				rankVo.teamWinList = new List<long>();
				// teamNum counts zero entries; isBegin is false only when every entry is 0, so an
				// empty list also counts as not begun, while [0,0,5] gives 2 < 3 and true.
				int teamNum=0;
				for(int i=0;i<msg.second_war.Count;i++){
					long num = msg.second_war[i]; 
					rankVo.teamWinList.Add(num);
					if(num==0)
						teamNum++;
				}
				
				if(teamNum>=msg.second_war.Count){
					rankVo.isBegin = false;
				}else{//海选赛开始
					rankVo.isBegin = true;
				}
				// Pads the list to three entries because the window reads teamWinList[0..2]; a
				// single entry gets two zeros appended.
				for(int i=msg.second_war.Count;i<3;i++){
					rankVo.teamWinList.Add(0);
				}
				rankVo.allTeam = new List<FactionVo>();
				for(int i=0;i<msg.war_set.Count;i++){
					
					Proto.ProtoWarItem warVo = msg.war_set[i];
					// Every war entry yields exactly three FactionVo, with blank names for missing
					// leagues, so allTeam holds 3 × war_set.Count slots in window order.
					for(int j=0;j<3;j++){
						FactionVo factionVo = new FactionVo();
						if(j<warVo.league_set.Count){
							Proto.ProtoSyncLeague t=warVo.league_set[j];
							factionVo.index = t.league_index;
							factionVo.name = t.league_name;
							//加载胜利帮派
							if(rankVo.winner.Equals(factionVo.index)){
								rankVo.winnerName=factionVo.name;
							}
						}else{
							factionVo.name =  "";
						}
						rankVo.allTeam.Add(factionVo);
					}
				}
				FactionHegemontRankWindow.getInstance().setData(rankVo);
			}
		}
		/** 霸业霸主战组别淘汰赛信息 */
		public void sMapRank(int pageNow){
			Proto10400316 send = new Proto10400316();
			send.war_index = pageNow;
			con.sendMsg<Proto10400316>(send);
		}
		/** 霸业开启霸主 */
		public void sEnterHegeMont(){
			BaseCmd send = new BaseCmd(10400317);
			con.sendMsg<BaseCmd>(send);
		}
		private void rEnterHegeMont(object bc){
			ByteCode vo =(ByteCode)bc;
			if(vo.getErrorCode()==0){
				// Sends two menuOpen notifications, for faction and activity, then destroys the
				// rank window.
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction",-1,2,null,null));
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity",-1,2,null,null));
				FactionHegemontRankWindow.getInstance().destroy();
			}
		}
		/**玩家海选赛个人排名信息
	*/
		public void sPlayerInfoRank(int pageNow){
			Proto10400318 send = new Proto10400318();
			send.page_index = pageNow;
			con.sendMsg<Proto10400318>(send);
		}
		private void rPlayerInfoRank(object bc){
			ByteCode vo =(ByteCode)bc;
			if(vo.getErrorCode()==0){
				Proto50400318 msg = MsgUtil.unSerialize(vo.getBody(), typeof(Proto50400318)) as Proto50400318;
				int pageIndex = msg.page_index;
				int totalPage = msg.total_page;
				List<object> listArr = new List<object>();
				for(int i=0;i<msg.item_set.Count;i++){
					ProtoLWarItem item = msg.item_set[i];
					// Each reply row becomes a FubenRankVo; the row whose name equals the player's
					// nickname is all green, others take their league's color.
					FubenRankVo faction = new FubenRankVo();
					faction.index = item.item_rank;
					faction.name = item.item_name;
					faction.value = item.item_resource.ToString();
					faction.px = item.pixel_x;
					faction.py = item.pixel_y;
					if(faction.name == PlayerData.getInstance().data.nickname){
						faction.indexColor = Color.green;
						faction.valueColor = Color.green;
						faction.nameColor = Color.green;
					}else{
						faction.indexColor = HegemontUtil.getColorByFactionId(item.league_id);
						faction.valueColor  = HegemontUtil.getColorByFactionId(item.league_id);
						faction.nameColor  = HegemontUtil.getColorByFactionId(item.league_id);
					}
					faction.factionId = item.league_id;
					listArr.Add(faction);
				}
				// Rows are built even when the panel is closed, and then dropped.
				if(FubenRankPanel.instance==null)
					return;
				FubenRankPanel.instance.setRankType("page_data");
				FubenRankPanel.instance.setData(listArr);
				FubenRankPanel.instance.setBottomText("","","");
				FubenRankPanel.instance.setTitle(LanUtil.getValue("104828"),LanUtil.getValue("104836"),LanUtil.getValue("104830"));
				FubenRankPanel.instance.setTitleText(LanUtil.getValue("104837"),new Color(24f/255,1f,0f));	

			}
		}
		/**帮派海选赛个人排名信息
		*/
		private void rFactionInfoRank(object bc){
			ByteCode vo =(ByteCode)bc;
			if(vo.getErrorCode()==0){
				Proto80400341 msg = MsgUtil.unSerialize(vo.getBody(), typeof(Proto80400341)) as Proto80400341;
				// Stage 1 shows an image alert with the remaining time; otherwise an open rank
				// window only gets the countdown, and the ranking rows go to HegemontMyRankPanel
				// only when that window is closed.
				if(msg.stage_state==1){//海选赛未开始
					ImageOperaAlert.getInstance().setData(msg.left_time,UrlManager.GetImagesPath("activity/wordBossBegin.png"),150,44,true);
				}else{
					//倒计时
					if(FactionHegemontRankWindow.instance!=null){
						FactionHegemontRankWindow.instance.LeftTimeCountDown(msg.left_time);
					}else{
						int PerScore = msg.person_resource;
						int PerRank = msg.person_rank;
						
						List<object> arr = new List<object>();
						
						for(int i=0;i<msg.war_set.Count;i++){
							ProtoLWarItem item = msg.war_set[i];
							FubenRankVo faction = new FubenRankVo();
							faction.index = item.item_rank;
							faction.name = item.item_name;
							faction.value = item.item_resource.ToString();
							faction.indexColor = HegemontUtil.getColorByFactionId(item.league_id);
							faction.valueColor  = HegemontUtil.getColorByFactionId(item.league_id);
							faction.nameColor  = HegemontUtil.getColorByFactionId(item.league_id);
							faction.factionId = item.league_id;
							arr.Add(faction);
						}
				
						// Bottom text is given the personal score and rank from the reply.
						HegemontMyRankPanel.getInstance().setBottomText("1",PerScore.ToString(),PerRank.ToString());
						HegemontMyRankPanel.getInstance().setData(arr);
						if(PlayerData.getInstance().data.sceneId == 30201){//仙狱场景显示倒计时
							FubenCountDownPanel.getInstance().setXianYuData(string.Format(LanUtil.getValue("104838"),TimeTransform.getInstance().transSeconds5(msg.left_time)));
						}
					}
				}
			}
		}
		/**霸业战斗结束
		*/
		private void rFubenGameOver(object bc){
			ByteCode vo =(ByteCode)bc;
			if(vo.getErrorCode()==0){
				// Both in-fight panels are closed before the result is read.
				HegemontMyRankPanel.getInstance().destroy();//战斗结束
				FubenCountDownPanel.getInstance().destroy();
				Proto80400342 msg = MsgUtil.unSerialize(vo.getBody(), typeof(Proto80400342)) as Proto80400342;

				// Text id from war type and result, e.g. war_type 1 and fight_result 1 give
				// 100750+1+2 = 100753.
				int index =100750+msg.war_type+msg.fight_result*2;
				MyAlert.getInstance().showWindow(LanUtil.getValue(index), okEnterCallBack, LanUtil.getValue("104839"), null, 0, false, 24, 450, 250, 480, true);

			}
		}
		/// <summary>
		/// Confirming the alert sends sFubenExit.
		/// </summary>
		private void okEnterCallBack() {
			AppFacade.getInstance().SendNotification("sFubenExit");
		}

		/**跳转到min场景
		*/
		private void rCanJump(object bc){
			ByteCode vo =(ByteCode)bc;
			if(vo.getErrorCode()==0){
				Proto80400343 msg = MsgUtil.unSerialize(vo.getBody(), typeof(Proto80400343)) as Proto80400343;
				// Only jump_flag 1 triggers the effect; other values do nothing.
				if(msg.jump_flag==1){//跳转到min场景
					GlobalVar.thingContainer.genrateEffect();
				}
			}
		}
	}
}
