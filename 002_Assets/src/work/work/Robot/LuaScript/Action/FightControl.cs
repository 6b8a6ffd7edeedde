/*
 * Drives the local player's attacks and skill use. useSkill and clickBaseSkill pick the current
 * skill through setCurrSkill, which loads its config. They then either fire at once or walk the
 * player to the selected thing, while sendAttack, sendProduce and sendPeople only set the shared
 * _target. onAttackTimer starts an attack, and onAttackTimerExt holds it back while the skill
 * interval runs, a queued attack is pending or a sent attack awaits can_send_attack; in those
 * cases the per-frame callback registered in the constructor retries through hasNextSkill. Once
 * ready, the target is checked with canAttack and isInAttackRange, and playerAttack either
 * collects it or sends an AttackVO.
 */
using UnityEngine;
using System;
using System.Collections;
using AssemblyCSharp;
using System.Collections.Generic;
namespace AssemblyCSharp {
public class FightControl{
	public static float attackTime = 0;
	public static float STOP_INTERVAL = 0;
	public static bool can_send_attack = true;

	/// <summary>
	/// Registers the instance as GlobalVar.fight and hooks onFrameScript into the frame timer, so
	/// retries of a held-back attack can run from then on.
	/// </summary>
	public FightControl(RolePlayer player)
	{
		_player = player;
		GlobalVar.fight = this;
		_playerData = PlayerData.getInstance();
		FrameTimerManager.getInstance().add(1, 0, onFrameScript, null, -1);
	}

	public void create() {
		nextSkill.clear();
		setBasicSkill();
	}

	public void setBasicSkill() {
		// Calls setCurrSkill only when the skill differs, so re-selecting the same base skill
		// keeps its used flag and loaded config.
		if (_playerData.data.changeShape) {
			if(currSkill.kid != _playerData.baseChangeSkill) {
				setCurrSkill(_playerData.baseChangeSkill);
			}
		}else {
			if(currSkill.kid != _playerData.baseSkill) {
				setCurrSkill(_playerData.baseSkill);
			}
		}
	}

	public void setCurrSkill(int id) {
		currSkill.kid = id;
		_skillData = JsonUtil.getMiniObject( SkillConfig.getPlayerConfig(),id+"") as Dictionary<string,object>;
		// A player-specific distance above zero wins over the config "distance". attackDis stays
		// in map cells and is scaled in isInAttackRange, while the back ranges are scaled by
		// cellWidth here. Missing rush_range or backrange keys give 0.
		if(_playerData.skill_attack_dis.ContainsKey(id) && _playerData.skill_attack_dis[id] > 0)
		{
			currSkill.attackDis = _playerData.skill_attack_dis[id];	
		}else
		{
			currSkill.attackDis = JsonUtil.getInt(_skillData, "distance");
		}
		// Marks the new skill as not yet fired; playerAttack and the failed checks in
		// onAttackTimerExt set it back to true.
		currSkill.used = false;
		if(_skillData.ContainsKey("rush_range")) {
			currSkill.rushRange = JsonUtil.getInt(_skillData, "rush_range");
		}else {
			currSkill.rushRange = 0;
		}
		if(_skillData.ContainsKey("backrange"))
		{
			currSkill.minBackRange = JsonUtil.getInt(_skillData, "backrange.0") * MapConfig.cellWidth ;
			currSkill.maxBackRange = JsonUtil.getInt(_skillData, "backrange.1") * MapConfig.cellWidth ;

		}else
		{
			currSkill.minBackRange = 0;
			currSkill.maxBackRange = 0;
		}
	}
	public BaseSkill currSkill = new BaseSkill();
	public BaseSkill nextSkill = new BaseSkill();
	public BaseSkill mulitSkill = new BaseSkill();

