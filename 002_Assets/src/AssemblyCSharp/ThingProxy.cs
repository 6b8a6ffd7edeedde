/*
 * Turns scene messages from the server into client-side game objects and state. The constructor
 * binds one private handler to each callback slot of the registered "M2cScene" RPC object, and the
 * handlers then build player, monster, NPC, drop and pet data and pass it to ThingUtil, FightPlay,
 * BuffManager and the facade's notifications. A scene change that arrives before the scene is
 * ready (GlobalVar.isSceneEnter false) is stored in tempPkEnterScene. screenComplete must be
 * called once the scene's resources are loaded: it unblocks the default connection and replays the
 * stored entities. HP updates do not act on arrival; they are queued in updateHpList and drained a
 * few per frame by onUpdateHp.
 */
using System;

using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
namespace AssemblyCSharp
{
	// 代理
	class ThingProxy : Proxy
	{
		/// <summary>
		/// Name passed to the PureMVC Proxy base; the facade registers and retrieves this proxy
		/// under this key.
		/// </summary>
		public static string NAME = "ThingProxy";

		
		/// <summary>
		/// Taken in the constructor; the handlers below call
		/// ConnectionManager.getConnection("default") again instead of reading this field.
		/// </summary>
		private IConnection con;
		
		public static bool light = false;
		
		/// <summary>
		/// Maximum number of queued HP messages onUpdateHp handles per call; 20 queued messages are
		/// drained over four calls as 6, 6, 6, 2.
		/// </summary>
		private const int updateHpMax = 6;
		/// <summary>
		/// FIFO queue shared by rUpdateHp (appends) and onUpdateHp (removes from the front).
		/// </summary>
		private List<CombatHp> updateHpList = new List<CombatHp>();
		
		/// <summary>
		/// Read only by DelaySetCollection, which does nothing while this is null.
		/// </summary>
		private ThingPlayer collectPlayer;
		
		/// <summary>
		/// Localized strings are read once, when the class is first initialized; itemName holds the
		/// comma-separated pieces of one entry.
		/// </summary>
		private static string[] itemName = LanUtil.getValue(110006).Split(',');
		private static string type_0 = LanUtil.getValue(110000);
		private static string type_2 = LanUtil.getValue(110001);
		private static string type_3 = LanUtil.getValue(110002);
		private static string type_4 = LanUtil.getValue(110003) + " ";
		private static string type_5 = LanUtil.getValue(110004);
		private static string type_6 = LanUtil.getValue(110005);
		private static string type_9 = LanUtil.getValue(110017);
		private static long role_id = 0L;
		
		/// <summary>
		/// Gets the connection, wires every server callback to a handler here, then registers
		/// onUpdateHp with the frame timer so HP packets are processed in batches. The registry
		/// lookup uses "as", so if the registry returns null or another type, the first assignment
		/// below throws.
		/// </summary>
		public ThingProxy() : base(NAME)
		{
            // 获得链接
            this.con = ConnectionManager.getConnection("default");
			
			// 注册远程消息
			idlrpc.RPCM2cScene scene = rpc.ObjectMgr.getRegisterBy("M2cScene") as idlrpc.RPCM2cScene;
			// Each assignment replaces the delegate the RPC object held, so the most recently
			// constructed ThingProxy receives all of these callbacks.
			scene.changeScene = this.rChangeScene;
			scene.enterScreen = this.rEnterScreen;
			scene.leaveScreen = this.rLeaveScreen;
			scene.readySkill = this.rReadySkill;
			scene.updateHp = this.rUpdateHp;
			scene.updateEffect = this.rUpdateEffect;
			scene.move = this.rMove;
			scene.playSkill = this.rPlaySkill;
			scene.updateState = this.rUpdateState;
			scene.updateLevel = this.rUpdateLevel;
			scene.updateHumanShow = this.rUpdateHumanShow;
			scene.SkillWarning = this.rSkillWarning;
			scene.SkillWarningResult = this.rSkillWarningResult;
			scene.eventDead = this.rEventDead;
			scene.updateCombatAttr = this.rUpdateCombatAttr;
			scene.updateBossDropOwner = this.rUpdateBossDropOwner;
			scene.updateBoxOwner = this.rUpdateBoxOwner;
			scene.updateBoxTime = this.rUpdateBoxTime;
			scene.updateThunderstreak = this.rUpdateThunderstreak;
			scene.updateObjAttr = this.rUpdateObjAttr;
			scene.updateAttackObj = this.rUpdateAttackObj;
			scene.eventBeAttack = this.rEventBeAttack;
			//做刷新怪物血量的优化
			FrameTimerManager.getInstance().add(1, 0, onUpdateHp);
		}

		/// <summary>
		/// Passes the combat attribute message straight to PlayerData without checking whose
		/// attributes they are.
		/// </summary>
		private void rUpdateCombatAttr(rpc.Context cont, msg.CombatAttr msg)
		{
			PlayerData.getInstance().parseCombatAttr(msg);
		}
		
		/** 切换场景 */
		
