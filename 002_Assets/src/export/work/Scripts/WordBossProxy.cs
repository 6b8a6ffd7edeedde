/*
 * PureMVC proxy for the world boss activity. The constructor takes the shared connection and
 * registers one handler per server message id. sEnterWorldBoss sends the enter request, and the
 * replies drive the rank panel, the countdown, the win/lose banner, the boss skill tips and the
 * fire-wall scene effect. Every handler ignores a message whose error code is nonzero. The static
 * FuBenUtil.isBeginWorldBoss flag and the repeating WorldBossUtil.checkJump timer are switched
 * here.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using Proto;
using AssemblyCSharp;

public class WordBossProxy : Proxy {
	public static string NAME = "WordBossProxy";
	private IConnection con;
	/// <summary>
	/// Result banner created by overTime and destroyed by disImage, so only the most recent banner
	/// is referenced.
	/// </summary>
	private SimpleBg bg;

	public WordBossProxy():base(NAME){
		con = ConnectionManager.getConnection();

		MsgUtil.addEventListener("50401010",rEnterWorldBoss);
		MsgUtil.addEventListener("80401010",upgradeHangInfo);
		MsgUtil.addEventListener("80401011",readyTime);
		MsgUtil.addEventListener("80401012",overTime);
		MsgUtil.addEventListener("80401013",doingTime);
		MsgUtil.addEventListener("80400219",onBossSkillTip);
	}

	//boss使用技能后头顶上的提示
	void onBossSkillTip(object bc){
		if((bc as ByteCode).getErrorCode() != 0) return;

		Proto80400219 data = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto80400219)) as Proto80400219;
		WorldBossUtil.showBossSkillTip(data.text_id.ToString());
	}

	public void sEnterWorldBoss(){
		BaseCmd cmd = new BaseCmd(10401010);
		con.sendMsg(cmd);
	}

	void rEnterWorldBoss(object bc){
		if((bc as ByteCode).getErrorCode() == 0){
			// The activity menu is opened before the body is parsed, so it opens on any successful
			// reply.
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("activity",-1,2));

			Proto50401010 data = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto50401010)) as Proto50401010;
			// A ready_time of 0 means the fight has already begun. This path only ever sets the
			// flag to true; readyTime is what clears it.
			if(data.ready_time == 0){
				FuBenUtil.isBeginWorldBoss = true;
			}
		}
	}
	
	public void upgradeHangInfo(object bc){
		if((bc as ByteCode).getErrorCode() == 0){
			Proto80401010 data = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto80401010)) as Proto80401010;
			List<object> list = new List<object>();

			// The panel is created when no instance exists, because the lines below write through
			// FubenRankPanel.instance.
			if(FubenRankPanel.instance == null) FubenRankPanel.getInstance().show(true);
		
			FubenRankVo vo;
			string str = PlayerData.getInstance().data.nickname;//自己的名字（不是主角的名字）
			ProtoWorldBossRank bossRank;
			int len = data.rank_list.Count;
			for(int i=0;i<len;++i){
				bossRank = data.rank_list[i];
				vo = new FubenRankVo();
				vo.index = bossRank.rank;
				// The player's own row is found by comparing nicknames, and only that name gets
				// wrapped in colour markup.
				if(str == bossRank.role_name){
					vo.name = "[00ff00]" + bossRank.role_name + "[-]";
				}else{
					vo.name = bossRank.role_name;
				}
				vo.value = bossRank.score.ToString();
				vo.playerID = bossRank.role_id;
				list.Add(vo);
			}

			FubenRankPanel.fieldNum = data.field_num;

			FubenRankPanel.instance.setRankType("all_data");
			FubenRankPanel.instance.setData(list);
			
			// With no self_rank the ranking list is still shown, but the bottom line keeps its
			// previous text.
			if(data.self_rank == null) return;
			// A rank of 0 shows as an empty rank string; for example, rank 0 with score 350 gives
			// the bottom line "", nickname, "350".
			string st = data.self_rank.rank == 0 ? "" : data.self_rank.rank.ToString();
			FubenRankPanel.instance.setBottomText(st,PlayerData.getInstance().data.nickname,data.self_rank.score.ToString());
		}
	}

	void doingTime(object bc){
		if((bc as ByteCode).getErrorCode() == 0){
			Proto80401013 data = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto80401013)) as Proto80401013;
			// Unlike readyTime and upgradeHangInfo, this handler does not create the panel, so
			// countdown ticks are dropped while the panel is closed.
			if(FubenRankPanel.instance == null) return;
			FubenRankPanel.instance.setCountDownTxt(data.left_time);
		}
	}

	void overTime(object bc){
		if((bc as ByteCode).getErrorCode() == 0){
			Proto80401012 data = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto80401012)) as Proto80401012;

			bg = UICreate.create<SimpleBg>(DataUtils.getMainUIGo,-6,20);
			// Type 1 shows the win image and sound; any other type shows the lose pair.
			if(data.type == 1){
				bg.Url = UrlManager.GetImagesPath("activity/worldBosssheng.png");
				AudioManager.play("world_boss_win",false);
			}else{
				bg.Url = UrlManager.GetImagesPath("activity/worldBossbai.png");
				AudioManager.play("world_boss_lose",false);
			}
			bg.setSize(320,41);

			// disImage runs later through the frame timer, destroying the banner and stopping the
			// checkJump timer.
			FrameTimerManager.getInstance().add(300,1,disImage);
		}
	}

	void disImage(){
		GameObject.Destroy(bg.gameObject);
		// Stops the repeating checkJump callback that readyTime registered.
		FrameTimerManager.getInstance().remove(WorldBossUtil.checkJump);
	}

	/// <summary>
	/// Sets up the rank panel titles and starts the jump check. It then either places the fire-wall
	/// effect under thing id 40001 and shows a countdown alert (ready_time nonzero), or removes
	/// that same id and closes the alert (ready_time 0).
	/// </summary>
	void readyTime(object bc){
		if((bc as ByteCode).getErrorCode() == 0){
			Proto80401011 data = MsgUtil.unSerialize((bc as ByteCode).getBody(),typeof(Proto80401011)) as Proto80401011;

			if(FubenRankPanel.instance == null) FubenRankPanel.getInstance().show(true);
			FubenRankPanel.instance.setTitle(LanUtil.getValue("105200"),LanUtil.getValue("105201"),LanUtil.getValue("105202"));
			FubenRankPanel.instance.setTitleText(LanUtil.getValue("105203"),new Color(1,1,1));

			//无论是否在世界boss中,都要定时请求要不要跳
			FrameTimerManager.getInstance().add(30,-1,WorldBossUtil.checkJump);

			if(data.ready_time != 0){
				FuBenUtil.isBeginWorldBoss = false;

				ExitData data2 = new ExitData();
				data2.roleId = 40001L;
				data2.sceneId = PlayerData.getInstance().data.sceneId;
				data2.kind = AnKind.EFFECT;
				data2.category = "sceneEffect";
				data2.srcCid = "System_Firewall";
				data2.px = 1190;
				data2.py = 450;
				ThingUtil.add( new FireWallEffect(){data = data2 } );

				ImageOperaAlert.getInstance().setData(data.ready_time,UrlManager.GetImagesPath("activity/wordBossBegin.png"),132,44,true);
			}else{
				FuBenUtil.isBeginWorldBoss = true;
				// Uses the same id as roleId in the ExitData above, so this removes the fire-wall
				// effect that was added earlier.
				ThingUtil.removeThing(40001L);
				GlobalVar.thingContainer.genrateEffect();
				ImageOperaAlert.getInstance().dispose();
			}
		}
	}
}