	private Dictionary<string,object> _skillData;
	private RolePlayer _player;
	private PlayerData _playerData;
	/// <summary>
	/// Holds an AnimalPlayer, another ThingPlayer or a Vector2 point; playerAttack handles each.
	/// </summary>
	private object _target;
	/// <summary>
	/// Combo step of stepped base attacks, cycling 1 to 3.
	/// </summary>
	public int _attack_step = 1;
	public int _lastSkill;
	private Dictionary<string,object> _last_skillData;
	public float lastAttackTime; // 上次攻击的时间
	private Vector2 _targetPoint = new Vector2();
	/// <summary>
	/// Seconds that must pass after lastAttackTime before the next attack, recomputed from the
	/// skill's last_time after each attack.
	/// </summary>
	private float attackInterval = 0;

	private float _lastBaseAttack; //上次普通攻击时间

	private void onFrameScript(){
		if(hasNextSkill) {
			onAttackTimerExt();
		}
	}

	public bool hasNextSkill = false;

	public void onAttackTimer(){
		if(_target == null) return;
		AnimalPlayer ap = _target as AnimalPlayer;	
		// Dead targets and NPCs end the attack instead of firing.
		if(ap != null && (ap.isDead || ap.data.kind == AnKind.NPC)) {
			cancelAttack();
			return;
		}
		// Cached so onAttackTimerExt can compute attackInterval after this attack.
		_last_skillData = JsonUtil.getMiniObject( SkillConfig.getPlayerConfig(),currSkill.kid+"") as Dictionary<string,object>;
		onAttackTimerExt();
	}

	private void onAttackTimerExt(){
		// A queued attack left while the player already stands idle is cleared, so it no longer
		// holds back new attacks.
		if(_player.actionState == GlobalAnimation.Stand && _player.nextAttackVO != null) {
			_player.nextAttackVO = null;
			_player.anData.attacking = null;
		}
		float now= Time.realtimeSinceStartup;
		// Waits while the interval runs, while nextAttackVO is set, or for up to 20 seconds after
		// an attack while can_send_attack is false. Setting hasNextSkill makes onFrameScript call
		// back every frame until this passes.
		if(now - this.lastAttackTime < attackInterval || _player.nextAttackVO != null || (
			!can_send_attack && Time.realtimeSinceStartup - lastAttackTime < 20
		)){
			hasNextSkill = true;
			return;
		}
		hasNextSkill = false;
		if(_target == null) return;
		bool isBase = SkillUtil.isBase(currSkill.kid);
		AnimalPlayer a = _target as AnimalPlayer;
		// Dead or unattackable targets are dropped. An out-of-range target is kept, but this
		// attempt is spent by marking the skill used. A Vector2 target skips these checks.
		if(a != null) {
			if(a.isDead) {
				_target = null;
				currSkill.used = true;
				return;
			}
			if(canAttack(a,0,false) == false) {
				_target = null;
				currSkill.used = true;
				return;
			}
			if(isInAttackRange(a.currentPoint) == false) {
				currSkill.used = true;
				return;
			}
		}
		bool isStepBase = SkillUtil.isStepBase(currSkill.kid);
		if(isStepBase){
			// The step advances 1, 2, 3 and then wraps to 1. A gap of more than 4 seconds since
			// the last stepped attack also resets it, so an attack after a 5-second pause starts
			// at step 1.
			if(((++_attack_step) > 3) ||  (now - _lastBaseAttack > 4)){
				_attack_step = 1;
			}
			_lastBaseAttack = now;
			playerAttack(_attack_step);
		}else {
			playerAttack(1);
		}
		lastAttackTime = now;
		if( _last_skillData != null) {
			// Base skills read the delay for their step and other skills read index 0; the value
			// is then divided by actionSpeed. A last_time.1 of 0.8 with actionSpeed 2 gives 0.4
			// seconds after step 2.
			attackInterval = JsonUtil.getFloat(_last_skillData,"last_time."+ (isBase?_attack_step-1:0))/(_playerData.data.actionSpeed);

		}
	}

	public void setLastAttackTime(){
		// Restarts the interval from now, holding back the next attack by attackInterval.
		lastAttackTime = Time.realtimeSinceStartup;
	}

	public void clearLastSkill(){
		_lastSkill = 0;
	}