		private PkEnterScene tempPkEnterScene = null;
		/// <summary>
		/// Handles a scene or line change: updates global map state, resets the local player's
		/// movement, then either repositions the player within the same scene or loads a new one.
		/// Last, it spawns the other objects now or defers them to screenComplete.
		/// </summary>
		private void rChangeScene(rpc.Context cont, msg.PkEnterScene msg)
		{
			// A nonzero code returns before anything is touched, so the client stays in its
			// current scene.
			if (msg.code != 0)
			{
				return;
			}
			MapConfig.entryId = msg.sceneInfo.sceneId.entryId;
			ShakeUtil.stopShake();
			RolePlayer player = RolePlayer.getInstance();
			player.isSwim = false;
			player.stopJumping();
			int mapId = msg.sceneInfo.sceneId.mapId;
			// Compared before currSceneId is overwritten below; doing it afterwards would always
			// yield true.
			bool isEqualSceneId = MapConfig.currSceneId == mapId;
            bool isHefuFuben = FuBenUtil.isCheckCouple(mapId);

            MapConfig.currSceneId = mapId;
            
            if (isHefuFuben)
            {
                AppFacade.getInstance().SendNotification("fubenEnter");
            }
			// Only one of these runs: TeachControl is cleaned for maps isZhenMoFuben accepts,
			// otherwise HookControl is stopped unless the map is an arena.
			if (FuBenUtil.isZhenMoFuben(mapId))
			{
				TeachControl.Instance.Clean();
			}
			else if (!FuBenUtil.isArenaMap())
			{
				HookControl.Instance.Stop();
			}
			// Server coordinates are converted to pixels once and written to both PlayerData and
			// the live player's current point.
			int px = MapUtil.getPixelPointX(msg.sceneInfo.x);
			int py = MapUtil.getPixelPointY(msg.sceneInfo.y);
			PlayerData.getInstance().data.px = px;
			PlayerData.getInstance().data.py = py;
			// The live player may not exist yet, so only PlayerData is updated in that case.
			if (GlobalVar.player != null)
			{
				GlobalVar.player._currentPoint.x = px;
				GlobalVar.player._currentPoint.y = py;
			}
			AppFacade.getInstance().SendNotification("updateMapLabel", mapId);
			RolePlayer.getInstance().UnloadSceneEffect();
			// 同一个场景,切换线路
			if (MapUtil.isEqualScene(PlayerData.getInstance().data.sceneId, mapId)) {
				PlayerData.getInstance().data.sceneId = mapId;
				if (!isEqualSceneId)
				{
					GlobalVar.gameWorld.changeLineCelar();
					GlobalVar.thingContainer.sceneChanged();
					GameCopyManager.getInstance().curInfoMapID = 0;
				}
				else
				{
					//仅仅同地图移动
					ThingUtil.removeDynamicThing();
				}
				
				// The player is stopped, placed at the new tile point and redrawn in that order,
				// so a walk in progress does not continue from the old position.
				player.stopWalking(); // 停止
				player.setTilePoint(px, py); // 设置
				player.updateSceneXY(); // 重绘
                // Resumes the world-map route toward its stored destination, but only in normal
                // scenes and only when a destination is set.
                if (WorldMapUtil.endPoint != null && FuBenUtil.isNormalScene())
                {
                    WorldMapUtil.moveTo(WorldMapUtil.endPoint);
                }
			}
			// 不同的场景
			else {
				// Blocks the default connection while the new scene loads; screenComplete is the
				// call that sets it back to false.
				ConnectionManager.getConnection("default").setBlock(true);
				PlayerData.getInstance().data.sceneId = mapId;
				GlobalVar.gameWorld.sceneChange(mapId, true);
				AppFacade.getInstance().SendNotification("rSceneChanged", mapId);
				SceneRange.updateViewRange(px, py);
			}
			// If the scene is already entered, the others in this message spawn immediately.
			// Otherwise the message is kept for screenComplete; only one is kept, so a second
			// deferred change replaces the first.
			if (GlobalVar.isSceneEnter)
			{
				rEnterScreen(null, msg.others);
			}
			else
			{
				tempPkEnterScene = msg;
			}
			AppFacade.getInstance().SendNotification("sOwnerPanel", false);
			// Runs after the new sceneId is stored, because openTalk reads NPCs for PlayerData's
			// sceneId.
			openTalk();
			AppFacade.getInstance().SendNotification("setCurrentMapNameLabel");
			AppFacade.getInstance().SendNotification("rEnterSpanScene", FuBenUtil.isSpanvade());
			CameraControl.Instance.isChangeScene = true;
            AppFacade.getInstance().SendNotification("sGetbosslist");
            AppFacade.getInstance().SendNotification("changeSceneRefreshTaskAndTeam");
		}
		/** 同通告选择NPC对话 */
		private void openTalk ()
		{
			// Auto-opens NPC talk after arriving next to an NPC; skipped when LastFubenID is 20000
			// or more, when the scene has no NPC table, or when no world-map destination is set.
			if (FuBenUtil.getInstance().LastFubenID < 20000)
			{
				RoleData role = PlayerData.getInstance().data;
				Dictionary<string, object> dic = MapUtil.getNpcs(role.sceneId) as Dictionary<string, object>;
				if (dic == null || WorldMapUtil.endPoint == null) {
					return;
				}
				foreach (string npcId in dic.Keys)
				{
					Dictionary<string, object> data = dic[npcId] as Dictionary<string, object>;
					AnData npc = new AnData();
					// Config positions are parsed with int.Parse, which throws on a missing or
					// non-numeric value.
					npc.px = int.Parse(data["posX"].ToString());
					npc.py = int.Parse(data["posY"].ToString());
					// Both axes must be under 100 pixels: role (500,500) and NPC (560,420) give 60
					// and 80, so this NPC matches. Every match overwrites selectNpcId, so the last
					// matching key in dictionary order wins.
					if (Math.Abs(role.px - npc.px) < 100 && Math.Abs(role.py - npc.py) < 100)
					{
						NpcTalkConfig.selectNpcId = int.Parse(npcId);
						// These two NPC ids are still stored as selected but never open the talk
						// panel.
						if (NpcTalkConfig.selectNpcId != 801040012 &&
						    NpcTalkConfig.selectNpcId != 801040022)
							AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("npcTalk", 1));
					}
				}
			}
		}
		
		
		
		
		
		/** 场景内资源准备完毕 */
		public void screenComplete()
		{
            // Releases the block set in rChangeScene; the scene loader must call this method, or
            // the default connection stays blocked.
            ConnectionManager.getConnection("default").setBlock(false);
			
			// Replays the stored entities once and clears the field so a later call cannot spawn
			// them twice.
			if (tempPkEnterScene != null)
			{
				rEnterScreen(null, tempPkEnterScene.others);
				tempPkEnterScene = null;
			}
		}
		
		/** 进入场景 */
		private void rEnterScreen(rpc.Context cont, msg.PkShowInfoArray msg) {
			// 添加玩家
			for (int i = 0; i < msg.human.Count; i++) {
				otherUserEnter(msg.human[i]);
			}
			// 添加怪物
			for (int i = 0; i < msg.monster.Count; i++) {
				monsterEnter(msg.monster[i]);
			}
			// 添加掉落物
			for (int i = 0; i < msg.box.Count; i++) {
				onDropItem(msg.box[i]);
			}
			// 添加NPC
			for (int i = 0; i < msg.npc.Count; i++) {
				npcEnter(msg.npc[i]);
			}
		}
		
		/** 怪物进入 */
		private void monsterEnter(PkShowMonster msg)
		{
			// Builds monster data from the server's base info, then overlays values from the
			// "robot" config entry keyed by the monster's occ id.
			AnData anData = new AnData();
			anData.roleId = (long)msg.baseInfo.objId;
			anData.cid = msg.baseInfo.occ.ToString();
			anData.nickname = msg.baseInfo.name;
			anData.lvl = msg.baseInfo.level;
			anData.sceneId = Convert.ToInt32(MapConfig.currSceneId);
			anData.px = MapUtil.getPixelPointX(msg.baseInfo.curX);
			anData.py = MapUtil.getPixelPointY(msg.baseInfo.curY);
			anData.moveSpeed = msg.baseInfo.speed;
			anData.dir = msg.baseInfo.direction;
			anData.hp = msg.baseInfo.curHp;
			anData.maxHp = msg.baseInfo.maxHp;
			anData.mp = msg.baseInfo.curMp;
			anData.maxMp = msg.baseInfo.maxMp;
			anData.attackSpeed = msg.baseInfo.attackSpeed;
			anData.camp = msg.baseInfo.camp;
			anData.kind = AnKind.MONSTER;
			
			
			// 读取robot配置中该怪物的数据
			object robot_json = ConfigManager.getInstance().getMiniJson("robot");
			object robot_id = JsonUtil.getMiniObject(robot_json, anData.cid);
			// The config name replaces the name the server sent.
			anData.nickname = JsonUtil.getString(robot_id, "name");
			anData.effect = JsonUtil.getStringNull(robot_id, "effect");
			anData.effectHook = JsonUtil.getStringNull(robot_id, "effect_hook");
			// When the monster's own entry has no effect, a second lookup is made with the key
			// built from anData.srcCid plus ".effect".
			if (anData.effect == null)
			{
				anData.effect = JsonUtil.getStringNull(robot_json, anData.srcCid + ".effect");
			}

			// 缩放
			object scale = JsonUtil.getMiniObject(robot_id, "scale");
            // Scale is uniform: a config value of 1.5 gives Vector3(1.5, 1.5, 1.5); float.Parse
            // throws on a non-numeric value.
            if (scale != null)
            {
                anData.scale = Vector3.one * float.Parse(scale.ToString());
            }
			// 材质
			scale = JsonUtil.getMiniObject(robot_id, "material");
			if (scale != null)
			{
				anData.material = scale.ToString();
			}
			// 模型
			scale = JsonUtil.getMiniObject(robot_id, "model_src");
			if (scale != null)
			{
				anData.modelSrc = scale.ToString();
			}
			// 头像
			scale = JsonUtil.getMiniObject(robot_id, "head_src");
			if (scale != null)
			{
				// Without head_src, the head image falls back to srcCid.
				anData.headSrc = scale.ToString();
			}
			else
			{
				anData.headSrc = anData.srcCid;
			}
			// 是否BOSS
			scale = JsonUtil.getMiniObject(robot_id, "boss");
			if (scale != null)
			{
				anData.boss = Convert.ToInt32(scale);
				// Only boss values 1, 5 and 6 are registered with BossManager; other nonzero
				// values are only stored.
				if (anData.boss == 1 || anData.boss == 5 || anData.boss == 6)
				{
					BossManager.setTiredBoss(anData.roleId, anData.boss);
				}
			}
			// 是否允许点击选择
			scale = JsonUtil.getMiniObject(robot_id, "no_select");
			if (scale != null)
			{
				// The mere presence of no_select disables selection, whatever its value; repelled
				// and hurt below work the same way.
				anData.canSelect = false;
			}
			// 是否对攻击者进行方向设置
			scale = JsonUtil.getMiniObject(robot_id, "repelled");
			if (scale != null)
			{
				anData.repelled = false;
			}
			// 怪是否受伤
			scale = JsonUtil.getMiniObject(robot_id, "hurt");
			if (scale != null)
			{
				anData.hurt = false;
			}
			// 怪的气泡
			scale = JsonUtil.getMiniObject(robot_id, "anger");
			if (scale != null)
			{
				anData.anger = Convert.ToInt32(scale);
			}
			// 死亡动画
			anData.deadType = JsonUtil.getInt(robot_id, "dead");
			anData.deadslowspeed = JsonUtil.getFloat(robot_id, "deadslowspeed");
			anData.deadslowtime = JsonUtil.getInt(robot_id, "deadslowtime");
			anData.deadSoundType = JsonUtil.getInt(robot_id, "dead_sound");
			anData.bornType = JsonUtil.getInt(robot_id, "born");
			// 怪的气泡
			anData.anger = JsonUtil.getInt(robot_id, "anger");
			
			// 怪物模型方向固定
			scale = JsonUtil.getMiniObject(robot_id, "fixed_dir");
			if (scale != null)
			{
				// A fixed direction replaces the direction the server sent.
				anData.fixedDir = true;
				anData.dir = Convert.ToInt32(scale);
			}
			
			// 车车
			if (anData.league_name == PlayerData.getInstance().data.nickname)
			{
				// Remembers this object's id as the local player's car when its league_name equals
				// the local nickname.
				DeliveryData.myCar = anData.roleId;
			}
			
			// 火蚁车
			if (anData.srcCid == "506000016") {
				// One specific srcCid goes to addFlowerCar; otherwise a boss value of 0 selects
				// addNewObj and any other value selects addAnimal.
				ThingUtil.addFlowerCar(anData);
			}
			else if (anData.boss == 0)
			{
				ThingUtil.addNewObj(anData);
			}
			else
			{
				ThingUtil.addAnimal(anData);
			}
		}
		
