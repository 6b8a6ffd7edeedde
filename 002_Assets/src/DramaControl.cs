/*
 * Runs a scripted sequence of DramaExeVO steps from the queue lstExe. next takes the head, records
 * it as current and dispatches on exeType. Most types start a step object with onOver as its
 * completion callback, some call onOver at once, and some call next directly. The first onOver
 * also hides main panels and swaps in display values for the player. exit runs when the queue
 * empties, and finish restores the UI and saved player data. start must run first so the queue
 * exists.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;
using System;
using System.Collections.Generic;

public class DramaControl {
	public static DramaControl instance;
	/// <summary>
	/// Public flags. canMove is set by "canMove" steps and reset by finish, and canSkill is set
	/// again by "checkBlood" steps.
	/// </summary>
	public bool canMove = true;
	public bool canSkill = true;
	private List<DramaExeVO> lstExe;
	private DramaExeVO current;
	private GameObject topRightPanel, leftArrows, task, fuben, team, team_bg, chatwindow;

	private bool isChange = false;

	private bool isInitUI = false;

	/// <summary>
	/// nickName, lvl and fighting hold the real player values saved by initUI and written back by
	/// finish.
	/// </summary>
	private string cloth, cloth_src, weapon, weapon_src, nickName;
	private int lvl, fighting;

	public void start() {
		lstExe = new List<DramaExeVO> ();
	}

	/// <summary>
	/// Completion callback for steps. A non-zero delay becomes a one-shot timer with value
	/// current.delay * 60 * 3 / 7, truncated, so delay 1.4 gives 36. A zero delay calls next at
	/// once. initUI runs only on the first call.
	/// </summary>
	private void onOver(GameObject g) {
		if (current.delay != 0)
			FrameTimerManager.getInstance().add((int)(current.delay * 60 * 3 / 7), 1, next);
		else
			next();
		if (!isInitUI)
			initUI ();
	}

	/// <summary>
	/// An empty queue ends the sequence through exit. Otherwise the head is removed before
	/// dispatch, so a step that continues synchronously reaches the following entry. Branches that
	/// call next directly skip both the delay and the first-time initUI in onOver.
	/// </summary>
	private void next() {
		if (lstExe.Count == 0) {
			exit();
		}else {
			DramaExeVO data = lstExe[0];
			current = data;
			lstExe.RemoveAt(0);
			// A non-zero stageId is reported as a progress stat.
			if (data.stageId != 0)
				sendPhp(data.stageId);
			if (data.exeType == "black_screen") {
				DramaExeBlackScreen exe = new DramaExeBlackScreen();
				exe.data = data;
				exe.start(true);
				exe.onOver = onOver;
			}else if (data.exeType == "fall") {
				DramaExeFall exe = new DramaExeFall();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
				ShakeUtil.endShake();
			}else if (data.exeType == "checkCloud") {
                DramaExeCheckCloud exe = new DramaExeCheckCloud();
                exe.data = data;
                exe.onOver = onOver;
                exe.start();
			}else if (data.exeType == "diagram") {
				DramaExeDiagram exe = new DramaExeDiagram();
				exe.start();
				exe.onOver = onOver;
			}else if (data.exeType == "talk") {
				DramaPopup.play(data.talkId);
				DramaPopup.instance.onPlayEnd = onOver;
                DramaPopup.instance.isShowUI = data.isShow;
			}else if (data.exeType == "action") {
				DramaExeAction exe = new DramaExeAction();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
                // For thing 1002 the step also sets the fighting value to 999999 and refreshes
                // role data while LoadingScreen.isChangeScene is held true. It hides the thing's
                // "506010001@gun" child and destroys the "aerobat" object.
                if (data.thingId == 1002)
                {
                    LoadingScreen.isChangeScene = true;
                    PlayerData.getInstance().data.fighting = 999999;
                    AppFacade.getInstance().SendNotification("refreshRoleData");
                    ThingUtil.getThingById(data.thingId).avatar.transform.FindChild("506010001@gun").gameObject.SetActive(false);
                    GameObject.Destroy(GameObject.Find("aerobat"));
                    LoadingScreen.isChangeScene = false;
                    ShakeUtil.endShake();
                }
                
                if(data.sound!=null)
					AudioManager.playBeginMusic(data.sound, AudioUtil.LEVEL_WINDOW);
			}else if (data.exeType == "ui") {

				// isShow true sends hideAllMainPanel with 1, and false sends it with 2. Nothing is
				// waited on, so onOver follows directly.
				if(data.isShow != false){
					AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
				}else{
					AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
				}

				onOver(null);
			}else if (data.exeType == "sendServer") {
				// Requests a transfer into scene 60100 at the step's point, with x and y truncated
				// to int. The sequence continues without waiting for a reply.
				BaseVo vo = new BaseVo();
				vo.sceneId = 60100;
				vo.posX = (int)data.point.x;
				vo.posY = (int)data.point.y;
				WorldMapUtil.MAPINSTANCE = true;
				AppFacade.getInstance().SendNotification("sTransferNewBie", vo);
				next();
			}else if (data.exeType == "showMonster") {
				DramaExeHideMonster exe = new DramaExeHideMonster();
				exe.data = data;
				exe.onOver = onOver;
				// Thing 1002, when present, is shown or hidden directly and placed on one of two
				// fixed tile points. Any other id runs the step object. Both paths then call
				// onOver at once.
				if (data.id == 1002 && ThingUtil.getThingById(data.id) != null)
                {
					ThingUtil.getThingById(data.id).avatar.SetActive(data.isShow);
					if (data.isShow)
						ThingUtil.getThingById(data.id).setTilePoint(4402, 1034);
					else
						ThingUtil.getThingById(data.id).setTilePoint(3915, 1232);
				}else{
					exe.start();
				}
				
				onOver(null);
			}else if (data.exeType == "checkWalk") {
				DramaExeWalk exe = new DramaExeWalk();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
			}else if (data.exeType == "checkWalk2") {
				DramaExeCheckWalk exe = new DramaExeCheckWalk();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
			}else if (data.exeType == "showShimu") {
				DramaExeShuimu exe = new DramaExeShuimu();
				exe.start((int)data.thingId);
				next();
			}else if (data.exeType == "buble_effect") {
				DramaExeAddEffect exe = new DramaExeAddEffect();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
			}else if (data.exeType == "buble_hide") {
				if (data.cid != null)
					GameObject.Destroy(GameObject.Find(data.cid));
				else
					GameObject.Destroy(GameObject.Find("ball"));
				onOver(null);
			}else if (data.exeType == "drawMap") {
				DramaExeDrawMap exe = new DramaExeDrawMap();
				exe.start();
				onOver(null);
			}else if (data.exeType == "DragonBall") {
				next();
			}else if (data.exeType == "DragonBallHide") {
				DramaExeDrawMap.instance.show1();
				onOver(null);
			}else if (data.exeType == "DragonHide") {
				DramaExeDrawMap.instance.destroy();
				next();
			}else if (data.exeType == "task") {
				TaskID commitTask = new TaskID ();
				commitTask.taskId = data.talkId;
				AppFacade.getInstance ().SendNotification("sCommitTask", commitTask);
				onOver(null);
			}else if (data.exeType == "monsterMove") {
				DramaExeMonsterMove exe = new DramaExeMonsterMove();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
			}else if (data.exeType == "playerPosition") {
				// The global player stops walking even when thingId selects another thing to move.
				// dir 0 keeps the current direction and a zero scale keeps the current scale. px
				// and py are always set, but the avatar is moved only when it exists.
				GlobalVar.player.stopWalking();
				ThingPlayer player = GlobalVar.player;
				if (data.thingId != 0)
					player = ThingUtil.getThingById(data.thingId);
				player.data.px = (int)data.point.x;
				player.data.py = (int)data.point.y;
				if (data.dir != 0)
					player.direction = data.dir;
				if (player.avatar != null) {
					player._currentPoint = new Vector2((int)data.point.x, (int)data.point.y);
					player.avatar.transform.localPosition = new Vector3(data.point.x, data.point.y, data.point.z);
					player.avatar.animation.cullingType = AnimationCullingType.AlwaysAnimate;
					if (data.scale != Vector3.zero)
						player.avatar.transform.localScale = data.scale;
				}
				next();
			}else if (data.exeType == "effectMove") {
				DramaExeEffectMove exe = new DramaExeEffectMove();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
				if (data.cid == "monkey_show")
					ShakeUtil.beginShake(5, 3, 0, 0);
			}else if (data.exeType == "scale") {
				DramaExeScale exe = new DramaExeScale();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
			}else if (data.exeType == "generateMonster") {
				DramaExeGenerateMonster exe = new DramaExeGenerateMonster();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
			}else if (data.exeType == "fly") {
				next();
			}else if (data.exeType == "kill") {
				DramaExeKill exe = new DramaExeKill();
				exe.data = data;
				exe.start();
				exe.onOver = onOver;
				// kill shows the skill arrow in its first slot, and kill2 shows it in its second.
				ArrowControl.getInstance().skill1();
			}else if (data.exeType == "kill2") {
				DramaExeKill exe = new DramaExeKill();
				exe.data = data;
				exe.start();
				exe.onOver = onOver;
				ArrowControl.getInstance().skill2();
			}else if (data.exeType == "server_step") {
				AppFacade.getInstance().SendNotification("sFubenNewbie", data.step);
				next();
			}else if (data.exeType == "route") {
				// The DramaCheckRoute constructor makes this object the shared instance. A later
				// "skillList" step reaches it through getInstance to remove the task arrow.
				DramaCheckRoute exe = new DramaCheckRoute();
				exe.data = data;
				exe.start();
				exe.onOver = onOver;
			}else if (data.exeType == "mask") {
				DramaExeMask exe = new DramaExeMask();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
				if (data.step == 1)
				{
					DramaExeImageAlert imageAlert = new DramaExeImageAlert ();
					imageAlert.start ();
				}
			}else if (data.exeType == "skill") {
				initSkill();
				onOver(null);
			}else if (data.exeType == "checkBlood") {
				DramaExeCheckBlood exe = new DramaExeCheckBlood();
				exe.data = data;
				exe.onOver = onOver;
				exe.start();
				canSkill = true;
			}else if (data.exeType == "removeMonster") {
				ThingUtil.removeThing(data.thingId);
				onOver(null);
			}else if (data.exeType == "intoSceneEffect") {
				DramaExeIntoSceneEffect exe = new DramaExeIntoSceneEffect();
				exe.onOver = onOver;
				exe.start();
			}else if (data.exeType == "cloud") {
                DramaExeCloud exe = new DramaExeCloud();
                exe.data = data;
				exe.start();
                next();
			}else if (data.exeType == "skillList") {
				// Ends the route guide before loading the scripted skills. The task arrow is
				// removed only if a route step started it.
				DramaCheckRoute.getInstance().end();
				initSkill();
				next();
			}else if (data.exeType == "loadCloud") {
                DramaExeLoadCloud exe = new DramaExeLoadCloud();
                exe.data = data;
                exe.onOver = onOver;
				exe.start();
			}else if (data.exeType == "camera") {
                DramaExeCamera exe = new DramaExeCamera();
                exe.data = data;
                exe.onOver = onOver;
				exe.start();
			}else if (data.exeType == "canMove") {
				canMove = data.canMove;
				next();
			}else {
				// Any unrecognised exeType waits current.delay * 60, truncated, before moving on,
				// so delay 2 gives 120.
				FrameTimerManager.getInstance().add((int)(current.delay * 60), 1, next);
			}
		}
	}

	/// <summary>
	/// Restores the state swapped out during the sequence. It shows the panels, resets both basic
	/// skill slots, requests the skill and task lists, and writes back the saved nickname, level
	/// and fighting value. uiVisible uses the panels cached by initUI, so initUI must have run
	/// first.
	/// </summary>
	public void finish() {
		uiVisible(true);
		canMove = true;
		SkillConst.BASIC_SKILL[1] = SkillConst.BASIC_SKILL[2] = 410000001;
		PlayerConnect.sMainSkillList();
		AppFacade.getInstance().SendNotification("sTaskList");
		PlayerData.getInstance().data.nickname = nickName;
		PlayerData.getInstance().data.lvl = lvl;
		PlayerData.getInstance().data.fighting = fighting;
		LoadingScreen.isChangeScene = true;
		AppFacade.getInstance().SendNotification("refreshRoleData");
		AppFacade.getInstance().SendNotification("contractUpdate", 0);
	}

	/// <summary>
	/// Cancels any pending next timer so no step runs after the queue ends. It then signals the end
	/// of the sequence and schedules changeBody with timer value 10.
	/// </summary>
	private void exit() {

		FrameTimerManager.getInstance().remove(next);
		AppFacade.getInstance().SendNotification("sExitNewbie");
		FrameTimerManager.getInstance().add(10, 1, changeBody);
	}

	/// <summary>
	/// Sends the role, stage, server, channel and package to the configured center server.
	/// onComplete ignores the reply.
	/// </summary>
	private void sendPhp(int stage) {
		string url = "http://" + ServerConfig.center_server + "/jalsalor/center/api.php?r=regstat/noviceInstance&role_id=" + ServerConfig.userID + "&stage=" + stage + "&server=" + ServerConfig.sign + "&channel=" + ServerConfig.channel + "&package="+ServerConfig.market;
		LoadManager.getInstance().LoadTxt (url, onComplete);
	}

	private void onComplete(LoadParam p) {
	}

	/// <summary>
	/// The first call gives the player a fixed cloth and weapon chosen by gender, with gender 1
	/// taking the first pair and any other value the second. The weapon is set to intensify level
	/// 20. Every later call removes those two parts and, when an avatar exists, resets its scale
	/// and rebuilds the body. Exceptions are caught and only their stack trace is logged.
	/// </summary>
	public void changeBody() {
		try {
			if (!isChange) {
				PlayerData.getInstance().data.equipList[ToolUtil.PART_CLOTH] = new EquipVO();
				isChange = true;
				if (PlayerData.getInstance().data.gender == 1) {
					PlayerData.getInstance().data.equipList[ToolUtil.PART_CLOTH].id = "100021006";
					PlayerData.getInstance().data.equipList[ToolUtil.PART_CLOTH].srcCid = "10005";
					PlayerData.getInstance().data.equipList[ToolUtil.PART_WEAPON_1] = MoreUtil.equip("100111006") as EquipVO;
				}else {
					PlayerData.getInstance().data.equipList[ToolUtil.PART_CLOTH].id = "100022006";
					PlayerData.getInstance().data.equipList[ToolUtil.PART_CLOTH].srcCid = "20005";
					PlayerData.getInstance().data.equipList[ToolUtil.PART_WEAPON_1] = MoreUtil.equip("100112006") as EquipVO;
				}
				PlayerData.getInstance().data.equipList[ToolUtil.PART_WEAPON_1].intensifyLevel = 20;
			}else {
				PlayerData.getInstance().data.equipList.Remove(ToolUtil.PART_CLOTH);
				PlayerData.getInstance().data.equipList.Remove(ToolUtil.PART_WEAPON_1);
				if (GlobalVar.player.avatar != null) {
					GlobalVar.player.avatar.transform.localScale = new Vector3(100, 100, 100);
					GlobalVar.player.changeBody();
				}
			}
		}catch (System.Exception e) {
			NGUIDebug.Log(e.StackTrace);
		}
	}

	/// <summary>
	/// Caches the panels that uiVisible toggles and hides them. It saves the real nickname, level
	/// and fighting value, then replaces the nickname with localized text and the level with 99.
	/// </summary>
	private void initUI() {
		topRightPanel = DataUtils.getTopRightGo;
		team = GameObject.Find("team");
		team_bg = GameObject.Find("team_bg");
		leftArrows = GameObject.Find("leftArrows");
		chatwindow = DataUtils.getChatGo;
		fuben = DataUtils.getFubenAndTeamGo;
		uiVisible(false);
		isInitUI = true;
		nickName = PlayerData.getInstance().data.nickname;
		lvl = PlayerData.getInstance().data.lvl;
		fighting = PlayerData.getInstance().data.fighting;
		PlayerData.getInstance().data.nickname = LanUtil.getValue(107583);
		PlayerData.getInstance().data.lvl = 99;
	}

	private void initSkill() {
		List<int> skillList = new List<int> ();
		SkillConst.BASIC_SKILL[1] = SkillConst.BASIC_SKILL[2] = 413000001;
		skillList.Add (413000001);
		skillList.Add (413002001);
		skillList.Add (413012001);
		skillList.Add (413012002);
		skillList.Add (413012004);
		SkillIconPanel.getInstance().setSkillData(skillList);
	}

	/// <summary>
	/// Appends four generateMonster steps after whatever is already queued, pairing points[i] with
	/// dirs[i]. For i = 0 this gives thingId 50001, dir 45 and point (405, 2407, 0), and the last
	/// entry gets thingId 50004.
	/// </summary>
	private void generateMonster() {
		List<Vector3> points = new List<Vector3>() {
            new Vector3(405, 2407, 0),
            new Vector3(640, 2657, 0),
            new Vector3(1182, 2676, 0),
            new Vector3(1323, 2314, 0)
        };

		List<int> dirs = new List<int>() {
            45,
            -45,
            -150,
            135
        };
		for (int i = 0; i < points.Count; i++) {
			DramaExeVO data = new DramaExeVO ();
			data.exeType = "generateMonster";
			data.thingId = 50001 + i;
			data.cid = "506010004";
			data.dir = dirs [i];
			data.point = points [i];
			lstExe.Add (data);
		}
	}

	private void uiVisible(bool visible) {
		topRightPanel.SetActive(visible);
		leftArrows.SetActive(visible);
		team.SetActive(visible);
		team_bg.SetActive(visible);
		fuben.SetActive(visible);
	}

	/// <summary>
	/// Drops the shared instance, so the next getInstance builds a fresh controller with default
	/// flags. Its lstExe stays null until start runs.
	/// </summary>
	public static void clear() {
		instance = null;
	}

	public static DramaControl getInstance() {
		if (instance == null)
			instance = new DramaControl();
		return instance;
	}
}