	private bool useMulitSkill(ThingPlayer targetPoint)
	{
		// Switches to mulitSkill and walks to the target in fight mode. The flag is turned off
		// through FightConfig.mulitSkill(false) unless GlobalVar.hooking is set.
		if(FightConfig.useMulit)
		{
			if(!GlobalVar.hooking){
				FightConfig.mulitSkill(false);
			}
			setCurrSkill(mulitSkill.kid);
			RolePlayer.getInstance().moveToObject(targetPoint,RolePlayer.FIGHT);
			return true;
		}
		return false;
	}

	public void clickBaseSkill()
	{
		int baseSkill = 0;
		int setSkillLength = 0;
		List<int> skillIDs = SkillDataCenter.autoSkillList;
		// Takes the first usable entry of autoSkillList in list order. It falls back to the
		// player's base skill when none is usable or the list is empty.
		for (int j = setSkillLength; j < skillIDs.Count; j++) {
			int skillid = skillIDs[j];
			if (SkillDataCenter.IsCanUseSkill(skillid)) {			
				baseSkill = skillid;
				break;
			}
		}
		if (baseSkill == 0) {
			baseSkill = _playerData.baseSkill;
		}
		useSkill(baseSkill);
	}

	//使用其他技能target技能直接点击
	public bool useSkill(int id) {
		// Returns false only when skills are disabled, the id has no config, or a targeted skill
		// has no selection; cancelled attempts still return true.
		if(!FightConfig.canUseSkill) return false;
		Dictionary<string,object> tempSkillData = JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(),id + "") as Dictionary<string,object>;
		if(tempSkillData == null) {
			return false;
		}
		setCurrSkill(id);
		long selectedId = FightConfig.selectedId;
		int type = SkillUtil.getType(id);
		// Skills of an aGain type fire at once on the target from ThingUtil.getSkillUseTarget,
		// without moving.
		if(SkillUtil.aGain(type)) {
			sendAttack(ThingUtil.getSkillUseTarget());
			onAttackTimer();
			return true;
		} else if(tempSkillData.ContainsKey("no_object_limit")){
			//为移动设置目标位置 向左右移动
			int dir = _player.direction;
			// Moves ahead along the facing angle by (distance - 1) * 30, where cos(90 - dir)
			// equals sin(dir). Facing 0 with distance 4 gives an offset of (90, 0).
			float x = (float)Math.Cos(dir * Math.PI / 180)*(JsonUtil.getInt(tempSkillData,"detail.0.use_cond.distance")-1)*30;
			float y = (float)Math.Cos((90-dir) * Math.PI / 180)*(JsonUtil.getInt(tempSkillData,"detail.0.use_cond.distance")-1)*30;
			_targetPoint = new Vector2(_player.currentPoint.x + x,_player.currentPoint.y + y);
			RolePlayer.getInstance().moveToObject(_targetPoint,RolePlayer.FIGHT);
			return true;
		}else if(selectedId == 0){
			return false;
		}
		ThingPlayer targetPoint = ThingUtil.getThingById(FightConfig.selectedId);
		// Collectable things are approached in PRODUCE mode and others in FIGHT mode. A missing or
		// unattackable target resets to the base skill.
		if(targetPoint != null && canAttack(targetPoint,id,true)) {
			if(canCollect(targetPoint.data.cid)) {
				RolePlayer.getInstance().moveToObject(targetPoint,RolePlayer.PRODUCE);
			}else {
				RolePlayer.getInstance().moveToObject(targetPoint,RolePlayer.FIGHT);
			}
			
		}else {
			cancelUseSkill();
		}
		return true;
	}

	public void sendAttack(object target) {

		// Only stores the target; the attack starts when onAttackTimer runs, as useSkill does
		// right after.
		_target = target;
	}
		