		/** NPC进入 */
		private void npcEnter(PkShowNpc msg)
		{
			// Starts from the config-based data for the NPC's occ id, then applies the server's
			// position, direction and type.
			AnData npcData = ThingUtil.createAnData(msg.baseInfo.occ.ToString());
			// 优先取怪物数据
			if (msg.monsterOcc > 0)
			{
				// A positive monsterOcc takes the display name from that monster's robot entry.
				object robot = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("robot"), msg.monsterOcc.ToString());
				npcData.nickname = JsonUtil.getString(robot, "name");
			}
            npcData.roleId = (long)msg.baseInfo.objId;
            npcData.reliveTm = (long)msg.reliveTm;
            npcData.kind = AnKind.NPC;
            npcData.px = MapUtil.getPixelPointX(msg.baseInfo.curX);
            npcData.py = MapUtil.getPixelPointY(msg.baseInfo.curY);
            npcData.dir = msg.baseInfo.direction;
            npcData.attackSpeed = msg.baseInfo.attackSpeed;
            npcData.npcType = msg.npcType;
            // Type 10 NPCs face a fixed direction of 80, carry marriage ids and times, and are
            // named "name otherName", e.g. "A B".
            if (npcData.npcType == 10)
            {
                npcData.dir = 80;
                npcData.marryUuid = msg.uuid;
                npcData.marrystartTm = msg.startTm;
                npcData.marryoverTm = msg.overTm;
                npcData.nickname = string.Format("{0} {1}", msg.name, msg.otherName);
            }
            // This one cid becomes a ThunderPlayer, and only while shield effect 0 is off; with it
            // on, the NPC is not added at all.
            if (npcData.cid == "810010098")
            {
                if (!SettingVO.getShieldEffect(0))
                {
                    ThunderPlayer up = ThingUtil.addThunder(npcData);
                    up.updateInView();
                }
            }
            else if (npcData.npcType == 10)
            {
                ThingUtil.addMarryNpcPlayer(npcData);
            }
            else
            {
                ThingUtil.addNpc(npcData);
            }
		}
		
		/** 用户进入 */
		private void otherUserEnter(PkShowHuman msg) {
			// Builds UsData for a human from base info and its show block: appearance, faction,
			// server, fashion, equipment, mount and pet.
			UsData usData = new UsData();
			usData.roleId = (long)msg.baseInfo.objId;
			usData.nickname = msg.baseInfo.name;
			usData.lvl = msg.baseInfo.level;
			usData.occCareer = msg.baseInfo.occ;
			usData.sceneId = Convert.ToInt32(MapConfig.currSceneId);
			usData.px = MapUtil.getPixelPointX(msg.baseInfo.curX);
			usData.py = MapUtil.getPixelPointY(msg.baseInfo.curY);
			usData.moveSpeed = msg.baseInfo.speed;
			usData.dir = msg.baseInfo.direction;
			usData.category = "roles";
			usData.kind = AnKind.USER;
			usData.repelled = false;
			usData.hp = msg.baseInfo.curHp;
			usData.maxHp = msg.baseInfo.maxHp;
			usData.mp = msg.baseInfo.curMp;
			usData.temId = msg.show.teamId;
			usData.psid = msg.show.psId;
			usData.maxMp = msg.baseInfo.maxMp;
			usData.titleid = msg.show.title;
			usData.colorId = msg.show.redName;
			
			usData.designation = msg.show.designation; // 称号
			usData.attackSpeed = msg.baseInfo.attackSpeed;
			usData.offline = msg.show.offline; // 是否下线
			usData.camp = msg.baseInfo.camp; // 阵营
			usData.pkArenaRank = msg.show.pkArenaRank;
			usData.sitState = msg.show.sitState;
			usData.companionName = msg.show.companionName;
			usData.companionOcc = msg.show.companionOcc;
			usData.intimacy = msg.show.intimacy;
			// Either ownership flag equal to 1 sets headIcon to 1.
			if (msg.bossOwner == 1 || msg.boxOwner == 1) {
				usData.headIcon = 1;
			}
			// A hide value of 0 means fashion is shown.
			usData.isShowFahion = msg.show.hide == 0;
			
			usData.serverVO.platform = msg.show.platform;
			usData.serverVO.serverName = msg.show.serverName;
			usData.serverVO.psid = msg.show.psId;
			usData.factionVo.position = msg.show.factionPos;
			usData.factionVo.name = msg.show.faction;
			usData.occStep = msg.show.occStep;
			usData.GangGas = msg.show.gangGas;
			usData.girlGodRide = msg.show.petRide;
			usData.girlGodId = msg.show.girlGod;
			usData.changeShape = msg.show.changeShape;
			FashionVO fv = null;
			// 衣服
			if (msg.show.coatId != 0) {
				fv = new FashionVO();
				fv = FashionManager.GetInstance().RetrunFashionVo(msg.show.coatId, usData.career);
                // A fashion id with no matching FashionVO leaves its part out instead of adding a
                // null entry.
                if (fv != null)
                {
                    usData.fashionList.Add(ToolUtil.PART_CLOTH, fv);
                }
			}
			// 武器
			if (msg.show.weaponId != 0) {
				fv = new FashionVO();
				fv = FashionManager.GetInstance().RetrunFashionVo(msg.show.weaponId, usData.career);
                if (fv != null)
                {
                    usData.fashionList.Add(ToolUtil.PART_WEAPON_1, fv);
                }
            }
			// 手甲
			if (msg.show.armId != 0) {
				fv = new FashionVO();
				fv = FashionManager.GetInstance().RetrunFashionVo(msg.show.armId, usData.career);
                if (fv != null)
                {
                    usData.fashionList.Add(ToolUtil.PART_WEAPON_2, fv);
                }
            }
			
			EquipVO ev;
			// 衣服
			if (msg.show.cloth != 0) {
				ev = new EquipVO() ;
				ev = ev.getInstanceEquipVo(ev, msg.show.cloth.ToString());
				ev.index = ToolUtil.PART_CLOTH;
				usData.equipList.Add(ToolUtil.PART_CLOTH, ev);
			}
			//武器
			if (msg.show.weaponMain != 0) {
				ev = new EquipVO() ;
				ev = ev.getInstanceEquipVo(ev, msg.show.weaponMain.ToString());
				ev.index = ToolUtil.PART_WEAPON_1;
				usData.equipList.Add(ToolUtil.PART_WEAPON_1, ev);
			}
			//副武器
			if (msg.show.weaponExtend != 0) {
				ev = new EquipVO() ;
				ev = ev.getInstanceEquipVo(ev, msg.show.weaponExtend.ToString());
				ev.index = ToolUtil.PART_WEAPON_2;
				usData.equipList.Add(ToolUtil.PART_WEAPON_2, ev);
			}
			//翅膀
			if (msg.show.wing > 0) {
				usData.wingId = msg.show.wing;
			}
			//手甲
			if (msg.show.shouhu != 0) {
				ev = new EquipVO() ;
				ev = ev.getInstanceEquipVo(ev, msg.show.shouhu.ToString());
				ev.index = ToolUtil.PART_CUFF;
				usData.equipList.Add(ToolUtil.PART_CUFF, ev);
			}
			//足迹
			if (msg.show.footprint != 0) {
				ev = new EquipVO() ;
				ev = ev.getInstanceEquipVo(ev, msg.show.footprint.ToString());
				ev.index = ToolUtil.PART_FOOT;
				usData.equipList.Add(ToolUtil.PART_FOOT, ev);
			}
			
			
			// 取出职业性别对应的模型编号
			usData.srcCid = AnUtil.getUserCId(usData.career, usData.gender);
			
			// Only the mount's srcCid and kind are filled; the rest of its setup is left to the
			// objects that use it.
			if (msg.show.mount > 0) {
				MountsData mountsData = new MountsData();
				mountsData.srcCid = msg.show.mount.ToString();
				mountsData.kind = AnKind.MOUNTS;
				usData.mountsData = mountsData;
			}
			
			if (msg.show.pet > 0) {
				// The pet is created and added to the scene before its owner is added below.
				usData.petId = petEnter(msg.show.pet, usData.roleId);
			}
            // The local player is never added as another user; for other users in PK maps, a head
            // display notification follows.
            if (usData.roleId != PlayerData.getInstance().data.roleId)
            {
                ThingUtil.addUser(usData);
                if (FuBenUtil.isPKMap())
                {
                    AppFacade.getInstance().SendNotification("showNpcHead", usData);
                }
            }
			// The local player also returns before the walk command below.
			if (usData.roleId == PlayerData.getInstance().data.roleId) {
				return;
			}
			// Sends the new user walking from its spawn point toward the server's destination,
			// converted to pixels.
			ThingUtil.thingMove(usData.roleId, new ArrayList(){new Vector2(MapUtil.getPixelPointX(msg.baseInfo.desX), MapUtil.getPixelPointY(msg.baseInfo.desY))}, 1);
		}
		// 掉落物进入场景
		private void onDropItem (PkShowBox msg)
		{
			// 非私有且非红包的掉落，只展示归属于自己的
			if (msg.dropInfo.dropType != 2
				&& msg.dropInfo.displayType == 0)
			{
				// A drop with dropType other than 2 and displayType 0 is shown only if the local
				// roleId is in owerId; owners [1001, 1002] and player 1003 returns here. Every
				// other combination skips this check.
				long playerId = PlayerData.getInstance().data.roleId;
                if (!msg.dropInfo.owerId.Exists((double s) =>
                {
                    return s == playerId;
                }))
                {
					return;
				}
			}
			// 将数据刷成你掉落物数据
			DropItemData data = new DropItemData();
			
			
			// The object id serves as both the drop id and the lookup roleId used by rLeaveScreen.
			data.id = (long)msg.baseInfo.objId;
			data.roleId = data.id;
			data.px = MapUtil.getPixelPointX(msg.baseInfo.curX);
			data.py = MapUtil.getPixelPointY(msg.baseInfo.curY);
			
			// 类型
			data.type = msg.dropInfo.type;
			// Type 0 uses the item id, types 1 and 3 map to "0" and "1", and any other type leaves
			// cid unset.
			switch (msg.dropInfo.type)
			{
			case 0: // 物品
				data.cid = msg.dropInfo.itemId.ToString();
				break;
			case 1: // 铜钱
				data.cid = "0";
				break;
			case 3: // 绑定铜钱
				data.cid = "1";
				break;
			}
			
			// 设置种类
			data.kind = AnKind.DROP_ITEM;
			// 设置数量
			data.amount = msg.dropInfo.copper;
			// 破裂类型，1红包，掉落类型，0正常，1神装全服公告
			data.dropType = msg.dropInfo.dropType;
			// 归属者ID集合
			data.ownerId = msg.dropInfo.owerId;
			// 【显示类型】0非私有；1私有，自己可见；2私有，队友可见
			data.displayType = msg.dropInfo.displayType;
			// 【拾取类型】0铜钱自动拾取；1手动拾取
			data.isCanAutoDropByTongZi = msg.dropInfo.pickupType == 0;
			// A protectTime of -1 hides the drop countdown.
			data.protectTime = -1;//初始值设为-1 不显示掉落时间
			// 添加掉落物析构
			ThingUtil.addDropThing(data);

			// Set on every drop added, whatever its type.
			FuBenManager.getInstance().isDropInScreen = true;
		}
		
		
		
		/// <summary>
		/// Creates a pet with a new client-side id from ThingIdBuild and adds it to the scene. It
		/// returns that id, or 0 when the pet config has no entry for cid.
		/// </summary>
		private long petEnter(int cid, long ownerId)
		{
			PetData petData = new PetData();
			petData.roleId = ThingIdBuild.petId;
			petData.cid = cid.ToString();

			Dictionary<string, object> petJson = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), petData.cid.ToString()) as Dictionary<string, object>;
			if(petJson == null)
			{
				OutLog.Log("法器配置文件里没有此ID:" + cid);
				return 0;
			}
			if (petJson.ContainsKey("modelID"))
			{
				// modelID picks the model; without it, the pet's own cid is used.
				petData.srcCid = JsonUtil.getString(petJson, "modelID");
			}
			else
			{
				petData.srcCid = petData.cid.ToString();
			}
			petData.kind = AnKind.PET;
			petData.category = "mounts";
			petData.px = 100;
			// The pet is marked self only when its owner is the local player.
			petData.ownerId = ownerId;
			if (petData.ownerId == PlayerData.getInstance().data.roleId)
			{
				petData.self = true;
			}
			ThingUtil.addPet(petData);
			
			return petData.roleId;
		}
		
		
		/** 离开场景 */
		private void rLeaveScreen(rpc.Context cont, msg.PkLeaveScreenInfoArray msg)
		{
			// Removes the listed objects, skipping the local player. Drops are picked up or
			// disposed instead of removed directly.
			for(int i = 0; i < msg.objs.Count; i++)
			{
				long roleId = (long)msg.objs[i].objId;
				// 不能删除自己
				if (roleId == PlayerData.getInstance().data.roleId)
				{
					continue;
				}
				
				// 掉落物不能直接删掉
				if (ThingUtil.getThingById(roleId) is DropItemThing)
				{
					DropItemThing dropItem = ThingUtil.getThingById(roleId) as DropItemThing;
					// 拾取物品
					if (msg.objs[i].pickupId == PlayerData.getInstance().data.roleId)
					{
						// A drop picked up by the local player plays its pickup with autoPlay(0);
						// if anyone else took it or it expired, it is disposed.
						dropItem.autoPlay(0);
					}
					// 掉落物消失
					else
					{
						dropItem.dispose();
					}
					continue;
				}
				
				ThingPlayer item = ThingUtil.getThingById(roleId);
				// An id not in the scene may still be pending, so it is removed from the delayed
				// list instead.
				if (item == null)
				{
					ThingUtil.removeDelayObj(roleId);
				}
				else
				{
					ThingUtil.removeThing(roleId);
				}
				// Clears the tracked boss whether the object was live or pending.
				if (roleId == BossManager.currTiredBoss)
				{
					BossManager.clearTiredBoss();
				}
			}
		}
		
		/** 角色移动 */
		private void rMove(rpc.Context cont, msg.PkShowMove msg)
		{
			long roleId = (long)msg.objId;
			// The local player's own moves are ignored unless watch status is on.
			if (roleId.Equals( PlayerData.getInstance().data.roleId ) && !ThingUtil.isWatchStatue) {
				return;
			}

            AnimalPlayer player = ThingUtil.getThingById(roleId) as AnimalPlayer;
			// 没找到召唤对象,存到延迟列表里
			if (player == null) {
				AnData anData = ThingUtil.getInDelayList(roleId);
				if (anData != null) {
					anData.px = MapUtil.getPixelPointX(msg.desX);
					anData.py = MapUtil.getPixelPointY(msg.desY);
				}
                return;
			}
			Vector2 curTarget = new Vector2(MapUtil.getPixelPointX(msg.curX), MapUtil.getPixelPointY(msg.curY));
            // Snaps to the server position if the drift is over 100 pixels: local (200,200) and
            // server (350,200) are 150 apart, so the player snaps.
            if (Vector2.Distance(curTarget, player.currentPoint) > 100f)
			{
				player.setTilePoint((int)(curTarget.x), (int)curTarget.y);
			}
			player.anData.moveSpeed = msg.speed;
			player.updateSpeed(player.anData.moveSpeed);
			
			// 请求移动
			Vector2 endPoint = new Vector2(MapUtil.getPixelPointX(msg.desX), MapUtil.getPixelPointY(msg.desY));
			// Type 0 walks, type 1 rushes if animation is ready, and other values hold the kind in
			// the low 4 bits and jump time above them. For example, 82 gives 82 & 15 = 2 (jump)
			// and 82 >> 4 = 5; other kinds are ignored.
			if (msg.moveType == 0) {
				ArrayList endList = new ArrayList();
				endList.Add(endPoint);
				ThingUtil.thingMove(roleId, endList, 1);
			}
			else if (msg.moveType == 1)
			{
				if (player.animationControl != null)
				{
					player.PlayRushing(endPoint, -1, null, 0.05f);
				}
			}
			else
			{
				int moveType = msg.moveType & 15;
				// 跳跃
				if (moveType == 2) {
					int skillJupTime = msg.moveType >> 4;
					// Jump parameters come from the jump point configured at the destination, or
					// from CommonConfig defaults if there is none.
					JumpPoint jumPoint = MapDivider.instance.getJumpPointDatabyend(endPoint);
					if (jumPoint != null)
					{
						player.jumpTo(endPoint.x, endPoint.y, jumPoint.jumpSpeed,jumPoint.jumpAcc, jumPoint.Jumptype,
                        jumPoint.process, skillJupTime,false,jumPoint.scale,jumPoint.rolescale,jumPoint.jumpEffect);
					}
					else
					{
						player.jumpTo(endPoint.x, endPoint.y, CommonConfig.getMapJumpSpeed(), CommonConfig.getMapJumpAcc(), jumptype.Upward, 1f, skillJupTime, false, 0f, 0f, "");
					}
				}
			}
		}
		
		/** 技能前摇 */
		private void rReadySkill(rpc.Context cont, msg.SkillId msg)
		{
			// 技能准备=特殊技能
			if (msg.objId != PlayerData.getInstance().data.roleId) {
                // Other objects' wind-ups play as a single-target skill, and only when the target
                // exists in the scene.
                if (ThingUtil.getThingById((long)msg.desObjId) == null)
				{
					return;
				}
				AttackVO atVO = new AttackVO();
				atVO.attackId = (long)msg.objId;
				atVO.targetId = (long)msg.desObjId;
				atVO.skillId = msg.skillId;
				atVO.attack_step = msg.seg;
				atVO.targets.Add(atVO.targetId);
				atVO.targetPoint = new Vector2(MapUtil.getPixelPointX(msg.posX), MapUtil.getPixelPointY(msg.posY));
				FightPlay.getInstance().playSkill(atVO);
			}
		}
		
		/** 技能播放 */
		private void rPlaySkill(rpc.Context cont, msg.SkillPlay msg)
		{
			// The local player's own skills are skipped unless SkillUtil.getThird returns 8.
			if (msg.objId == PlayerData.getInstance().data.roleId && SkillUtil.getThird(msg.skillId) != 8) {
				return;
			}
			// 被动(只有角色)
			if (!SkillUtil.isPassive(msg.skillId)) {
				int third = SkillUtil.getThird(msg.skillId);
				// For non-passive skills, third values 1 and 2 are dropped, and 9 is dropped
				// unless it is a chirp.
				if (third == 1 || third == 2) {
					return;
				}
				if (third == 9 && !SkillUtil.isChirp(msg.skillId))
				{
					return;
				}
			}
			AnimalPlayer player = ThingUtil.getThingById((long)msg.objId) as AnimalPlayer;
			if (player == null) {
				return;
			}

			AttackVO atVO = new AttackVO();
			atVO.attackId = (long)msg.objId;
			for (int i = 0; i < msg.desObjArr.Count; i++) {
				atVO.targets.Add((long)msg.desObjArr[i]);
			}
			atVO.skillId = msg.skillId;
			atVO.attack_step = msg.seg;
			atVO.isSecond = true;
			atVO.targetPoint = new Vector2(MapUtil.getPixelPointX(msg.posX), MapUtil.getPixelPointY(msg.posY));

			// Monster chirps go through playSkill; every other skill reaching here goes through
			// playPassiveSkill, marked as second stage.
			if (SkillUtil.isMonsterChirp(msg.skillId))
			{
				FightPlay.getInstance().playSkill(atVO);
			}
			else
			{
				FightPlay.getInstance().playPassiveSkill(atVO);
			}
		}
		
		/** 角色血量更新 */
		private void rUpdateHp(rpc.Context cont, msg.CombatHp msg) {
			// Only enqueues; the HP change shows once onUpdateHp reaches it.
			updateHpList.Add(msg);
		}
		
		/// <summary>
		/// Called by the frame timer; handles up to updateHpMax messages per call, oldest first, so
		/// 14 queued take calls of 6, 6 and 2. RemoveAt(0) shifts the list each time.
		/// </summary>
		private void onUpdateHp()
		{
			// 同屏怪物集体受伤时数据包集中到达，分帧处理避免卡顿
			int i = 0;
			while (updateHpList.Count > 0)
			{
				updateHpEvent(updateHpList[0]);
				updateHpList.RemoveAt(0);
				if (++i >= updateHpMax)
				{
					return;
				}
			}
		}			
		
		private void updateHpEvent(CombatHp msg)
		{
			// HP for an object not in the scene is dropped; maxima are set directly and current
			// values go through fightUpdate.
			AnimalPlayer player = ThingUtil.getThingById((long)msg.objId) as AnimalPlayer;
			if (player != null) {
				player.anData.maxHp = msg.maxHp;
				player.anData.maxMp = msg.maxMp;
				// 战斗信息
				FightInfoVO info = new FightInfoVO();
				info.hpType = msg.hpType;
				info.value = msg.hp;
				info.curHp = msg.curHp;
				info.curMp = msg.curMp;
				info.skillId = msg.skillId;
				info.section = msg.section;
				info.objId = (long)msg.objId;
				info.sourObjId = (long)msg.sourObjId;
				player.fightUpdate(info);
			}
		}
		
		/** 状态效果，BUFF判定 */
		private void rUpdateEffect(rpc.Context cont, msg.EffectList msg)
		{
			BuffManager.getInstance().update(msg);
		}
		
		/** 角色状态更新 */
		private void rUpdateState(rpc.Context cont, msg.ObjState msg)
		{
			AnimalPlayer player = ThingUtil.getThingById((long)msg.objId) as AnimalPlayer;
			if (player == null) 
			{
				return;
			}

			
			// 死亡(第一位)
			if ((msg.state & 0x01) == 1) {
                // Bit 0 set kills any object except the local RolePlayer, whose death comes
                // through rEventDead. For example, state 0x05 has bit 0 set.
                if (!(player is RolePlayer))
                    player.dead();
			} else {
				// Bit 0 clear revives an object that is currently dead.
				if (player.isDead)
				{
					player.revive();
				}
			}
			
			// 分身(第二位)
			if ((msg.state >> 1 & 0x01) == 1) {
				
			}
			
			// 反击(第三位，预留)
			if ((msg.state >> 2 & 0x01) == 1) {

			}
			
			// 不可攻击(第四位，与破甲一样)
			if ((msg.state >> 3 & 0x01) == 1) {
				
			}
		}
		
		/** 等级更新 */
		private void rUpdateLevel(rpc.Context cont, msg.ObjLevel msg)
		{
			AnimalPlayer player = ThingUtil.getThingById((long)msg.objId) as AnimalPlayer;
			// Levels change only for objects other than the local player.
			if (player != null && PlayerData.getInstance().data.roleId != (long)msg.objId) {
				player.anData.lvl = msg.level;
			}
		}

        /** 刷新玩家外形 */
        private void rUpdateHumanShow(rpc.Context cont, msg.HumanShow msg)
		{
            // Applies a human's new appearance. Plain fields are copied, then each slot is
            // compared with the stored one, and rebuild flags are collected so the body, footprint
            // and gang gas update at most once at the end.
            UserPlayer player = ThingUtil.getThingById((long)msg.objId) as UserPlayer;
			// 非场景内的角色不刷新
			if (player == null)
			{
				return;
			}

			// 职业ID可能变化 (传职等于转职)
			player.usData.occCareer = msg.occ;
			player.usData.titleid = msg.title;
			player.usData.companionName = msg.companionName;
			// 实时更新帮派
			player.usData.factionVo.name = msg.faction;
			// 实时更新帮派职位
			player.usData.factionVo.position = msg.factionPos;
			// 实时更新所属运营商
			player.usData.serverVO.serverName = msg.serverName;
			player.usData.serverVO.platform = msg.platform;
			player.usData.serverVO.psid = msg.psId;
			// 实时更新组队
			player.usData.temId = msg.teamId;
			
			player.usData.companionName = msg.companionName;
			player.usData.designation = msg.designation;
			player.usData.pkArenaRank = msg.pkArenaRank;
			player.usData.sitState = msg.sitState;
			player.usData.psid = msg.psId;
            player.usData.occStep = msg.occStep;
			player.usData.vipnum = msg.vip;
			player.usData.jingjienum = msg.jingjie;
			
			// 打坐
			player.checkSit();

			bool shapeChange = false;
			bool shapeChangeFoot = false;
			bool gangGasChange = false;
			EquipVO ev;
			FashionVO fv;

			// 时装是否显示
			bool showFashion = msg.hide == 0;
			// Toggling fashion visibility forces a rebuild only when some fashion part exists.
			if (player.usData.isShowFahion != showFashion)
			{
				player.usData.isShowFahion = showFashion;
				if (player.usData.fashionList.Count > 0)
				{
					shapeChange = true;
				}
			}

			// 刚气
			if (player.usData.GangGas != msg.gangGas)
			{
				player.usData.GangGas = msg.gangGas;
				gangGasChange = true;
			}

			// 时装衣服
			if (msg.coatId != 0)
			{
				// A changed fashion id replaces the entry. A missing or null entry is removed
				// first, because Dictionary.Add throws on an existing key. Id 0 removes the part,
				// and a rebuild is flagged only while fashion is shown.
				if (player.usData.fashionList.ContainsKey(ToolUtil.PART_CLOTH) && player.usData.fashionList[ToolUtil.PART_CLOTH] != null)
				{
					// 不是同一件衣服再进行刷新
					if (player.usData.fashionList[ToolUtil.PART_CLOTH].m_idInt != msg.coatId)
					{
						fv = FashionManager.GetInstance().RetrunFashionVo(msg.coatId, player.usData.career);
						player.usData.fashionList[ToolUtil.PART_CLOTH] = fv;
						if (player.usData.isShowFahion)
						{
							shapeChange = true;
						}
					}
				}
				else
				{
					if (player.usData.fashionList.ContainsKey(ToolUtil.PART_CLOTH))
						player.usData.fashionList.Remove(ToolUtil.PART_CLOTH);

					fv = FashionManager.GetInstance().RetrunFashionVo(msg.coatId, player.usData.career);
					player.usData.fashionList.Add(ToolUtil.PART_CLOTH, fv);
					if (player.usData.isShowFahion)
					{
						shapeChange = true;
					}
				}
			}
			else
			{
				if (player.usData.fashionList.ContainsKey(ToolUtil.PART_CLOTH))
				{
					player.usData.fashionList.Remove(ToolUtil.PART_CLOTH);
					if (player.usData.isShowFahion)
					{
						shapeChange = true;
					}
				}
			}

			// 时装武器
			if (msg.weaponId != 0)
			{
				if (player.usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_1) && player.usData.fashionList[ToolUtil.PART_WEAPON_1] != null)
				{
					if (player.usData.fashionList[ToolUtil.PART_WEAPON_1].m_idInt != msg.weaponId)
					{
						fv = FashionManager.GetInstance().RetrunFashionVo(msg.weaponId, player.usData.career);
						player.usData.fashionList[ToolUtil.PART_WEAPON_1] = fv;
						if (player.usData.isShowFahion)
						{
							shapeChange = true;
						}
					}
				}
				else
				{
					if (player.usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_1))
						player.usData.fashionList.Remove(ToolUtil.PART_WEAPON_1);

					fv = FashionManager.GetInstance().RetrunFashionVo(msg.weaponId, player.usData.career);
					player.usData.fashionList.Add(ToolUtil.PART_WEAPON_1, fv);
					if (player.usData.isShowFahion)
					{
						shapeChange = true;
					}
				}
			}
			else
			{
				if (player.usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_1))
				{
					player.usData.fashionList.Remove(ToolUtil.PART_WEAPON_1);
					if (player.usData.isShowFahion)
					{
						shapeChange = true;
					}
				}
			}

			// 时装手甲
			if (msg.armId != 0)
			{
				if (player.usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_2) && player.usData.fashionList[ToolUtil.PART_WEAPON_2] != null)
				{
					if (player.usData.fashionList[ToolUtil.PART_WEAPON_2].m_idInt != msg.armId)
					{
						fv = FashionManager.GetInstance().RetrunFashionVo(msg.armId, player.usData.career);
						player.usData.fashionList[ToolUtil.PART_WEAPON_2] = fv;
						if (player.usData.isShowFahion)
						{
							shapeChange = true;
						}
					}
				}
				else
				{
					if (player.usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_2))
						player.usData.fashionList.Remove(ToolUtil.PART_WEAPON_2);

					fv = FashionManager.GetInstance().RetrunFashionVo(msg.armId, player.usData.career);
					player.usData.fashionList.Add(ToolUtil.PART_WEAPON_2, fv);
					if (player.usData.isShowFahion)
					{
						shapeChange = true;
					}
				}
			}
			else
			{
				if (player.usData.fashionList.ContainsKey(ToolUtil.PART_WEAPON_2))
				{
					player.usData.fashionList.Remove(ToolUtil.PART_WEAPON_2);
					if (player.usData.isShowFahion)
					{
						shapeChange = true;
					}
				}
			}

			// 主武器 ==> 刷新身体
			if (msg.weaponMain != 0)
			{
				// Equipment slots compare stored id strings with the new ids and flag a rebuild
				// even when fashion hides them.
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_WEAPON_1))
				{
					// 检查是否为新武器,刷新
					if (player.usData.equipList[ToolUtil.PART_WEAPON_1].id != msg.weaponMain.ToString())
					{
						ev = new EquipVO() ;
						ev = ev.getInstanceEquipVo(ev, msg.weaponMain.ToString());
						ev.index = ToolUtil.PART_WEAPON_1;
						player.usData.equipList[ToolUtil.PART_WEAPON_1] = ev;
						shapeChange = true;
					}
				}
				else
				{
					ev = new EquipVO() ;
					ev = ev.getInstanceEquipVo(ev, msg.weaponMain.ToString());
					ev.index = ToolUtil.PART_WEAPON_1;
					player.usData.equipList.Add(ToolUtil.PART_WEAPON_1, ev);
					shapeChange = true;
				}
			}
			// 原来有武器,但现在武器卸下,就移除
			else
			{
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_WEAPON_1))
				{
					player.usData.equipList.Remove(ToolUtil.PART_WEAPON_1);
					shapeChange = true;
				}
			}

			// 副武器 ==> 刷新身体
			if (msg.weaponExtend != 0)
			{
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_WEAPON_2))
				{
					if (player.usData.equipList[ToolUtil.PART_WEAPON_2].id != msg.weaponExtend.ToString())
					{
						ev = new EquipVO() ;
						ev = ev.getInstanceEquipVo(ev, msg.weaponExtend.ToString());
						ev.index = ToolUtil.PART_WEAPON_2;
						player.usData.equipList[ToolUtil.PART_WEAPON_2] = ev;
						shapeChange = true;
					}
				}
				else
				{
					ev = new EquipVO() ;
					ev = ev.getInstanceEquipVo(ev, msg.weaponExtend.ToString());
					ev.index = ToolUtil.PART_WEAPON_2;
					player.usData.equipList.Add(ToolUtil.PART_WEAPON_2, ev);
					shapeChange = true;
				}
			}
			else
			{
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_WEAPON_2))
				{
					player.usData.equipList.Remove(ToolUtil.PART_WEAPON_2);
					shapeChange = true;
				}
			}

			// 衣服 ==> 刷新身体
			if (msg.cloth != 0)
			{
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_CLOTH))
				{
					// 检查是否为新衣服,刷新
					if (player.usData.equipList[ToolUtil.PART_CLOTH].id != msg.cloth.ToString())
					{
						ev = new EquipVO() ;
						ev = ev.getInstanceEquipVo(ev, msg.cloth.ToString());
						ev.index = ToolUtil.PART_CLOTH;
						player.usData.equipList[ToolUtil.PART_CLOTH] = ev;
						shapeChange = true;
					}
				}
				else
				{
					ev = new EquipVO() ;
					ev = ev.getInstanceEquipVo(ev, msg.cloth.ToString());
					ev.index = ToolUtil.PART_CLOTH;
					player.usData.equipList.Add(ToolUtil.PART_CLOTH, ev);
					shapeChange = true;
				}
			}
			// 原来有衣服,但现在衣服卸下,就移除
			else
			{
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_CLOTH))
				{
					player.usData.equipList.Remove(ToolUtil.PART_CLOTH);
					shapeChange = true;
				}
			}

			// 手甲 ==> 不刷新身体
			if (msg.shouhu != 0)
			{
				// Cuff changes are applied at once through updateShouHu without a body rebuild;
				// null is passed when the cuff is removed.
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_CUFF))
				{
					if (player.usData.equipList[ToolUtil.PART_CUFF].id != msg.shouhu.ToString())
					{
						ev = new EquipVO();
						ev = ev.getInstanceEquipVo(ev, msg.shouhu.ToString());
						ev.index = ToolUtil.PART_CUFF;
						player.usData.equipList[ToolUtil.PART_CUFF] = ev;
						player.updateShouHu(ev);
					}
				}
				else
				{
					ev = new EquipVO() ;
					ev = ev.getInstanceEquipVo(ev, msg.shouhu.ToString());
					ev.index = ToolUtil.PART_CUFF;
					player.usData.equipList.Add(ToolUtil.PART_CUFF, ev);
					player.updateShouHu(ev);
				}
			}
			else
			{
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_CUFF))
				{
					player.usData.equipList.Remove(ToolUtil.PART_CUFF);
					player.updateShouHu(null);
				}
			}

			// 女神
			if (msg.girlGod != player.usData.girlGodId)
			{
				player.usData.girlGodId = msg.girlGod;
				player.updateGirlGod();
			}

			// 女神坐骑
			if (msg.petRide != player.usData.girlGodRide)
			{
				player.usData.girlGodRide = msg.petRide;
				player.GirlGodToRide();
			}

			// 翅膀 ==> 刷新身体
			if (msg.wing != player.usData.wingId)
			{
				player.usData.wingId = msg.wing;
				shapeChange = true;
			}

			// 变身 ==> 刷新身体
			if (msg.changeShape != player.usData.changeShape)
			{
				// A shape change resets attack state, and for the local player it also notifies
				// the skill anger UI.
				player.initAttackState = true; // 重置为空
				player.usData.changeShape = msg.changeShape;
				if (player.usData.roleId == PlayerData.getInstance().data.roleId)
					AppFacade.getInstance().SendNotification("updateSkillAngerState", msg.changeShape);
				shapeChange = true;
			}
			
			if (player.usData.offline != msg.offline) {
				player.usData.offline = msg.offline;
				player.updateOffline();
			}
			
			// 更换宠物
			if (msg.pet != 0) {
				// A different pet cid recalls the old pet and spawns the new one; 0 recalls
				// without spawning.
				if (msg.pet != player.usData.petCid) {
					player.callBackPet();
					petEnter(msg.pet, player.usData.roleId);
				}
			} else {
				player.callBackPet();
			}
			
			// 更新坐骑
			if (msg.mount != 0) {
				// Mounts or switches when there is no mount or the stored cid differs. A stored
				// mount with a null cid is left as is; 0 dismounts through rideJumpMounts with 0.
				if (player.usData.mountsData == null || (player.usData.mountsData.cid != null && Int32.Parse( player.usData.mountsData.cid) != msg.mount)) {
					ThingUtil.rideJumpMounts(player.usData.roleId, msg.mount);
				}
			} else {
				if (player.usData.mountsData != null)
				{
					ThingUtil.rideJumpMounts(player.usData.roleId, 0);
				}
			}
			
			// 足迹 ==> 刷新脚印
			if (msg.footprint != 0)
			{
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_FOOT))
				{
					if (player.usData.equipList[ToolUtil.PART_FOOT].id != msg.footprint.ToString())
					{
						ev = new EquipVO() ;
						ev = ev.getInstanceEquipVo(ev, msg.footprint.ToString());
						ev.index = ToolUtil.PART_FOOT;
						player.usData.equipList[ToolUtil.PART_FOOT] = ev;
						shapeChangeFoot = true;
					}
				}
				else
				{
					ev = new EquipVO() ;
					ev = ev.getInstanceEquipVo(ev, msg.footprint.ToString());
					ev.index = ToolUtil.PART_FOOT;
					player.usData.equipList.Add(ToolUtil.PART_FOOT, ev);
					shapeChangeFoot = true;
				}
			}
			else
			{
				if (player.usData.equipList.ContainsKey(ToolUtil.PART_FOOT))
				{
					player.usData.equipList.Remove(ToolUtil.PART_FOOT);
					shapeChangeFoot = true;
				}
			}

			// One rebuild covers every body change; without one, only the head-top display
			// refreshes.
			if (shapeChange)
				player.changeBody();
			else
			{
				player.UpdatePlayerTop();
			}

			if (shapeChangeFoot)
				player.updateFoot();

			if (gangGasChange)
				player.updateGangGas();
        }

		/** 警戒圈警告 */
		private void rSkillWarning(rpc.Context cont, msg.SkillWarning msg)
		{
            // Shows the warning effect at the skill's position; skills with no warning effect
            // configured show nothing.
            BaseBuffData baseBuffData = new BaseBuffData();
            baseBuffData.id = (long)msg.objId;
            baseBuffData.eId = SkillConfig.getWarnEffect(msg.skillId);
            if (baseBuffData.eId == null)
                return;
            baseBuffData.x = MapUtil.getPixelPointX(msg.posX);
            baseBuffData.y = MapUtil.getPixelPointY(msg.posY);
            EffectManager.getInstance().playBaseBuff(baseBuffData);
		}
		
		/** 警戒圈结果 */
		private void rSkillWarningResult(rpc.Context cont, msg.SkillWarningResult msg)
		{
			// The warning is hidden first; result 0 then plays the lasting skill effect at the
			// same position, if one is configured.
			string effectName = SkillConfig.getWarnEffect(msg.warn.skillId);
			if (effectName == null) {
				return;
			}
			EffectManager.getInstance().hideBaseBuff(effectName, (long)msg.warn.objId);
			// 成功,播放效果
			if (msg.result == 0) {
				BaseBuffData baseBuffData = new BaseBuffData();
				baseBuffData.id = (long)msg.warn.objId;
				baseBuffData.eId = SkillConfig.getSkillEffect(msg.warn.skillId);
				if (baseBuffData.eId == null)
					return;
				baseBuffData.x = MapUtil.getPixelPointX(msg.warn.posX);
				baseBuffData.y = MapUtil.getPixelPointY(msg.warn.posY);
				// 技能长效Buff
				EffectManager.getInstance().playSkillToBuff(baseBuffData);
			}
		}
		/** 死亡 */
		private void rEventDead(rpc.Context cont, msg.RelivePanel msg)
		{
			// 判断击杀者
			ThingPlayer killer = ThingUtil.getThingById((long)msg.objId);
			// Records the killer's name and type: 0 for a user, 1 for anything else; an unknown
			// killer leaves an empty name.
			if (killer != null) {
				PlayerData.getInstance().deadVO.killer = killer.data.nickname;
				
				if (killer is UserPlayer) {
					PlayerData.getInstance().deadVO.killerType = 0;
				}
				else
				{
					PlayerData.getInstance().deadVO.killerType = 1;
				}
				// 是否显示小英龙
				if (MapUtil.isBaseScene(0) && !FuBenUtil.isMeleeMap() ) {
					// Only in base scene 0 outside melee maps; users and bosses accepted by
					// isShowXiaoYingLongBoss set it true, other cases set false, and outside these
					// maps it keeps its old value.
					FightManager.isCanShowXiaoYingLong = killer is UserPlayer || (killer is AnimalPlayer && FightManager.isShowXiaoYingLongBoss(killer as AnimalPlayer));
				}
			}
			else {
				PlayerData.getInstance().deadVO.killer = "";
			}

			// 复活惩罚时间
			if (msg.reliveTiredTm > 0)
				PlayerData.getInstance().deadVO.punishTime = (int)((msg.reliveTiredTm - TimeUtil.getNowTick())/1000d);
			else
				PlayerData.getInstance().deadVO.punishTime = 0;
			PlayerData.getInstance().deadVO.reliveTired = msg.reliveTired;
			// This is where the local player dies, since rUpdateState skips RolePlayer.
			GlobalVar.player.dead();
		}
		
		/** 世界BOSS归属更替 */
		private void rUpdateBossDropOwner(rpc.Context cont, msg.BossDropOwnerInfo msg)
		{
			UserPlayer player = ThingUtil.getThingById((long)msg.objId) as UserPlayer;
			if (player == null) {
				return;
			}

			// The boss ownership value is passed straight to the head icon.
			player.setHeadIcon(msg.bossOwner);
		}
		
		/** 掉落归属者倒计时时间点 */
		private void rUpdateBoxOwner(rpc.Context cont, msg.BoxOwnerUpdate msg)
		{
			UserPlayer player = ThingUtil.getThingById((long)msg.objId) as UserPlayer;
			if (player != null) {
				player.setHeadIcon(msg.boxOwner);
			}
		}
		
		/** 掉落时间刷新 */
		private void rUpdateBoxTime(rpc.Context cont, msg.BoxTimeUpdate msg)
		{
			NpcPlayer npc = ThingUtil.getThingById((long)msg.objId) as NpcPlayer;
			if (npc != null) {
				// Only NPC objects take the new relive time; other ids are ignored.
				npc.updateReliveTm((long)msg.tm);
			}
		}
		
		/** 闪电战状态更新 */
		private void rUpdateThunderstreak(rpc.Context cont, msg.Thunderstreak msg)
		{
		}
		
		/** 属性更新 */
		private void rUpdateObjAttr (rpc.Context cont, msg.ObjAttr msg)
		{
			AnimalPlayer player = ThingUtil.getThingById((long)msg.objId) as AnimalPlayer;
			if (player == null) {
				return;
			}
			// Types 1 to 4 are handled; any other type is ignored.
			switch (msg.type)
			{
			case 1: // 攻击速度
				player.anData.attackSpeed = msg.value;
				break;
			case 2: // 移动速度
				player.anData.moveSpeed = msg.value;
				player.updateSpeed (msg.value);
				break;
			case 3: // 名字颜色
				UserPlayer pl = player as UserPlayer;
				if (pl != null){
					// The name color is stored, then the title is redrawn with it.
					pl.anData.colorId = (int)msg.value;
					pl.changeTitleColor();
				}
				break;
			case 4: // 阵营
				UserPlayer anim = player as UserPlayer;
				if (anim != null){
					anim.usData.camp = (int)msg.value;
					// For the local player, camp is also copied into PlayerData, and outside a
					// countdown a false start-countdown notification is sent.
					if (anim.data.roleId == PlayerData.getInstance().data.roleId) {
						PlayerData.getInstance().data.camp = anim.usData.camp;
						if (!FuBenManager.getInstance().isFuBenInCountDown)
							AppFacade.getInstance().SendNotification("sOnFuBenStartCountDown", false);
					}
				}
				break;
			}
		}
		
		/** 触发反击 */
		private void rUpdateAttackObj (rpc.Context cont, msg.ObjArray msg)
		{
			// The whole counterattack list is replaced, then the battle mode is recalculated from
			// it.
			PlayerData.getInstance().data.hitBackList = msg.objIdArr;
			GlobalVar.fight.updateBattleMode();
		}
		private void rEventBeAttack (rpc.Context cont, msg.ObjId msg)
		{
			AnimalPlayer player = ThingUtil.getThingById((long)msg.objId) as AnimalPlayer;
			if (player == null) {
				return;
			}
			// Shows a floating message naming the attacker; unknown ids show nothing.
			FloatTextControl.Show(string.Format(LanUtil.getValue(114015), player.anData.nickname), 2);
		}
		private void DelaySetCollection()
		{
			// Runs only when the target exists, has animation control and is idle (actionState 0).
			// It then sets action 7 and unregisters itself, so until then a registered timer keeps
			// calling it.
			if(collectPlayer != null && collectPlayer.animationControl != null && collectPlayer.actionState == 0)
			{
				collectPlayer.animationControl.SetAction(7, 1, false, 1f);
				FrameTimerManager.getInstance().remove(DelaySetCollection);
			}
		}
	}
}
