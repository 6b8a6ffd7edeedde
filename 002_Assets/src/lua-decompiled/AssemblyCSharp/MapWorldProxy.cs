/*
 * Sends the player's scene changes, teleports, main-city moves and map line requests to the server
 * and handles the replies. The constructor finds three RPC stubs by registered name, hooks their
 * response callbacks and listens for message 50400110. onSceneChange decodes that message, moves
 * the player, changes the scene when its id differs and may open NPC talk near an NPC. Requests go
 * either through the RPC stubs or as raw messages on the "default" connection. exitIng is shared
 * between sChangeSceneExit and the two handlers that clear it.
 */
using System;
using System.Collections.Generic;
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
	internal class MapWorldProxy : PureMVC.Patterns.Proxy
	{
		public static string NAME = "MapWorldProxy";

		private idlrpc.RPCCUHuman RPCCUHuman;

		private idlrpc.RPCC2mScene RPCC2mScene;

		private idlrpc.RPCM2cScene RPCM2cScene;

		/// <summary>
		/// While true, further sChangeSceneExit calls send nothing; only the NPC change response or
		/// a scene change message resets it.
		/// </summary>
		private bool exitIng = false;

		private IConnection con = ConnectionManager.getConnection("default");

		public MapWorldProxy() : base(NAME)
		{
			RPCCUHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as idlrpc.RPCCUHuman;
			RPCC2mScene = rpc.ObjectMgr.getRegisterBy("C2mScene") as idlrpc.RPCC2mScene;
			RPCM2cScene = rpc.ObjectMgr.getRegisterBy("M2cScene") as idlrpc.RPCM2cScene;
			// These hooks require the CUHuman and C2mScene stubs to be registered under those
			// names.
			RPCCUHuman.changeSceneOfNpc_response = changeSceneOfNpc_response;
			RPCC2mScene.getSceneBranch_response = getSceneBranch_response;
			RPCC2mScene.switchSceneBranch_response = switchSceneBranch_response;
			MsgUtil.addEventListener("50400110", onSceneChange);
		}

		private void switchSceneBranch_response(msg.RetCode msg)
		{
			if(msg.code == 0){
				// Only code 0 shows the message, built from currSceneId % 100 through
				// NumberToChinese (10402 gives 2). rChangeOK then reaches MapWorldWindow.ChangeOK
				// through the mediator.
				FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(115080),NumberUtil.NumberToChinese(MapConfig.currSceneId%100)));
				AppFacade.getInstance().SendNotification("rChangeOK");
			}
		}

		private void getSceneBranch_response(msg.SceneBranch msg)
		{
			// The mediator reads this body as List<int> and hands it to rMapLine on the window.
			AppFacade.getInstance().SendNotification("rMapLine", msg.mapIds);
		}

		private void changeSceneOfNpc_response(msg.RetCode msg)
		{
			// Clears the exit guard whatever the reply code, so a later exit can be requested
			// again.
			exitIng = false;
		}

		private void onSceneChange(object evt)
		{
			// These resets and the decoding run even when the message carries an error code.
			ShakeUtil.stopShake();
			exitIng = false;
			RolePlayer.getInstance().isSwim = false;
			Proto50400110 changeScene = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50400110)) as Proto50400110;
			FuBenUtil.isFirstEnter = changeScene.is_first_enter == 1;
			// On a nonzero error code only setCurrentMapNameLabel is sent, and player data and
			// position stay as they were.
			if ((evt as ByteCode).getErrorCode() == 0)
			{
				if (FuBenUtil.isZhenMoFuben(changeScene.scene_id))
				{
					TeachControl.Instance.Clean();
				}
				else
				{
					HookControl.Instance.Stop();
				}
				SkillIconPanel.getInstance().EnableSkill(true, true);
				// The new pixel position goes into both PlayerData and the live player object,
				// including _currentPoint, so code reading either sees the same place.
				PlayerData.getInstance().data.px = changeScene.pixel_x;
				PlayerData.getInstance().data.py = changeScene.pixel_y;
				PlayerData.getInstance().data.space_id = changeScene.space_id;
				if (GlobalVar.player != null)
				{
					GlobalVar.player.data.px = changeScene.pixel_x;
					GlobalVar.player.data.py = changeScene.pixel_y;
					GlobalVar.player._currentPoint.x = changeScene.pixel_x;
					GlobalVar.player._currentPoint.y = changeScene.pixel_y;
				}
				AppFacade.getInstance().SendNotification("updateMapLabel", changeScene.scene_id);
				if (changeScene.scene_id != 40003)
				{
					if (FactionWarInfoPanel.thisInstance!=null)
					{
						FactionWarInfoPanel.thisInstance.dispose();
					}
				}
				RolePlayer.getInstance().UnloadSceneEffect();
				// A different scene id reloads the world scene, tells the mediator to switch the
				// map and updates the view range. The same id means a move inside the current
				// scene, so the player stops walking and is placed at the new point.
				if (PlayerData.getInstance().data.sceneId != changeScene.scene_id)
				{
					PlayerData.getInstance().data.sceneId = changeScene.scene_id;
					GlobalVar.gameWorld.sceneChange(changeScene.scene_id, true);
					AppFacade.getInstance().SendNotification("rSceneChanged", changeScene.scene_id);
					SceneRange.updateViewRange(changeScene.pixel_x, changeScene.pixel_y);
				}
				else
				{
					RolePlayer.getInstance().stopWalking();
					RolePlayer.getInstance().setTilePoint(changeScene.pixel_x, changeScene.pixel_y);
					RolePlayer.getInstance().updateSceneXY();
				}
				AppFacade.getInstance().SendNotification("sOwnerPanel", false);
				openTalk();
			}
			AppFacade.getInstance().SendNotification("setCurrentMapNameLabel");
		}

		private void openTalk()
		{
			// Runs only when LastFubenID is below 20000 and WorldMapUtil.endPoint is not null.
			// sChangeSceneOfFree clears endPoint before its request, so arrivals from that call
			// skip this unless it is set again.
			if (FuBenUtil.getInstance().LastFubenID < 20000)
			{
				RoleData data = PlayerData.getInstance().data;
				Dictionary<string, object> npcs = MapUtil.getNpcs(data.sceneId) as Dictionary<string, object>;
				if (npcs != null && WorldMapUtil.endPoint != null)
				{
					foreach (string npcId in npcs.Keys)
					{
						Dictionary<string, object> npc = npcs[npcId] as Dictionary<string, object>;
						AnData anData = new AnData();
						// posX and posY are parsed from text, so non-numeric values throw.
						anData.px = int.Parse(npc["posX"].ToString());
						anData.py = int.Parse(npc["posY"].ToString());
						// Nearness is a square of under 100 pixels on each axis: player (500,300)
						// and NPC (560,390) differ by 60 and 90 and match. Every match sets
						// selectNpcId, so with several NPCs nearby the last one iterated stays
						// selected. The two listed ids are selected but open no talk.
						if (Math.Abs(data.px - anData.px) < 100 && Math.Abs(data.py - anData.py) < 100)
						{
							NpcTalkConfig.selectNpcId = int.Parse(npcId);
							if (NpcTalkConfig.selectNpcId != 801040012 && NpcTalkConfig.selectNpcId != 801040022)
								AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("npcTalk", 1, 0));
						}
					}
				}
			}
		}

		public void sChangeSceneExit(int id)
		{
			if (!exitIng){
				exitIng = true;
				if(GlobalVar.player!=null){
					GlobalVar.player.stopWalking();
				}
				msg.ObjId objId = new msg.ObjId();
				objId.objId = id;
				RPCCUHuman.changeSceneOfNpc_async(objId, 10);
			}
		}

		public void sChangeSceneEntry(int sceneId)
		{
			msg.SceneID sceneID = new msg.SceneID();
			sceneID.mapId = sceneId;
			sceneID.entryId = MapUtil.getEntryId(sceneId);
			RPCCUHuman.changeSceneOfEntry_async(sceneID, 10);
		}

		public void sGetScene()
		{
			// Sends only the command id, with no body.
			BaseCmd baseCmd = new BaseCmd(10400108);
			con.sendMsg(baseCmd);
		}

		public void sTransferToSpecialPosition(BaseVo vo)
		{
			Proto10400116 changeScene = new Proto10400116();
			changeScene.scene_id = vo.sceneId;
			changeScene.pixel_x = vo.posX;
			changeScene.pixel_y = vo.posY;
			// Scenes 40103 and 40113 both go to scene 40103 at pixel (2588,7420), whatever
			// position vo holds.
			if (changeScene.scene_id == 40103 || changeScene.scene_id == 40113)
			{
				changeScene.scene_id = 40103;
				changeScene.pixel_x = 2588;
				changeScene.pixel_y = 7420;
			}
			con.sendMsg(changeScene);
		}

		public void sTransferNewbie(BaseVo vo)
		{
			Proto10400111 changeScene = new Proto10400111();
			changeScene.scene_id = vo.sceneId;
			changeScene.pixel_x = vo.posX;
			changeScene.pixel_y = vo.posY;
			con.sendMsg(changeScene);
		}

		public void sEnterMainCity()
		{
			Proto11400151 enterFSMainCity = new Proto11400151();
			enterFSMainCity.scene_id = 10400;
			con.sendMsg(enterFSMainCity);
		}

		public void sLeaveMainCity()
		{
			BaseCmd baseCmd = new BaseCmd(10400115);
			con.sendMsg(baseCmd);
		}

		internal void sMapLine()
		{
			RPCC2mScene.getSceneBranch_async(10);
		}

		internal void sChangeBranch(int sceneId)
		{
			msg.Int request = new msg.Int();
			request.val = sceneId;
			RPCC2mScene.switchSceneBranch_async(request, 10);
		}

		internal void sChangeSceneOfFree(BaseVo vo)
		{
			WorldMapUtil.endPoint = null;
			msg.SceneInfo sceneInfo = new msg.SceneInfo();
			msg.SceneID sceneID = new msg.SceneID();
			// Integer division rounds the scene id down to its hundred, e.g. 40113 gives entry
			// 40100; pixels are divided by the cell size to give cell coordinates.
			sceneID.entryId = vo.sceneId / 100 * 100;
			sceneID.mapId = vo.sceneId;
			sceneInfo.sceneId = sceneID;
			sceneInfo.x = vo.posX / MapConfig.cellWidth;
			sceneInfo.y = vo.posY / MapConfig.cellHeight;
			RPCCUHuman.changeSceneOfFree_async(sceneInfo, 10);
		}

		internal void sQuickReach(BaseVo vo)
		{
			msg.SceneInfo sceneInfo = new msg.SceneInfo();
			msg.SceneID sceneID = new msg.SceneID();
			sceneID.entryId = vo.sceneId / 100 * 100;
			sceneID.mapId = vo.sceneId;
			sceneInfo.sceneId = sceneID;
			sceneInfo.x = vo.posX / MapConfig.cellWidth;
			sceneInfo.y = vo.posY / MapConfig.cellHeight;
            // Same request as sChangeSceneOfFree plus the task flag from vo, but endPoint is left
            // untouched.
            sceneInfo.flag = vo.istask;
			RPCCUHuman.changeSceneOfFree_async(sceneInfo, 10);
		}
	}
}