	//选择采集物
	public void sendProduce(object target)
	{
		ThingPlayer nowTarget = target as ThingPlayer;
		// An AutoRouteVO is resolved by its thingId through getCollectThing, which also requires
		// the thing to be the current selection.
		if(nowTarget == null && target is AutoRouteVO) nowTarget = getCollectThing((target as AutoRouteVO).thingId+"");
		if(nowTarget != null) {
			_target = nowTarget;
			// Nothing new starts while a produce bar already runs. When the thing's robot config
			// has pickEff, its effect and pickMissSec are kept for pickUpCallBack; int.Parse
			// throws on non-integer text.
			if(!SkillPrepare.getInstance().ProduceIsRunning()) {
				if(nowTarget == null || nowTarget.avatar == null) return;
				if (RobotConfig.getInstance().isContainKey(nowTarget.data.cid, "pickEff")) {
					fullScreen3DVO = new FullScreen3DEffectVO();
					fullScreen3DVO.effID = RobotConfig.getInstance().getRobotAttr(nowTarget.data.cid, "pickEff").ToString();
					fullScreen3DVO.disposeTime = int.Parse(RobotConfig.getInstance().getRobotAttr(nowTarget.data.cid, "pickMissSec").ToString());
				} else {
					fullScreen3DVO = null;
				}
				SkillPrepare.getInstance().show(GlobalVar.player, 3,new SkillPrepare.PrepareEnd(pickUpCallBack), LanUtil.getValue(LanUtil.getValue(310120)),true,20);
			}
		}
	}

	private FullScreen3DEffectVO fullScreen3DVO;

	void pickUpCallBack()
	{
		// Runs when the prepare bar ends: shows the stored effect, then attacks the target, which
		// playerAttack turns into a collect for collectable things.
		if(fullScreen3DVO != null) {
			GlobalVar.gameWorld.showFullScreenEff(fullScreen3DVO);
		}
		onAttackTimer();
	}

	public void sendPeople(ThingPlayer thingPlayer)
	{
		_target = thingPlayer;
		// _target stays set after the bar, so onPrepareComplete can read its roleId.
		TeachControl.Instance.RemoveEffect((_target as ThingPlayer).data.roleId);
		SkillPrepare.getInstance().show(GlobalVar.player, 3,new SkillPrepare.PrepareEnd(onPrepareComplete), "",true,20);
	}
	
	void onPrepareComplete()
	{
		AppFacade.getInstance().SendNotification("sSavePeople",(_target as ThingPlayer).data.roleId);
	}

