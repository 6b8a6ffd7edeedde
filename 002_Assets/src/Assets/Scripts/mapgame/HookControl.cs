/*
 * Runs the auto-battle ("hook") mode as a singleton that is created on first use. Start sets
 * GlobalVar.hooking, builds the skill lists, runs one OnHooking tick right away, and then
 * registers OnHooking and clearMemory on frame timers. Stop and Pause remove those timers, and
 * Resume adds them back. Each tick stops at the first step that applies: dead player, collecting
 * in a faction meeting, picking up drops, an attack in progress, or the attack cooldown; otherwise
 * it fights. onFighting picks a target by map type, and UseSkill rotates through the skill lists
 * with GetSkill. Other entry points refill HP/MP potions, auto-devour equipment and soul items
 * when the bag is nearly full, and drive auto-collecting.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

namespace AssemblyCSharp
{
	public class HookControl
	{
		
		/// <summary>
		/// Set by Pause and cleared by Resume and Stop. While it is true the timers are removed,
		/// and attackOver and useSkillError do nothing.
		/// </summary>
		public bool isPause = false;

		/// <summary>
		/// Backing field for Instance, created on the first read.
		/// </summary>
		private static HookControl instance;
		
		/// <summary>
		/// Delay passed to FrameTimerManager for the repeating OnHooking tick.
		/// </summary>
		private const int HOOKING_DELAY = 15; // 挂机间隔
		/// <summary>
		/// 60 * 40 = 2400, the delay for the clearMemory timer, which unloads unused assets.
		/// </summary>
		private const int CLEAR_MEMORY_DELAY = 60 * 40; // 2400 -> 优化内存
		
		/// <summary>
		/// Copied from GlobalVar.fight in Start and autoProduce. UseSkill and the target searches
		/// call through it, so they expect one of those methods to have run first.
		/// </summary>
		private FightControl fight;
		/// <summary>
		/// Reset to 0 by Reset and autoProduce. checkProduce ignores a selected or found target
		/// whose role id equals this value.
		/// </summary>
		public long lastThingID = 0;

		/// <summary>
		/// Shared scratch list of SortVO entries. Every target search clears it, adds (roleId,
		/// distance) pairs, sorts them nearest-first with SortClass and looks up the first id
		/// again. Because the list is shared, getAutoThing runs the searches one after another,
		/// never nested.
		/// </summary>
		private ArrayList data = new ArrayList();
		private ArrayList playerData = new ArrayList();

		/// <summary>
		/// 技能优先级配置
		/// </summary>	
		private List<object> prioritySkillConfig;
		
		/// <summary>
		/// 技能优先级
		/// </summary>
		private List<int> prioritySkill;
		
		/// <summary>
		/// AOE技能集合
		/// </summary>
		private List<int> multSkill;
		
		/// <summary>
		/// 单体技能集合
		/// </summary>
		private List<int> singleSkill;
		
		/// <summary>
		/// 变身技能集合
		/// </summary>
		private List<int> changeSkill;
		
		
		/// <summary>
		/// Rotation cursors: the index where GetSkill starts its next scan in each list. Reset and
		/// Pause set them to 0, so the rotation starts again at the front.
		/// </summary>
		private int lastPrioritySkillIndex = 0;
		private int lastMultSkillIndex = 0;
		private int lastSingleSkillIndex = 0;
		private int lastChangeSkillIndex = 0;
		
		
		/// <summary>
		/// Item ids read from "hook_hp_list". onChangeHp walks them in order and acts on the first
		/// one the bag holds.
		/// </summary>
		private List<object> hpList = null;

		/// <summary>
		/// Ids that onChangeHp tries in order when it must buy an HP potion.
		/// </summary>
		private List<object> hpbuyList = null;
		/// <summary>
		/// Used both to find MP potions in the bag and to pick one to buy.
		/// </summary>
		private List<object> mpList = null;

		/// <summary>
		/// 掉落物品集合
		/// </summary>
		private List<DropItemThing> pickUpThings = null;
		
		
		/// <summary>
		/// Cleared when GetPickUpThings reports nothing collectable or a full bag, so PickUp stops
		/// rescanning every tick. Reset and the setter turn it back on.
		/// </summary>
		private bool isCanPickUp = true;
		public bool IsCanPickUp {
			
			get { return isCanPickUp;   }
			
			// Setting true while drops exist rebuilds pickUpThings at once. The result code is
			// discarded, so the flag stays true even if the bag is still full; the next PickUp
			// then works from the rebuilt list.
			set {
				isCanPickUp = value;
				if (value && DropItemThing.Count > 0) {
					this.GetPickUpThings();
				}
			}
		}
		
		
		public int minProtectedTime = -1;
		
		/// <summary>
		/// Set by refreshPackItem when an item is added during hooking. OnHooking then runs
		/// ExecuteSetingState, which clears it again.
		/// </summary>
		private bool isCheckPack = false;
		private int checkPackCount = 0;

		/// <summary>
		/// Cleared just before each sBuyDrag notification. While false, both refill methods skip
		/// buying.
		/// </summary>
		public bool buyPotionResponse = true;

		/// <summary>
		/// Private constructor that reads the four config arrays once. A missing or non-list key
		/// leaves the field null because of the `as` cast.
		/// </summary>
		private HookControl()
		{
			prioritySkillConfig = JsonUtil.getMiniObject(CommonConfig.getConfig(), "hook_priority_Skill") as List<object>;

			
			hpList = JsonUtil.getMiniObject(CommonConfig.getConfig(), "hook_hp_list") as List<object>;
			hpbuyList = JsonUtil.getMiniObject(CommonConfig.getConfig(), "hook_buy_list") as List<object>;
			mpList = JsonUtil.getMiniObject(CommonConfig.getConfig(), "hook_mp_list") as List<object>;
		}
		
		
		/// <summary>
		/// Creates the singleton on first access and returns the same object afterwards.
		/// </summary>
		public static HookControl Instance {
			
			get{
				if(instance == null){
					instance = new HookControl();
				}
				return instance;
			}
		}
		
		/// <summary>
		/// 改变挂机状态
		/// </summary>
		public void HookChange()
		{
			// Toggles hooking based on the global flag, not on isPause.
			if (!GlobalVar.hooking) this.Start();
			else this.Stop();
		}

		/// <summary>
		/// 同步面板重置
		/// </summary>
		public void Reset(bool isResetDropThing = false)
		{
			// Clears per-session state: the skill cursors, the drop list, the pickup and
			// collecting flags, and lastThingID. With isResetDropThing, DropItemThing.Count is
			// also zeroed, so PickUp returns false until new drops raise it.
			FightConfig.mulitSkill(false);
			lastThingID = 0;
			this.lastMultSkillIndex = 0;
			this.lastPrioritySkillIndex = 0;
			this.lastSingleSkillIndex = 0;
			this.lastChangeSkillIndex = 0;
			this.pickUpThings = null;
			this.isCanPickUp = true;
			this.isAutoCollecting = false;
			if (isResetDropThing) DropItemThing.Count = 0;
		}
		
		
		/// <summary>
		/// 开启挂机
		/// </summary>
		public void Start()
		{
			// This guard stops a second Start from registering the timers twice.
			if (GlobalVar.hooking) return;
			
			fight = GlobalVar.fight;
			GlobalVar.hooking = true;
			GameWorld.isSelectObject = false;
			
			AppFacade.getInstance().SendNotification("sStartHooking");
			AppFacade.getInstance().SendNotification("changeHookStates", true);
			WarmTip.GetInstance().Show(TipOption.Hooking, false);
			
			// The skill lists must be built before the first OnHooking, because UseSkill reads
			// prioritySkill.Count and the other lists.
			this.initSkill();
			
			this.isAutoCollecting = false;
			
			// Runs one tick at once so hooking acts without waiting for the first timer delay.
			this.OnHooking();
			
			// Both devour passes run once on start; their results are ignored here.
			this.SoulAutoDevour();
			this.autoDevour();
			
			// These are the same delegates that Stop and Pause remove, so the pair of add and
			// remove calls must stay matched.
			FrameTimerManager.getInstance().add(HOOKING_DELAY, 0, this.OnHooking,null,-1);
			FrameTimerManager.getTimer("default").add(CLEAR_MEMORY_DELAY, 0, this.clearMemory,null);
			
			// Runs last, so any collecting started by the first tick in a faction meeting is
			// cancelled. Later ticks start it again.
			this.StopCollect();
		}
		
		// 连续处理完毕返回true
		private bool SoulAutoDevour()
		{
			// 残魂熔炼没开则不自动熔炼
			if (HookUtil.SoulDevour == 1) {
				// Returns false when soul devouring is turned off (SoulDevour == 1), the Soul
				// function is closed, or the soul level is already max. The level check happens
				// only once isResetData is true.
				return false;
			} else if (!FunctionManager.GetInstance().IsOpenedFunction("Soul")) {
				return false;
			} else {
				if (SoulManager.GetInstance().isResetData()) {
					if (SoulManager.GetInstance().LevelIsMax()) {
						return false;
					}
				}

				var instancePack = PackListUtil.getInstance();
				// Proceeds only when fewer than 5 slots are free. Example: packCounts 100 and
				// currCounts 96 leaves 4 free, so it proceeds; currCounts 95 leaves 5 free, so it
				// returns false.
				if (instancePack.packCounts - instancePack.currCounts >= 5) {
					return false;
				}
				List<EquipVO> eats = instancePack.GetSoulDevourEquips();
				if (eats.Count > 0) {
					// Each devourable equip becomes one DelItemByUuid carrying its whole stack
					// count.
					var delItemsArray = new System.Collections.Generic.List<global::msg.DelItemByUuid>();
					for (var i = 0; i < eats.Count; i++) {
						msg.DelItemByUuid delItems = new msg.DelItemByUuid ();
						delItems.uuid = eats [i].uuid;
						delItems.count = (int)eats [i].counts;
						delItemsArray.Add (delItems);
					}
					AppFacade.getInstance().SendNotification("sAutoEatSoul", delItemsArray);
				}
				// Returns true whenever the pass ran, even if there was nothing to send.
				return true;
			}
		}
		
		/// <summary>
		/// 关闭挂机
		/// </summary>
		public void Stop() {
			
			// Teardown happens only while hooking; StopCollect below runs either way.
			if (GlobalVar.hooking) {
				// If actionState is 1, the player's movement is stopped.
				if (GlobalVar.player.actionState == 1) GlobalVar.player.stopMove();
				isPause = false;
				// Passes false, so DropItemThing.Count is kept after stopping.
				this.Reset(false);
				
				GlobalVar.hooking = false;
				WarmTip.GetInstance().Show(TipOption.None, false);
				
				FrameTimerManager.getInstance().remove(this.OnHooking);
				FrameTimerManager.getTimer("default").remove(this.clearMemory);
				
				AppFacade.getInstance().SendNotification("changeHookStates", false);
				AppFacade.getInstance().SendNotification("sStopHooking");

				#region 世界BOSS挂机状态
				// Clears the world-boss movement flags when the current instance is the world-boss
				// one.
				if (FuBenUtil.isWorldBossFuBen(0)) {
					WorldBossUtil.isMoving = false;
					WorldBossUtil.isJumping = false;
				}
				#endregion
			}
			
			this.StopCollect();
		}
		
		#region 采集
		
		/// <summary>
		/// 停止采集
		/// </summary>
		public void StopCollect()
		{
			// Acts only while collecting. It stops any skill preparation in progress and removes
			// the repeating checkProduce timer.
			if (isAutoCollecting) {
				isAutoCollecting = false;
				
				if (
					SkillPrepare.instance != null) SkillPrepare.instance.stop(false,true,true);
				FrameTimerManager.getInstance().remove(checkProduce);
			}
		}
		
		#endregion

		/// <summary>
		/// 挂机暂停
		/// </summary>
		public void Pause() {
			// Only pauses an active, unpaused hook. GlobalVar.hooking stays true so Resume can add
			// the timers back. The skill cursors restart from the front.
			if (GlobalVar.hooking && !isPause) {
				isPause = true;
				this.lastMultSkillIndex = 0;
				this.lastPrioritySkillIndex = 0;
				this.lastSingleSkillIndex = 0;
				this.lastChangeSkillIndex = 0;
				WarmTip.GetInstance().Show(TipOption.TempOperation, true);

				FrameTimerManager.getInstance().remove(this.OnHooking);
				FrameTimerManager.getTimer("default").remove(this.clearMemory);

				// Also removes Resume from the frame timer, in case it was registered.
				FrameTimerManager.getInstance().remove(Resume);
			}
			
			this.StopCollect();
		}
		/// <summary>
		/// 恢复挂机
		/// </summary>
		public void Resume() {
			// Does not call initSkill, so the skill lists built at Start are reused.
			if (GlobalVar.hooking && isPause) {
				isPause = false;
				
				WarmTip.GetInstance().Show(TipOption.Hooking, false);
				
				FrameTimerManager.getInstance().add(HOOKING_DELAY, 0, this.OnHooking,null,-1);
				FrameTimerManager.getTimer("default").add(CLEAR_MEMORY_DELAY, 0, this.clearMemory,null);
			}
		}
		
		/// <summary>
		/// Rebuilds the priority, single and change-shape lists from config and from the skills
		/// currently known. multSkill is only created empty here.
		/// </summary>
		public void initSkill() 
		{
			//优先技能
			prioritySkill = new List<int>();
			//AOE技能
			multSkill = new List<int>();
			//单体技能
			singleSkill = new List<int>();

			changeSkill = new List<int>();
			
			var dic = SkillDataCenter.skillData;
			
			if (prioritySkillConfig != null) 
			{
				for(var i = 0;i < prioritySkillConfig.Count;i++)
				{
					// Entries are parsed with int.Parse on ToString, so a non-numeric entry throws
					// a FormatException.
					var skillid = int.Parse(prioritySkillConfig[i].ToString());
						
					// Only ids present in SkillDataCenter.skillData are kept, in config order.
					if(dic.ContainsKey(skillid))
					{
						prioritySkill.Add(skillid);
					}
				}
			}
			
			// Active skill slots fill singleSkill. Empty slots (id 0), ids already in
			// prioritySkill, base skills and change-shape skills are all skipped.
			var actives = SkillDataCenter.getActiveSkills();
			for (var i = 0; i < actives.Count; i++) {
				
				var skillid = actives[i];
				
				if(skillid == 0){
					continue;
				}
				if (prioritySkill.Exists(p=>p == skillid)) {
					continue;
				}
				if (!SkillUtil.isBase(skillid) && !SkillUtil.isChangeShapeSkill(skillid)) singleSkill.Add(skillid);
				
			}
			
			
			// The anger skills returned for -1 that are not base skills make up the rotation used
			// while changeShape is set.
			var angers = SkillConfig.GetAngerSkills(-1);
			for(var i = 0;i < angers.Length;i++)
			{
				var skillid = angers[i];
				
				if(!SkillUtil.isBase(skillid)){
					changeSkill.Add(skillid);
				}
				
				
			}
		}
		
		/// <summary>
		/// 进行挂机
		/// </summary>
		public void OnHooking()
		{
			
			// This check comes before the death check, so bag processing still runs while the
			// player is dead. checkPackCount rises every tick; for example, if the flag is set at
			// count 5, the work runs at count 8.
			if (checkPackCount % 4 == 0 && isCheckPack) {
				ExecuteSetingState();
			}
			checkPackCount++;
			
			//死亡->不处理
			if (GlobalVar.player.isDead)
			{
				return;
			}
			//帮会
			if (FuBenUtil.isFactionMeeting()) {
				// In a faction meeting the hook collects instead of fighting.
				this.autoProduce(60);
				return;
			}
			
			//捡物品
			if (this.PickUp()) return;

			//如果有状态正在攻击
			if (GlobalVar.player.IsAttacking()) return;

			//如果攻击间隔
			if (Time.realtimeSinceStartup - FightControl.attackTime < 1) {
				return;
			}
			//打怪
			this.onFighting();
		}

		private AnimalPlayer thing;
		
		/// <summary>
		/// Chooses a target according to the map type. Only the ZhuangBi branch sets isPoint, which
		/// sends the player back to the hook point when no target is found.
		/// </summary>
		private void onFighting() {
			//是否回挂机点
			bool isPoint = false;
			//攻击范围
			bool isAoe = HookUtil.HangRange == 2;
			
			//是否必转移目标
			TabThing.getInstance().nextThing(0, false);

			// Here players come first, with no range or area limits, and the nearest monster is
			// the fallback.
			if (FuBenUtil.isZhuangBiFuBen()) {

				this.thing = this.getPlayer(false, false, false);

				if (this.thing == null) this.thing = this.getMonster();
				
				if (this.thing != null) {
					this.UseSkill();
				} else {
					isPoint = true;
				}
			}
			else if (FuBenUtil.isQinYunDuobao()) {
				// Walks to the nearest NPC of npcType 12 and marks it selected; no skill is used.
				// getNPC ignores the range flag.
				thing = this.getNPC(isAoe);
				if (thing != null) {
					thing.selected = true;
					RolePlayer.getInstance().moveToObject(thing, RolePlayer.HOOK);
				}
			}
			else if (FuBenUtil.isArenaMap() || FuBenUtil.isPKMap()) {
				
				// On arena and PK maps the nearest attackable player comes first, then a monster.
				this.thing = this.getPlayer(isAoe);
				
				if (this.thing != null) {
					UseSkill();
				}
				else
				{
					this.thing = this.getMonster();
					
					if (this.thing != null) {
						UseSkill();
					}
				}
				
			}else if (DeliveryData.myCar != 0) {
				// While an escort car is active, the player follows it if it is present and its
				// roleId matches; otherwise fighting proceeds as normal.
				thing = ThingUtil.getThingById(DeliveryData.myCar) as AnimalPlayer;
				if (thing != null && thing.anData.roleId == DeliveryData.myCar) {
					RolePlayer.getInstance().moveToObject(thing, RolePlayer.FOLLOW);	
				} else {
					//清除目标，去寻找新目标
					this.fightMosterToFight(isAoe);
				}
			} else if (FECarData.FECar != 0 && PlayerData.getInstance().data.sceneId == 10300) {
				// The same follow logic for FECar, but only in scene 10300.
				thing = ThingUtil.getThingById(FECarData.FECar) as AnimalPlayer;
				
				if (thing != null && thing.anData.roleId == FECarData.FECar) {
					RolePlayer.getInstance().moveToObject(thing, RolePlayer.FOLLOW);
				} else {
					//清除目标，去寻找新目标
					fightMosterToFight(isAoe);
				}
			}else{
				//杀怪->拾取（过程）
				this.fightMosterToFight(isAoe);
			}
			
			
			if (isPoint) {
				this.moveToHookPos();
			}
		}


		
		/// <summary>
		/// The flag received here is passed to getAutoThing as its range limit.
		/// </summary>
		private void fightMosterToFight(bool isPoint) {
			if (FightConfig.selectedId != 0) {
				thing = ThingUtil.getThingById(FightConfig.selectedId) as AnimalPlayer;
				// Keeps the current selection only if it exists, has data, can be attacked, passes
				// fight.canAttack and stands on a walkable cell. Otherwise a new target is
				// searched for.
				if (thing == null || thing.data == null || !thing.CanBeAttacked() || !fight.canAttack(thing, 0, false) || !MapUtil.isWalk(thing.currentPoint)) {
					thing = getAutoThing(isPoint);
				}
			} else {
				thing = getAutoThing(isPoint);
				
				// With no selection, the world-select flag is cleared after the automatic search.
				GameWorld.isSelectObject = false;
			}
			
			//判断阵营
			if (thing != null && (PlayerData.getInstance().data.camp == 0 || PlayerData.getInstance().data.camp != thing.anData.camp)) {
				//过滤料理锅
				if (thing.anData.cid != null && thing.anData.cid.Substring(0, 3) == "505") {
					this.checkProduce();
				} else {
					FightConfig.selectedId = thing.anData.roleId;
					UseSkill();
				}
			} else {
				moveToHookPos();
			}
		}

		private void moveToHookPos()
		{
			// A hook position of (0,0) means the scene has none, and the player stays put.
			Vector2 pos = MapUtil.getSceneHookPos(MapConfig.currSceneId);
			if (pos.x == 0 && pos.y == 0) return;
			
			GlobalVar.player.moveToObject(pos, RolePlayer.SCENE);
		}
		
		
		/// <summary>
		/// Skill order: while changeShape is set, the change rotation is used. Otherwise the player
		/// waits while a change-shape skill is set but not yet used, then tries priority skills,
		/// then single skills. The base skill is the last resort.
		/// </summary>
		private void UseSkill() 
		{
			if (thing == null) return;
			var attackSkill = 0;
			var distance = 0;
			var player = PlayerData.getInstance ();


			if (PlayerData.getInstance().data.changeShape) {
				attackSkill = this.GetChangeSkill();
			} else {
				
				if (SkillUtil.isChangeShapeSkill (fight.currSkill.kid) && !fight.currSkill.used) {
					return;
				}
				
				if (prioritySkill.Count > 0) {
					attackSkill = this.GetPrioritySkill();
				}
				if (attackSkill == 0) {
					attackSkill = this.GetSingleSkill();
					// For these two ids, HP decides whether to use them. Above 70% (e.g. 800/1000
					// = 0.8) the next single skill is tried instead, and the second GetSingleSkill
					// call moves the cursor on. If that is again one of the two, the player falls
					// back to the base skill. At 600/1000 the first pick is kept.
					if (attackSkill == 411100007 || attackSkill == 411200008) {
						//战士/法师有限概率释放
						float rate = ((float) player.data.hp / (float) player.data.maxHp);
						if (rate > 0.7f) {
							//大于70%的血就再判断剩余的技能，如果还是上面两个，就不放
							attackSkill = this.GetSingleSkill();
							if (attackSkill == 411100007 || attackSkill == 411200008) {
								attackSkill = 0;
							}
						}
					}
				}
			}
			//最后选择普通攻击
			if (attackSkill == 0) {
				if (PlayerData.getInstance().data.changeShape) {
					attackSkill = PlayerData.getInstance().baseChangeSkill;
				} else {
					attackSkill = PlayerData.getInstance().baseSkill;
				}

				// If even the base skill can't be used now, nothing happens this tick.
				if (!SkillDataCenter.IsCanUseSkill(attackSkill)) return;
				
				// The base-skill reach comes from the fight's current skill: rushRange during
				// attack step 2 if it is positive, otherwise attackDis.
				if (fight._attack_step == 2 && fight.currSkill.rushRange > 0) {
					distance = fight.currSkill.rushRange;
				} else {
					distance = fight.currSkill.attackDis;
				}
				
			} else {
				// Non-base skills take their reach from the "<id>.distance" config entry.
				distance = JsonUtil.getInt(SkillConfig.getPlayerConfig(), attackSkill + ".distance");
				
			}

			thing.selected = true;
			
			// A missing reach of 0 defaults to 5 cells.
			if (distance == 0) distance = 5;
			
			// Reach is measured in cells and converted to pixels. With distance 5, the target is
			// in range when getDinstance is below 5 × cellWidth.
			if (fight.getDinstance(thing.currentPoint) < distance * MapConfig.cellWidth) {//攻击范围内
				fight.useSkill(attackSkill);
				GameCopyManager.getInstance().isGoToHookPosFirst = false;
			} else {
				//远程->移动->继续战斗
				if (fight.currSkill.kid != attackSkill) fight.setCurrSkill(attackSkill);				
				if ((FuBenUtil.isJingjie() || FuBenUtil.isShangjin()) && GameCopyManager.getInstance().isGoToHookPosFirst) {
					moveToHookPos();
					GameCopyManager.getInstance().isGoToHookPosFirst = false;
				} else {
					GlobalVar.player.moveToObject(thing, RolePlayer.FIGHT);
				}
				
			}
		}
		

		


		/// <summary>
		/// 获得优先技能
		/// </summary>
		/// <returns></returns>
		public int GetPrioritySkill()
		{
			return this.GetSkill(this.prioritySkill, ref this.lastPrioritySkillIndex);
		}
		
		/// <summary>
		/// 获得AOE技能
		/// </summary>
		/// <returns></returns>
		public int GetMultSkill()
		{
			return this.GetSkill(this.multSkill, ref this.lastMultSkillIndex);
		}
		
		/// <summary>
		/// 获得单体技能
		/// </summary>
		/// <returns></returns>
		public int GetSingleSkill()
		{

			return this.GetSkill(this.singleSkill, ref this.lastSingleSkillIndex);
		}
		
		/// <summary>
		/// 获得变身技能
		/// </summary>
		/// <returns></returns>
		public int GetChangeSkill()
		{
			return this.GetSkill(this.changeSkill, ref this.lastChangeSkillIndex);
		}
		
		/// <summary>
		/// 获得可用技能
		/// </summary>
		/// <param name="skillList">技能集合</param>
		/// <param name="startIndex">开始索引</param>
		/// <returns></returns>
		public int GetSkill(List<int> skillList, ref int startIndex)
		{
			
			var skillid = 0;
			
			for (var i = startIndex; i < skillList.Count; i++) {
				skillid = skillList[i];
				if (SkillDataCenter.IsCanUseSkill(skillid)) {
					startIndex = i + 1;
					if (startIndex >= skillList.Count) {
						startIndex = 0;
					}
					return skillid;
				}
			}
			for (int i = 0; i < startIndex; i++) {
				skillid = skillList[i];
				if (SkillDataCenter.IsCanUseSkill(skillid)) {
					startIndex = i + 1;
					if (startIndex >= skillList.Count) {
						startIndex = 0;
					}
					return skillid;
				}
			}
			return 0;
		}


		
		/// <summary>
		/// True between autoProduce and StopCollect. checkProduce keeps FightConfig.selectedId
		/// while it is set.
		/// </summary>
		public bool isAutoCollecting = false;
		
		/// <summary>
		/// 自动采集
		/// </summary>
		public void autoProduce (int delay = 60) {
			// Each call registers another repeating checkProduce timer, removed later by
			// StopCollect.
			isAutoCollecting = true;
			lastThingID = 0;
			fight = GlobalVar.fight;
			FrameTimerManager.getInstance().add(delay, 0, checkProduce,null,-1);
		}		
		
		/// <summary>
		/// 检测采集
		/// </summary>
		public void checkProduce () {
			// Does nothing while the player is dead or a collect action is running.
			if (GlobalVar.player.isDead || SkillPrepare.getInstance().ProduceIsRunning()) return;
			
			AnimalPlayer thing = null;
			
			// The selected target is preferred unless it is the one recorded in lastThingID.
			if (FightConfig.selectedId != 0 && FightConfig.selectedId != lastThingID) {
				thing = ThingUtil.getThingById(FightConfig.selectedId) as AnimalPlayer;
			} 
			
			// The nearest collectable replaces a missing, non-collectable or dead target.
			if (thing == null || !FightControl.canCollect(thing.data.cid) || thing.isDead) {
				thing = getPickMonster();
			}
			
			// The player walks to the target only if it differs from lastThingID and can be
			// attacked. With no target while not collecting, the selection is cleared.
			if (thing != null && thing.data.roleId != lastThingID) {
				if (thing.CanBeAttacked()) {
					RolePlayer.getInstance().moveToObject(thing, RolePlayer.PRODUCE);
				}
			} else {
				if(!isAutoCollecting) FightConfig.selectedId = 0;
			}		
		}
		
		/// <summary>
		/// 玩家
		/// </summary>
		/// <returns>The player.</returns>
		private UserPlayer getPlayer(bool point = false, bool checkAreaFlag = false, bool checkbossOwner = false) {
			data.Clear();

			Dictionary<string, UserPlayer> players = ThingUtil.getAllOtherThingPlayer().playerDic;
			
			// int.MaxValue means no distance limit. With point, the limit is the base skill's
			// pixel reach.
			int dis = int.MaxValue;
			if (point) {
				dis = PlayerData.getInstance().baseSkillPixelDis;
			}

			foreach(KeyValuePair<string, UserPlayer> kvp in players) 
			{
				UserPlayer thing = kvp.Value;
				
				if (thing.data.roleId == PlayerData.getInstance().data.roleId || thing.isDead
				    || thing == null) {
					continue;
				}
				
				//其他玩家是否在无敌状态，如果在，跳过
				if (thing.usData.isInProtect) {
					continue;
				}
				
				
				if (!GlobalVar.fight.canAttack(thing))
				{
					continue;
				}
				
				if (checkAreaFlag) {
					int areaFlag = MapUtil.getAreaFlag(
						MapUtil.getCellPointX(thing.currentPoint.x), 
						MapUtil.getCellPointY(thing.currentPoint.y));
					if (areaFlag != MapNodeType.AREA_UN_SAFE && areaFlag != MapNodeType.AREA_NEUTRAL) {
						continue;
					}
				}
				
				
				if (checkbossOwner) {
					if (thing.usData.headIcon != 1) {
						continue;
					}
				}
				
				// Distance to the player, truncated to whole pixels, is the sort key.
				var range = (int)Vector2.Distance(thing.currentPoint, RolePlayer.getInstance().currentPoint);
				if (range > dis) continue;
				
				data.Add(new SortVO(thing.data.roleId, range));
			}
			
			SortClass calcCompare = new SortClass();
			data.Sort(calcCompare);
			if (data.Count > 0)
				return ThingUtil.getThingById((data[0] as SortVO).id) as UserPlayer;
			else
				return null;
		}
		
		/// <summary>
		/// 获取BOSS
		/// </summary>
		/// <returns>The boss.</returns>
		/// <param name="point">If set to <c>true</c> point.</param>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>
		public AnimalPlayer getBoss(bool point = false, int x = -10000, int y = -10000) {
			data.Clear();
			
			int dis = int.MaxValue;
			if (point) {
				dis = PlayerData.getInstance().baseSkillPixelDis;
			}
			var it = ThingUtil.things().GetEnumerator();
			
			while (it.MoveNext()) {
				AnimalPlayer thing = it.Current.Value as AnimalPlayer;
				
				if (thing == null || thing.data.kind != AnKind.MONSTER || !thing.CanBeAttacked() || !fight.canAttack(thing)) {
					continue;
				}
				
				
				if (thing.anData.boss <= 0) {
					continue;
				}
				//采集物
				if (FightControl.canCollect(thing.anData.cid)) {
					continue;
				}
				
				int distance = 0;
				if (x == -10000 && y == -10000) {
					distance = (int)Vector2.Distance(thing.currentPoint, RolePlayer.getInstance().currentPoint);
				} else {
					distance = (int)Vector2.Distance(thing.currentPoint, new Vector2(x, y));
				}
				if (distance > dis) continue;
				
				data.Add(new SortVO(thing.data.roleId, distance));
				
			}
			
			SortClass calcCompare = new SortClass();
			data.Sort(calcCompare);
			
			if (data.Count > 0)
				return ThingUtil.getThingById((data[0] as SortVO).id) as AnimalPlayer;
			else
				return null;
		}
		
		
		
		/// <summary>
		/// 怪物
		/// </summary>
		/// <returns>The monster.</returns>
		public AnimalPlayer getMonster(bool point = false, int x = -10000, int y = -10000) {
			data.Clear();
			
			int dis = int.MaxValue;
			if (point) {
				dis = PlayerData.getInstance().baseSkillPixelDis;
			}
			var it = ThingUtil.things().GetEnumerator();
			
			while (it.MoveNext()) {
				AnimalPlayer thing = it.Current.Value as AnimalPlayer;
				
				if (thing == null || thing.data.kind != AnKind.MONSTER || !thing.CanBeAttacked() || !fight.canAttack(thing)) {
					continue;
				}
				
				//是否在安全区
				if (!MapUtil.isWalk(thing.currentPoint)) {
					continue;
				}
				
				if (FuBenUtil.isfactionGuard() && thing.anData.camp == 1) {
					continue;
				}
				
				
				//采集物
				if (FightControl.canCollect(thing.anData.cid)) {
					continue;
				}
				
				int distance = 0;
				if (x == -10000 && y == -10000) {
					distance = (int)Vector2.Distance(thing.currentPoint, RolePlayer.getInstance().currentPoint);
				} else {
					distance = (int)Vector2.Distance(thing.currentPoint, new Vector2(x, y));
				}
				if (distance > dis) continue;
				
				data.Add(new SortVO(thing.data.roleId, distance));
				
			}
			
			SortClass calcCompare = new SortClass();
			data.Sort(calcCompare);
			
			if (data.Count > 0)
				return ThingUtil.getThingById((data[0] as SortVO).id) as AnimalPlayer;
			else
				return null;
		}
		
		
		/// <summary>
		/// npc
		/// </summary>
		/// <returns>The NPC.</returns>
		public AnimalPlayer getNPC(bool point = false, int x = -10000, int y = -10000) {
			data.Clear();
			
			var it = ThingUtil.things().GetEnumerator();
			
			while (it.MoveNext()) {
				AnimalPlayer thing = it.Current.Value as AnimalPlayer;
				
				if (thing == null || thing.data.kind != AnKind.NPC) {
					continue;
				}
				
				if (thing.anData.npcType != 12) {
					continue;
				}
				
				int distance = 0;
				if (x == -10000 && y == -10000) {
					distance = (int)Vector2.Distance(thing.currentPoint, RolePlayer.getInstance().currentPoint);
				} else {
					distance = (int)Vector2.Distance(thing.currentPoint, new Vector2(x, y));
				}
				
				data.Add(new SortVO(thing.data.roleId, distance));
				
			}
			
			SortClass calcCompare = new SortClass();
			data.Sort(calcCompare);
			
			if (data.Count > 0)
				return ThingUtil.getThingById((data[0] as SortVO).id) as AnimalPlayer;
			else
				return null;
		}
		
		
		public class SortClass : IComparer
		{
			int IComparer.Compare(System.Object a, System.Object b)
			{
				// Sorts ascending by distance. Both values are non-negative ints, so the
				// subtraction cannot overflow. ArrayList.Sort is not stable, so entries at equal
				// distance come back in no fixed order.
				return ((SortVO)a).dis - ((SortVO)b).dis;
			}
		}
		
		
		/// <summary>
		/// Peace mode fights only monsters. In Force or Entirety mode the order is: at level 50 or
		/// more on an unsafe or neutral cell, players with headIcon 1; then bosses; then monsters;
		/// then, under the same level and area rule, a listed hit-back player, and finally any
		/// player in such an area. Any other PK state returns null.
		/// </summary>
		public AnimalPlayer getAutoThing(bool point = false, int x = -10000, int y = -10000) {
			AnimalPlayer target = null;
			RoleData data = PlayerData.getInstance().data;
			if (data.pk_state == BattleModeEnum.Peace) {
				target = getMonster(point, x, y);	
			} else if (data.pk_state == BattleModeEnum.Force || data.pk_state == BattleModeEnum.Entirety) {
				if (target == null && data.lvl >= 50) {
					var areaFlag = MapUtil.getAreaFlag(
						MapUtil.getCellPointX(GlobalVar.player.currentPoint.x), 
						MapUtil.getCellPointY(GlobalVar.player.currentPoint.y));
					if (areaFlag == MapNodeType.AREA_UN_SAFE || areaFlag == MapNodeType.AREA_NEUTRAL) {
						target = getPlayer(point, true, true);
					}
				}
				
				
				if (target == null) {
					target = getBoss(point, x, y);
				}
				
				
				if (target == null) {
					target = getMonster(point, x, y);
				}
				
				//防反击
				if (target == null && data.lvl >= 50) {
					
					var areaFlag = MapUtil.getAreaFlag(
						MapUtil.getCellPointX(GlobalVar.player.currentPoint.x), 
						MapUtil.getCellPointY(GlobalVar.player.currentPoint.y));
					
					if (areaFlag == MapNodeType.AREA_UN_SAFE || areaFlag == MapNodeType.AREA_NEUTRAL) {
						target = getHitBackUser();
						if (target == null) {
							target = getPlayer(point, true);
						}
					}
				}
			}
			return target;
		}

		
		/// <summary>
		/// Returns the first id in hitBackList, in list order rather than by distance, that is
		/// present, alive and standing on an unsafe or neutral cell.
		/// </summary>
		private AnimalPlayer getHitBackUser()
		{
			var hitBackList = PlayerData.getInstance().data.hitBackList;
			if (hitBackList == null) return null;
			
			var len = hitBackList.Count;

			for (var i = 0; i < len; i++) {
				var thing = ThingUtil.getThingById((long)hitBackList[i]) as AnimalPlayer;
				if (thing == null || thing.isDead) {
					continue;
				}
				int areaFlag = MapUtil.getAreaFlag(MapUtil.getCellPointX(thing.currentPoint.x), MapUtil.getCellPointY(thing.currentPoint.y));
				if (areaFlag == MapNodeType.AREA_UN_SAFE || areaFlag == MapNodeType.AREA_NEUTRAL) return thing;
			}

			return  null;

		}
		
		/// <summary>
		/// 获取采集物
		/// </summary>
		/// <returns>The pick monster.</returns>
		public AnimalPlayer getPickMonster(bool point = false, int x = -10000, int y = -10000) {
			data.Clear();
			
			int dis = int.MaxValue;
			if (point) {
				dis = PlayerData.getInstance().baseSkillPixelDis;
			}
			var it = ThingUtil.things().GetEnumerator();
			
			while (it.MoveNext()) {
				AnimalPlayer thing = it.Current.Value as AnimalPlayer;
				
				if (thing == null || !FightControl.canCollect(thing.anData.cid) || !thing.CanBeAttacked() || !fight.canAttack(thing)) {
					continue;
				}
				
				int distance = 0;
				if (x == -10000 && y == -10000) {
					distance = (int)Vector2.Distance(thing.currentPoint, RolePlayer.getInstance().currentPoint);
				} else {
					distance = (int)Vector2.Distance(thing.currentPoint, new Vector2(x, y));
				}
				if (distance > dis) continue;
				
				data.Add(new SortVO(thing.data.roleId, distance));
			}
			
			SortClass calcCompare = new SortClass();
			data.Sort(calcCompare);
			
			if (data.Count > 0)
				return ThingUtil.getThingById((data[0] as SortVO).id) as AnimalPlayer;
			else
				return null;
		}
		
		
		/// <summary>
		/// 拾取掉落物品
		/// </summary>
		public bool PickUp() {
			
			if (DropItemThing.Count < 1 || !IsCanPickUp) return false;
			
			// Already moving toward a drop, so the player keeps waiting.
			if (GlobalVar.player.actionState == 1 && GlobalVar.player.actionType == RolePlayer.ACTIVITY_THING) return true;
			
			if (pickUpThings == null || pickUpThings.Count < 1) {
				switch (this.GetPickUpThings()) {
				// Only code 4 falls through to the loop below.
				case 0: // 无拾取物
					DropItemThing.Count = 0;
					return false;
				case 1: // 无拾取项，是否是拾取项
					// Cases 1, 3 and 5 disable pickup until Reset or the IsCanPickUp setter turns
					// it back on.
					this.isCanPickUp = false;
					return false;
				case 2: // 不在拾取视野范围内
					return false;
				case 3: // 背包已满
					this.isCanPickUp = false;
					FloatTextControl.addCenterMulti(LanUtil.getValue("114011"));
					return false;
				case 5: // 灵兽背包已满
					this.isCanPickUp = false;
					FloatTextControl.addCenterMulti(LanUtil.getValue("114023"));
					return false;
				}
			}
			
			DropItemThing thing;
			for (var i = 0; i < pickUpThings.Count; i++) {
				thing = pickUpThings[i];
				if (thing.isCanPickup && PackListUtil.getInstance().canPutInto(thing.data.cid)) {
					// The item is removed before the player walks to it, so the next scan won't
					// choose it again.
					pickUpThings.RemoveAt(i);
					thing.play();
					RolePlayer.getInstance().moveToObject(thing, RolePlayer.ACTIVITY_THING);
					return true;
				}
			}

			// Nothing fit the bag, so the list is emptied and the next call rebuilds it.
			pickUpThings.Clear();
			
			return false;
		}
		
		/// <summary>
		/// 获取掉落物品
		/// </summary>
		/// <returns>0-无拾取物 1-无拾取项 2-不在拾取视野范围内 3-背包已满，空位不足 4-有可拾取物 5-灵兽背包已满</returns>
		private int GetPickUpThings()
		{
			
			// The code only goes up through 1, 2 and 3 as drops in view are checked. Codes 4 and 5
			// overwrite each other, so the last 7-character or bag-fitting item seen decides
			// between them. A 3 never replaces a 4 or 5.
			int type = 0;
			
			pickUpThings = new List<DropItemThing>();
			
			var it = ThingUtil.things().GetEnumerator();
			
			while (it.MoveNext()) {
				var thing = it.Current.Value as DropItemThing;
				
				if (thing != null && thing.self != null && thing.inView) {
					if (type == 0) type = 1;
					if (HookUtil.isAutoPick(thing.data.cid)) {
						
						if (type == 1) type = 2;
						if (thing.isCanPickup) {
							
							// cids of length 7 are checked against the beast bag instead of the
							// main pack.
							if (thing.data.cid.Length == 7) {
								if (BeastBagDataPanel.getInstance().BeastBagIsFull(false)) {
									type = 5;
								} else {
									// Insert(0) reverses the enumeration order, so PickUp tries
									// the last item found first.
									pickUpThings.Insert(0, thing);
									type = 4;
								}
							} else {
								if (PackListUtil.getInstance().canPutInto(thing.data.cid)) { //是否能放进背包
									pickUpThings.Insert(0, thing);
									type = 4;
								} else {
									if (type < 3) type = 3;
								}
							}
						}
					}
				}
			}
			
			return type;
		}
		
		
		
		
		
		/// <summary>
		/// 主界面按钮
		/// </summary>
		public void mapOnClick() {
			// In ZhuangBi instances a map click ends hooking entirely; elsewhere it only pauses.
			if (FuBenUtil.isZhuangBiFuBen()) {
				this.Stop();
			} else {
				this.Pause();
			}			
		}
		
		/// <summary>
		/// 再按摇感动挂机
		/// </summary>
		public void joyOnPress() {
			// Same rule as mapOnClick, applied to a joystick press.
			if (FuBenUtil.isZhuangBiFuBen()) {
				this.Stop();
			} else {
				this.Pause();
			}			
		}
		
		/// <summary>
		/// 添加包包物品，记录挂机状态提示
		/// </summary>
		/// <param name="vo">Vo.</param>
		public void refreshPackItem(UpdateVO vo) {
			// Only item additions made while hooking mark the bag for the next check.
			if (!GlobalVar.hooking) return;

			// 非添加物品的ct
			if (vo.type != UpdateConfig.ADD) return;

			isCheckPack = true;
		}
		
		public bool ExecuteSetingState()
		{
			isCheckPack = false;

			// Both passes are evaluated into locals first, so autoDevour runs even when
			// SoulAutoDevour returned true.
			bool s = this.SoulAutoDevour();
			bool e = this.autoDevour();
			// 判断是否需要修改挂机状态
			if (s || e) {
				return true;
			} else return false;
		}

		// v1.57补充
		private bool autoSell()
		{
			// Returns false when selling is turned off or 5 or more slots are free. Otherwise it
			// returns true, even if nothing qualified.
			if (HookUtil.autoSell == 1) {
				return false;
			} else {
				var instancePack = PackListUtil.getInstance();
				if (instancePack.packCounts - instancePack.currCounts >= 5) {
					return false;
				}
				var delItemsArray = new System.Collections.Generic.List<global::msg.DelItemByUuid>();
				Hashtable items = instancePack.getDataProvides(1);
				IDictionaryEnumerator it = items.GetEnumerator();
				while(it.MoveNext()) {
					EquipVO vo = it.Value as EquipVO;
					if (vo == null) continue;
					int part = ToolUtil.getEquipsPart(vo.id);
					// 下面的无需自动售卖
					if (part == ToolUtil.PART_CUFF || part == ToolUtil.PART_WING || part == ToolUtil.PART_RING1 || part == ToolUtil.PART_RING2 || part == ToolUtil.PART_NECKLACE) {
						continue;
					}
					// 蓝色及以下
					if (ToolUtil.getItemColor(vo.id) <= 2) {
						if (!(vo.jewel_list.Count > 0)) {
							if (!HookUtil.autoSellNoJC) {
								bool hasOpenHole = false;
								int i = 0;
								for (i = 0; i < vo.extractList.Length; i++) {
									
									
									if (vo.extractList [i].openHole) {
										hasOpenHole = true;
										break;
									}
									
									
								}
								//判断是否有已镶嵌或者可镶嵌的洞
								if (hasOpenHole) {
									continue;
								}
							}
							msg.DelItemByUuid delItems = new msg.DelItemByUuid ();
							delItems.count = 1;
							delItems.uuid = vo.uuid;
							delItemsArray.Add(delItems);
						}
					}
				}
				
				Hashtable tools = instancePack.getDataProvides(3);
				IDictionaryEnumerator t = tools.GetEnumerator();
				while(t.MoveNext()) {
					ToolVO vo = t.Value as ToolVO;
					if (vo == null) continue;
					// These two tool ids are sold as whole stacks.
					if (vo.id == "3010010000001" || vo.id == "3020010000001") {
						msg.DelItemByUuid delItems = new msg.DelItemByUuid();
						delItems.count = (int)vo.counts;
						delItems.uuid = vo.uuid;
						delItemsArray.Add(delItems);
					}
				}
				
				if (delItemsArray.Count > 0) {
					msg.SoldItemList rets = new msg.SoldItemList ();
					rets.itemList = delItemsArray;
					AppFacade.getInstance ().SendNotification ("sSellAllEquip", rets);
				}
				return true;
			}			
		}		
		
		// 没有自动自动开启吞噬 成功返回true
		private bool autoDevour()
		{
			// Returns false when devouring is turned off, the Pet function is closed, or 5 or more
			// slots are free.
			if (HookUtil.autoDevour == 1) {
				return false;
			} else if (!FunctionManager.GetInstance().IsOpenedFunction("Pet")) {
				// 灵兽没有开启情况下不继续处理
				return false;
			} else {
				var instancePack = PackListUtil.getInstance();
				if (instancePack.packCounts - instancePack.currCounts >= 5) {
					return false;
				}
				var uuids = new System.Collections.Generic.List<string>();
				Hashtable equips = instancePack.getDataProvides(1);
				IDictionaryEnumerator it = equips.GetEnumerator();
				while(it.MoveNext()) {
					EquipVO vo = it.Value as EquipVO;
					if (vo == null) continue;
					// 已强化的装备不吃掉
					int star = JsonUtil.getInt(PackConfig.getItemByID(vo.id + ""), "star");
					if (star > 0) {
						continue;
					}
					int color = ToolUtil.getItemColor(vo.id);
					// 暂时只吞噬紫装
					if (color != 3) {
						continue;
					}
					
					int career = ToolUtil.getItemCareer(vo.id);
					
					int part = ToolUtil.getEquipsPart(vo.id);
					//下面几个装备是不需要吃掉的！！
					
					if (part == ToolUtil.PART_CUFF || part == ToolUtil.PART_WING || part == ToolUtil.PART_RING1 || part == ToolUtil.PART_RING2 || part == ToolUtil.PART_NECKLACE || part == ToolUtil.PART_FOOT) {
						continue;
					}
					// For the player's own career (or career 0), an unjeweled equip is devoured
					// only if a piece is equipped in the same part with at least its score.
					// Example: equipped 500, bag 480 → devoured; bag 520 → kept; nothing equipped
					// → kept.
					if (career == PlayerData.getInstance().data.career || career == 0) {
						if(vo.jewel_list.Count > 0) continue;
						var p = PlayerData.getInstance().getEquipPart(part, true);
						if (p != null) {
							// 装备评分不高于当前格子上的装备则吞噬							
							if (vo.score <= p.score) {
								// Unless autoSwallowNoJC is set, any equip with an open hole is
								// kept.
								if (!HookUtil.autoSwallowNoJC) {
									bool hasOpenHole = false;
									int i = 0;
									for (i = 0; i < vo.extractList.Length; i++) {
										
										
										if (vo.extractList [i].openHole) {
											hasOpenHole = true;
											break;
										}
										
										
									}
									//判断是否有已镶嵌或者可镶嵌的洞
									if (hasOpenHole) {
										continue;
									}
								}
								uuids.Add(vo.uuid);
							}
						}
					} else {
						if (!HookUtil.autoSwallowNoJC) {
							bool hasOpenHole = false;
							int i = 0;
							for (i = 0; i < vo.extractList.Length; i++) {
								
								
								if (vo.extractList [i].openHole) {
									hasOpenHole = true;
									break;
								}
								
								
							}
							//判断是否有已镶嵌或者可镶嵌的洞
							if (hasOpenHole) {
								continue;
							}
						}
						uuids.Add(vo.uuid);
					}
				}
				
				if (uuids.Count > 0) AppFacade.getInstance().SendNotification("sEatPetitem", uuids);
				return true;
			}
		}
		
		/// <summary>
		/// 使用技能错误
		/// </summary>
		public void useSkillError() {
			// After a skill error the target search runs again at once instead of waiting for the
			// next tick.
			if (GlobalVar.hooking && !isPause) {
				this.onFighting();
			}
		}
		
		/// <summary>
		/// 攻击结束
		/// </summary>
		public void attackOver() {
			// Unlike useSkillError, this does not check GlobalVar.hooking.
			if (isPause) return;
			this.onFighting();
		}

		#region 药品补充
		// 增加客户端cd
		private float useHpTime = 0;
		/// <summary>
		/// Both timestamps throttle non-forced calls to one every 0.5 s.
		/// </summary>
		private float useMpTime = 0;

		public void onChangeHp()
		{
			this.onChangeHp(false);
		}

		/// <summary>
		/// 消耗品补充 hp
		/// </summary>
		public void onChangeHp(bool force) {
			// The HP percent is compared with the threshold in HookUtil.lifeAndMagic[0]; at or
			// below it, a refill is attempted.
			var hpPercent = (int)((PlayerData.getInstance().data.hp / PlayerData.getInstance().data.maxHp) * 100d);
			if (hpPercent > HookUtil.lifeAndMagic[0]) return;
			if (!force) {
				if (Time.realtimeSinceStartup - useHpTime < 0.5) return;
			}
			// The timestamp is updated before the bag and map checks, so a call rejected by them
			// still starts the 0.5 s throttle.
			useHpTime = Time.realtimeSinceStartup;
			if (!PackListUtil.getInstance().isRequestBag() || FuBenUtil.isPKMap()) return;
			for (var i = 0; i < hpList.Count; i++) {
				
				var s = hpList[i].ToString();
				PackInfoVO vo1 = PackListUtil.getInstance().getDragInfoVO(s, true);
				// The first id the bag holds ends the search: it is used if off cooldown and
				// within the player's level, otherwise the call returns. A too-high use level
				// moves on to the next id instead.
				if (vo1.counts > 0) {
					//不使用cd时间内的药
					ToolVO vo = PackListUtil.getInstance().getData(vo1.uuid);
					if (GlobalVar.coolManager.canUse(s)) {
						
						if(vo.use_lvl > PlayerData.getInstance().data.lvl) continue;
						
						PackUtil.getInstance().useThing(vo);
					}
					return;
				}
			}
			
			if (HookUtil.autoBuyDrug == 1) return;
			if (!buyPotionResponse) return;
			
			for (var i = 0; i < hpbuyList.Count; i++) {
				
				var s = hpbuyList[i].ToString();
				// Buying needs money for 300 times the item price and a use level the player
				// meets.
				if (MoneyConfig.isEnoughMoney(ToolUtil.getItemPrice(s) * 300, 1)) {
					
					if(ToolUtil.GetUseLvl(s) > PlayerData.getInstance().data.lvl) continue;
					
					//客户端限制请求频率以免连续请求网络中断异常
					buyPotionResponse = false;
					AppFacade.getInstance().SendNotification("sBuyDrag", s);
					// Schedules onChangeHp again on the frame timer after the purchase request.
					FrameTimerManager.getInstance().add(300, 1, onChangeHp,null,-1);
					return;
				}
			}
		}
		
		public void onChangeMp()
		{
			this.onChangeMp(false);
		}

		/// <summary>
		/// 消耗品补充 mp
		/// </summary>
		public void onChangeMp(bool force) {
			// Same flow as onChangeHp, but with threshold lifeAndMagic[1] and a float division.
			var mpPercent = (int)((PlayerData.getInstance().data.mp / (float)PlayerData.getInstance().data.maxMp) * 100f);
			if (mpPercent > HookUtil.lifeAndMagic[1]) return;
			
			
			
			if (!force) {
				if (Time.realtimeSinceStartup - useMpTime < 0.5) return;
			}
			
			useMpTime = Time.realtimeSinceStartup;
			if (!PackListUtil.getInstance().isRequestBag() || FuBenUtil.isPKMap()) return;
			for (var i = 0; i < mpList.Count; i++) {
				
				var s = mpList[i].ToString();
				PackInfoVO vo1 = PackListUtil.getInstance().getDragInfoVO(s, true);
				if (vo1.counts > 0) {
					//不使用cd时间内的药
					ToolVO vo = PackListUtil.getInstance().getData(vo1.uuid);
					if (GlobalVar.coolManager.canUse(s)) {
						if(vo.use_lvl > PlayerData.getInstance().data.lvl) continue;
						PackUtil.getInstance().useThing(vo);
					}
					return;
				}
			}
			
			// Buying MP depends on autofaBuyDrug and picks its candidates from mpList itself.
			if (HookUtil.autofaBuyDrug == 1) return;
			if (!buyPotionResponse) return;
			
			for (var i = 0; i < mpList.Count; i++) {
				
				var s = mpList[i].ToString();
				if (MoneyConfig.isEnoughMoney(ToolUtil.getItemPrice(s) * 300, 1)) {
					
					if(ToolUtil.GetUseLvl(s) > PlayerData.getInstance().data.lvl) continue;

					//客户端限制请求频率以免连续请求网络中断异常
					buyPotionResponse = false;
					AppFacade.getInstance().SendNotification("sBuyDrag", s);
					
					
					FrameTimerManager.getInstance().add(300, 1, onChangeMp,null,-1);
					return;
				}
			}
		}
		#endregion

		/// <summary>
		/// Runs on the CLEAR_MEMORY_DELAY timer; Resources.UnloadUnusedAssets frees loaded assets
		/// that nothing references any more.
		/// </summary>
		private void clearMemory() {
			Resources.UnloadUnusedAssets();
		}
	}
}