	/// <summary>
	/// isAlert only controls whether refusal messages are shown.
	/// </summary>
	public bool canAttack(ThingPlayer target, int kid = 0, bool isAlert = false) {
		if(target == null) {
			return false;
		}
		// RolePlayer is checked before UserPlayer, so it is always attackable here.
		if(target is RolePlayer)
		{
			return true;
		}
		if(kid == 411100004) {
			if(MapUtil.CanWalkThePath(GlobalVar.player.currentPoint,target.currentPoint) == false) {
				return false;
			}
		}
		if(target is UserPlayer) { //玩家
			UserPlayer user = target as UserPlayer;
			if(user == null) return false;
			// Entirety mode allows every player. The other modes all allow a player the local
			// player may hit back at. Beyond that, Force mode refuses faction, team and friend
			// members, and Span mode allows only players whose psid differs from
			// ServerConfig.psId. Any other mode refuses.
			if(_playerData.data.pk_state == BattleModeEnum.Entirety) {
				return true;
			}else if(_playerData.data.pk_state == BattleModeEnum.Force) { //阵营模式
				if(_playerData.isHitBack(target.data.roleId)){
					return true;
				}
				if(FactionManager.GetInstance().GetisMyFactionbyid(target.data.roleId)) { //阵营
					if (isAlert) {
						FloatTextControl.Show(LanUtil.getValue(114014), 2);
					}
					return false;
				}
				if(TeamManager.GetInstance().GetisMyteambyid(target.data.roleId)) { //队伍
					if (isAlert) {
						FloatTextControl.Show(LanUtil.getValue(114014), 2);
					}
					return false;
				}
				if(FriendsManager.GetInstance().IsMyFriendbyid(target.data.roleId)) { //好友
					if (isAlert) {
						FloatTextControl.Show(LanUtil.getValue(114014), 2);
					}
					return false;
				}
				return true;
			}else if(_playerData.data.pk_state == BattleModeEnum.Span) {
				if(_playerData.isHitBack(target.data.roleId)){
					return true;
				}
				//进入跨服场景
				if(target.data.psid != ServerConfig.psId) {
					return true;
				}else {
					if (isAlert) {
						FloatTextControl.Show(LanUtil.getValue(114026), 2);
					}
					return false;
				}
			}else {
				if(_playerData.isHitBack(target.data.roleId)){
					return true;
				}
				if (isAlert) {
					FloatTextControl.Show(LanUtil.getValue(114013), 2);
				}			
				return false;
			}

		}
		//押镖
		if(target.data.kind == AnKind.BiaoChe) {
			BattleModeEnum battleMode = _playerData.data.pk_state;
			// A pk_state of 0, the player's own car and FECarData.FECar are never attackable. With
			// a flag and DeliveryData.myCar set, the car follows canAttack of its owner thing; if
			// that thing is not found, the check falls through and returns true. With FECar set,
			// the car is attackable when its flag differs from the player's faction index.
			if(battleMode == 0 || target.data.roleId == DeliveryData.myCar || target.data.roleId == FECarData.FECar) return false;
			if(target.data.flag > 0 && DeliveryData.myCar > 0) {
				ThingPlayer owner = ThingUtil.getThingById(target.data.flag);
				if(owner != null) return canAttack(owner,0,false);
			}else if(target.data.flag > 0 && FECarData.FECar > 0)
			{
				return target.data.flag != PlayerData.getInstance().data.factionVo.index;
			}
		}

		// Monsters follow canSelect; every other kind is attackable.
		if(target.data.kind == AnKind.MONSTER) return target.data.canSelect;
		return true;
	}

	public bool isInAttackRange(Vector2 target) {
		Vector2 my = _player.currentPoint;
		int dis = (int)Vector2.Distance(my,target);
		// Range is the skill distance in cells times cellWidth, compared with the truncated
		// straight-line distance. On combo step 2, a positive rushRange replaces attackDis. With
		// attackDis 3 and a cellWidth of 32, a target 96 away is in range and one 97 away is not.
		int attackDis = (_attack_step  == 2 && currSkill.rushRange > 0) ? currSkill.rushRange : currSkill.attackDis;
		if(dis > attackDis*MapConfig.cellWidth) {
			return false;
		}
		return true;
	}

	public int getDinstance(Vector2 target) {
		Vector2 my = _player.currentPoint;
		return (int)Vector2.Distance(my,target);
	}

	private bool enoughDeplete(Dictionary<string,object> skill)
	{
		// Skills without a positive magic cost pass. Otherwise, mp below the cost shows an alert
		// and returns false.
		if(skill != null && skill.ContainsKey("magic") && JsonUtil.getInt(_skillData,"magic") > 0) {
			if((long)(ulong)_player.roleData.mp < JsonUtil.getInt(_skillData,"magic")) {
				OperateAlert.getInstance().show(LanUtil.getValue(110220));
				return false;
			}
		}
		return true;
	}

	private void checkBossAttack()
	{
		// Only monster targets are checked, and isCenterSingleContain keeps each message from
		// being added twice. The level message needs boss 1 or 2 and a player more than 100 levels
		// above the monster.
		if(_target is AnimalPlayer && (_target as AnimalPlayer).anData.kind == AnKind.MONSTER) {
			if(BossManager.isTired()) {
				if(!FloatTextControl.isCenterSingleContain(LanUtil.getValue(115096))) {
					FloatTextControl.addCenterSingle(LanUtil.getValue(115096));
				}
			}else if(((_target as AnimalPlayer).anData.boss == 1 || (_target as AnimalPlayer).anData.boss == 2)
				&& PlayerData.getInstance().data.level - (_target as AnimalPlayer).anData.level > 100 ) {
				if(!FloatTextControl.isCenterSingleContain(LanUtil.getValue(115097))) {
					FloatTextControl.addCenterSingle(LanUtil.getValue(115097));
				}
			}
		}
	}

	private void playerAttack(int _attack_step) {
		checkBossAttack();
		AttackVO vo = new AttackVO();
		if(_target is AnimalPlayer) {
			AnimalPlayer ap = _target as AnimalPlayer;
			vo.targetPoint = ap.currentPoint;
			vo.targetId = ap.data.roleId;
			vo.targets.Add(ap.data.roleId);
		}
		int type = -1;
		// No aoeType gives -1, which keeps the single target, as types 3 and 4 do.
		if(_skillData.ContainsKey("aoeType")) {
			type = JsonUtil.getInt(_skillData, "aoeType");
		}
		//直线技能
		if(type == 3 || type == 4) {


		} else if(type == 2 || type == 1) { //范围技能
			if(_target is Vector2) {
				vo.targetPoint = (Vector2)_target;
			}
			// Area types 1 and 2 replace the target list with monsters and users around the target
			// point, within the config radius in cells times cellHeight.
			vo.targets = FightConfig.getAttacksByRange(vo.targetPoint,JsonUtil.getInt(_skillData,"detail.0.use_cond.radius")*MapConfig.cellHeight,getAttackKinds());
		}

		if(_target is Vector2) {
			vo.targetPoint = (Vector2)_target;
		}
		// Skills with no_object_limit send no targets, only a point.
		if(_skillData.ContainsKey("no_object_limit")){
			if(_target is Vector2) {
				vo.targetPoint = (Vector2)_target;
			}
			vo.targets.Clear();
		}

		_lastSkill = currSkill.kid;
		vo.skillId = currSkill.kid;
		vo.attack_step = _attack_step;
		vo.attackId = _playerData.data.roleId;
		currSkill.used = true;
		//目标为采集物时采集
		if(_target is AnimalPlayer && canCollect((_target as AnimalPlayer).data.cid)) {
			AnimalPlayer targetAp = _target as AnimalPlayer;
			string cid = targetAp.data.cid;
			if(FuBenUtil.isGuildParty()) AppFacade.getInstance().SendNotification ("getpickUpPeach");
			else AppFacade.getInstance().SendNotification ("rPickNPCTask",cid);
			HookControl.Instance.lastThingID = targetAp.data.roleId;
			targetAp.playCollectOver();
		}else {
			can_send_attack = false;
			PlayerConnect.sPlayerAttack(vo);		
		}
	}

	private ArrayList getAttackKinds() {
		return new ArrayList(){AnKind.MONSTER,AnKind.USER};
	}

	public void cancelAttack(){
		_target = null;
	}

	public void cancelUseSkill(){
		// Clears the multi flag and target, then returns to the base skill.
		FightConfig.useMulit = false;
		cancelAttack();
		setBasicSkill(); 
	}

	//是否可以采集
	public static bool canCollect(string cid) {
		if(cid == null) return false;
		// Collectable means the cid starts with 505; a cid shorter than three characters makes
		// Substring throw.
		if(cid.Substring(0,3) == "505") return true;
		return false;
	}

	private ThingPlayer getCollectThing(string cid) {
		Dictionary<string,ThingPlayer> things = ThingUtil.things();
		foreach (KeyValuePair<string,ThingPlayer> pare in things) {
			AnimalPlayer ap = pare.Value as AnimalPlayer;
			if(ap == null) continue;
			if(ap.data.cid == cid && canCollect(ap.data.cid) && FightConfig.selectedId == ap.data.roleId){
				return ap;
			}

		}
		return null;
	}

	public void updateBattleMode()
	{
		if(FightConfig.selectedId > 0){
			ThingPlayer tp = ThingUtil.getThingById(FightConfig.selectedId);
			if(tp != null) {
				// Setting selected to false and back to true re-runs the selected setter for the
				// current selection.
				tp.selected = false;
				tp.selected = true;
			}
		} 
	}
}
}
