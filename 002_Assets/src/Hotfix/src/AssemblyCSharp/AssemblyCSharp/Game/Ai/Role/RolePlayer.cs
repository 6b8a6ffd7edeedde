/*
 * Drives the locally controlled player character by turning clicks and route requests into a
 * moving target plus an action code, walking toward that target and running the action on arrival
 * (attack, gather, talk, jump, open a window or continue a task). The shared state is
 * _movingTarget, _actionType and _actionVo. moveToObject or doMove set it, onMoveCell stops the
 * walk once getAttackDis is reached, and walkEnd, moveArriveTarget and onReachTarget consume it.
 * Walks are reported to the server in cell coordinates at every walk start and on stop, while
 * rushes and jumps use separate requests. Per-frame and per-cell hooks also run camera zoom
 * pulses, battle-mode switches between safe and neutral areas, exit and portal detection, and a
 * scene marker effect. A single instance lives in a static field that getInstance creates and
 * dispose clears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using msg;

namespace AssemblyCSharp
{
		public class RolePlayer : UserPlayer, IFollower
		{
				public const int HERO_UP = 0;
				public const int HERO_RIGHT = 1;
				public const int HERO_DOWN = 2;
				public const int HERO_LEFT = 3;
				/// <summary>
				/// Used as the divisor for the scene-id remainder in clickThing, as the first
				/// portal id scanned in checkJump, and as a threshold in dead.
				/// </summary>
				private const int ROLE_OFFST = 100;
				/// <summary>
				/// Action codes stored in _actionType. onReachTarget branches on them, and
				/// getAttackDis maps some of them to reach distances.
				/// </summary>
				public static int NONE = 0;
				public static int FIGHT = 1;
				public static int FIGHTING = 2;
				public static int PRODUCE = 3;
				public static int FOLLOW = 4;
				public static int VIEW = 5;
				public static int SCENE = 6;
				public static int NPC_TALK = 7;
				public static int HOOK = 8;
				public static int JUPM = 9;
				public static int ACTIVITY_THING = 10;
				public static int RUSH = 11;
				public static int PRODUCE_HOOK = 12;
				public static int SAVE = 13;
				public static int COLLECT = 14;
				public static int OPEN_MAP = 15;
				public static int TASK = 16;
				/// <summary>
				/// NPC role ids. onReachTarget compares WarehouseNpcId and TrialTaskNpcId with the
				/// selected id to open their own windows instead of the talk dialog.
				/// </summary>
				public const long FactionExpressNPC_ID = 803040103L;
				public const long DeliveryReceiveNpcId = 803040101L;
				public const long LoopTaskNpcId = 801040012L;
				public const long TrialTaskNpcId = 801040022L;
				public const long WarehouseNpcId = 801040006L;
				private const long MarryNpcId = 801030012L;
				private const long SwornNpcId = 803040105L;
				/// <summary>
				/// onReachTarget compares these ids with the selected NPC id, and a match opens
				/// StatueRespectPopup instead of the talk dialog.
				/// </summary>
				private const int loopTaskId1 = 506040003;
				private const int loopTaskId2 = 506040004;
				private const int loopTaskId3 = 506040005;
				/// <summary>
				/// checkExits sets this to true when no exit is within range. When it is true and
				/// an exit is in range, that exit's effect plays. This class only ever sets it to
				/// true.
				/// </summary>
				public static bool isExit = false;
				/// <summary>
				/// This is 95 squared, so comparing it with sqrMagnitude in checkExits means
				/// "within 95 units" without taking a square root.
				/// </summary>
				private const float DISTANCE_95 = 9025f;
				/// <summary>
				/// Set after checkJump requests a portal jump. While it is set, no further jump is
				/// requested until the player has moved away from the portals.
				/// </summary>
				public static bool isOutJump = false;
				/// <summary>
				/// Filled lazily by getInstance and reset to null in dispose.
				/// </summary>
				private static RolePlayer _instance;

				public int state = 0;

				/// <summary>
				/// Reach distance in cells for each action code. getAttackDis multiplies the value
				/// by MapConfig.cellWidth to get pixels.
				/// </summary>
				private Dictionary<int, int> distanceList;
				public FightControl fight;
				public ThingPlayer clcikThingInfo;
				private PlayerClick _playerClick;
				/// <summary>
				/// Can hold a ThingPlayer, Vector2, AutoRouteVO or BaseVo, so every reader tests
				/// the runtime type before using it.
				/// </summary>
				private object _movingTarget;
				/// <summary>
				/// Target remembered when moveToObject is called during an attack. onNextAttack
				/// walks to it once the attack finishes, and cancelAutoPath clears it.
				/// </summary>
				private object _aoMoveingTarget;
				private long _trackingId;
				/// <summary>
				/// Outlives the target: cancelAutoPath nulls _movingTarget but keeps this value,
				/// which is what lets onTargetDead and onTargetGone still test for FOLLOW.
				/// </summary>
				private int _actionType;
				/// <summary>
				/// Path held back by walking while an attack is playing.
				/// </summary>
				private ArrayList _tempPointAry = new ArrayList();
				/// <summary>
				/// Pixel position of the current target, computed in moveToObject. OnAttack also
				/// uses it for the instant-range rush.
				/// </summary>
				public Vector2 targetPoint;
				/// <summary>
				/// Area flag of the last cell visited. onMoveCell acts only when the flag changes.
				/// </summary>
				private int lastAreaValue;
				/// <summary>
				/// Battle mode recorded when entering a neutral area. Peace mode is requested again
				/// on returning to a safe area only if this was Peace.
				/// </summary>
				private BattleModeEnum lastPkMode;
				private int _attackDis = 2;
				private bool _move_to_server_over = false;
				/// <summary>
				/// Name of the movement loop sound that is playing. stopMoveSound sets it to null
				/// so the next onMove starts the sound again.
				/// </summary>
				private string lastMoveSoundStr = null;
				/// <summary>
				/// True while a zoom pulse runs. frameScript calls ToCamerashrink every frame while
				/// it is set.
				/// </summary>
				protected bool _isCamerashrink = false;
				/// <summary>
				/// Set by roleRushing and cleared by roleRushCallBack. While it is set, onMoveCell
				/// starts no new automatic rush and OnCompleteRushing keeps _actionType as it is.
				/// </summary>
				protected bool isRushing = false;
				protected bool _stopcheckrush = false;
				private SceneEffect sceneBuildEff;
				private float CamerashrinkRange;
				private float CamerashrinkTime;
				private float StartorthographicSize;
				/// <summary>
				/// Despite its name, this holds the target orthographic size of the pulse, computed
				/// in Camerashrink.
				/// </summary>
				private float endCamerashrinktime;
				private float StartCamerashrinktime;
		
				/// <summary>
				/// False during the outward phase and the hold at the peak. Becomes true once the
				/// hold ends and the size starts returning to the baseline.
				/// </summary>
				private bool isCamerashrinkmax = false;
				/// <summary>
				/// Frames spent holding at the peak size, compared with CamerashrinkTime.
				/// </summary>
				private float curCamerashrinktiem = 0;
				private float Camerashrinkover = 16;
				/// <summary>
				/// Frames moved since the last stop or ride request, used by onMove.
				/// </summary>
				private int moveCount;
		
				private GameObject _effect;
				/// <summary>
				/// Last scene effect data matched by checkEffect. OnLoadEfffectComplete and
				/// UnloadSceneEffect use its srcCid.
				/// </summary>
				private ScData effect = null;
				private bool isTrigger = false;
		
				/// <summary>
				/// Optional action to run on arrival. When set, moveArriveTarget executes it
				/// instead of calling onReachTarget.
				/// </summary>
				private ArriveActionVo _actionVo;
				/// <summary>
				/// Time.time of the last jump scaling step, so OnJumping grows the role by the time
				/// elapsed per frame.
				/// </summary>
				private float scalet;
				private SkillTextEffect textEffect;

				/// <summary>
				/// Counts checkJump passes in which all portals but one are far away while
				/// isOutJump is set. On the third such pass the flag clears.
				/// </summary>
				public static int timeCount = 0;

				public RolePlayer()
				{
						// The player is wired into GlobalVar and gets its fight controller, click
						// handler and reach table only when no instance is stored yet.
						if (_instance != null) {
								return;
						}
						GlobalVar.player = this;
						fight = new FightControl(this);
						fight.create();
						_playerClick = new PlayerClick(this);

						// Values are in cells. FOLLOW stops 10 cells away, while gathering,
						// viewing, talking and task targets need 3.
						distanceList = new Dictionary<int, int>();
						distanceList [RolePlayer.PRODUCE] = 3;
						distanceList [RolePlayer.PRODUCE_HOOK] = 3;
						distanceList [RolePlayer.FOLLOW] = 10;
						distanceList [RolePlayer.VIEW] = 3;
						distanceList [RolePlayer.NPC_TALK] = 3;
						distanceList [RolePlayer.TASK] = 3;
						distanceList [RolePlayer.HOOK] = 2;
				}

				/// <summary>
				/// Lazily creates the single instance. The constructor does not store itself, so
				/// this method is what fills _instance.
				/// </summary>
				public static RolePlayer getInstance()
				{
						if (_instance == null) {
								_instance = new RolePlayer();
						}
						return _instance;
				}

				/// <summary>
				/// The camera follows the body only when the player is not a UI-only display.
				/// </summary>
				public override void loadBodyComplete(LoadParam param)
				{					
						base.loadBodyComplete(param);
						if (!usData.IsUI) {
								CameraControl.Instance.SetFollowTarget(root.transform);
						}
				}

				/// <summary>
				/// Empty body: the player adds no box collider through this hook.
				/// </summary>
				protected override void initBoxCollider()
				{
				}

				protected override void initMounts()
				{
						// Mounts only once initialisation has completed and the role is not
						// already riding, so repeated calls do not mount twice.
						if (roleData.mountsData != null && isInitComplete && !isMount) {
								rideOnMounts(roleData.mountsData);
						}
				}

				protected override void initMountsCollider()
				{

				}

				public override void frameScript()
				{
						base.frameScript();
						// Runs every frame, so the build marker and zoom pulse are updated
						// continuously rather than only on movement.
						checkGodSoulCopy();
						if (_isCamerashrink) {
								ToCamerashrink();
						}
				}

				#region 属性

				public RoleData roleData {
						get{ return anData as RoleData; }
				}

				#endregion

				#region	外部调用

				/// <summary>
				/// Handles a click on a scene thing: it filters out ignored targets, moves the
				/// selection highlight, then either walks to the target with an action code or
				/// hands the click to PlayerClick.
				/// </summary>
				public void clickThing(ThingPlayer target)
				{
						if (target == null) {
								return;
						}
						// In scene 40001, clicks on other users are ignored.
						if (PlayerData.getInstance().data.sceneId == 40001 && target is UserPlayer) {
								return;
						}
						// During faction guard, monsters with camp 1 cannot be clicked.
						if (FuBenUtil.isfactionGuard ()) {
								if (target.data.kind == AnKind.MONSTER && (target.data as AnData).camp == 1) {
										return;
								}
						}
						clcikThingInfo = target;
						// Un-highlights the previously selected thing before storing the new id.
						// Effect objects never become the selected id.
						if (FightConfig.selectedId > 0) {
								ThingPlayer oldSelectTarget = ThingUtil.getThingById(FightConfig.selectedId);
								if (oldSelectTarget != null) {
										oldSelectTarget.selected = false;
								}
						}
						if (target.data.kind != AnKind.EFFECT) {
								FightConfig.selectedId = target.data.roleId;
						}
						if (target.data.kind == AnKind.NPC || target.data.kind == AnKind.MONSTER || target.data.kind == AnKind.PET) {
								AppFacade.getInstance().SendNotification("showNpcHead", target.data);
						}

						if (target.data.kind == AnKind.NPC) {
								// COUPLE_BUILD and SWORN NPC clicks only select the NPC and open
								// its head panel. MARRY and ENTRY NPCs act at once without
								// walking.
								if ((target as NpcPlayer).anData.npcType == (int)NpcType.COUPLE_BUILD || (target as NpcPlayer).anData.npcType == (int)NpcType.SWORN) {
								} else if ((target as NpcPlayer).anData.npcType == (int)NpcType.MARRY) {
										(target as MarryNpcPlayer).ShowMyAlert();
								} else if ((target as NpcPlayer).anData.npcType == (int)NpcType.ENTRY) {
										// Example: with scene id 1081203, the remainder by 100 is
										// 3, which is greater than 1, so a branch change to
										// entryId + 1 is requested. Otherwise only a centred
										// message is shown.
										if (MapConfig.currSceneId % ROLE_OFFST > 1) {
												AppFacade.getInstance().SendNotification("sChangeBranch", MapConfig.entryId + 1);
										} else {
												FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(115079)));
										}
								} else if ((target as NpcPlayer).anData.npcType == (int)NpcType.CHANGEDROP) {
										(target as NpcPlayer).selected = true;
										// CHANGEDROP NPCs are approached with NONE, so arriving
										// opens no talk dialog.
										moveToObject(target, NONE);
								} else {
										moveToObject(target, NPC_TALK);
								}
						
						} else if (target.data.kind == AnKind.EFFECT)           
								moveToObject(target, JUPM);
						else if (target.data.kind == AnKind.ACTIVITY_THING) {
								//任务吸引是不直接打开的，走过去才开始
								moveToObject(target, ACTIVITY_THING);     
						} else {
								// Monsters, players, pets and other kinds switch to the basic
								// skill first, and PlayerClick decides what to do with them.
								fight.setBasicSkill();
								_playerClick.clickThing(target);
						}
				}

				/// <summary>
				/// Central walk-to-target entry: it cancels the current path and attack, resolves a
				/// pixel target point, and then either acts at once, rushes, defers or walks,
				/// depending on distance and state.
				/// </summary>
				public void moveToObject(object target, int action = 0)
				{
						cancelAutoPath();
						fight.cancelAttack();
						WarmTip.GetInstance().Show(TipOption.Walking);
						// A FIGHTING request becomes FIGHT again when the target can be attacked,
						// so arrival sends a fresh attack.
						if (action == FIGHT || action == FIGHTING) {
								if (target is ThingPlayer && fight.canAttack(target as ThingPlayer)) {
										action = FIGHT;
										_attackDis = fight.currSkill.attackDis;
								}
						}
						_movingTarget = target;
						_actionType = action;
						// Each target kind stores its position differently. Other types leave
						// targetPoint unchanged.
						if (_movingTarget is ThingPlayer) {
								targetPoint = (_movingTarget as ThingPlayer).currentPoint;
						} else if (_movingTarget is Vector2) {
								targetPoint = (Vector2)_movingTarget;
						} else if (_movingTarget is AutoRouteVO) {
								targetPoint = (_movingTarget as AutoRouteVO).absolute;
						} else if (_movingTarget is BaseVo) {
								targetPoint.x = (_movingTarget as BaseVo).posX;
								targetPoint.y = (_movingTarget as BaseVo).posY;
						}
						int dis = fight.getDinstance(targetPoint);
						// Already in reach: the action runs at once, except for FOLLOW, which has
						// its own check further down.
						if (action != RolePlayer.FOLLOW && dis <= this.getAttackDis(_actionType)) {
								// If a walk was under way, the current cell is sent as the
								// destination so the server sees the player stop where it stands.
								if (walkingPath.Count > 0 || _nextPointAry.Count > 0) {
										moveToServer(currentPoint);
								}
								onReachTarget();
								return;
						}
						// Rush path: only for a FIGHT on a monster with a rush-capable skill,
						// while not mounted and not mid-attack.
						if (action == RolePlayer.FIGHT &&
								fight.currSkill.rushRange > 0 &&
								_movingTarget is AnimalPlayer &&
								(_movingTarget as AnimalPlayer).data.kind == AnKind.MONSTER &&
								!animationControl.IsRideOnMount() &&
								!IsAttacking()) {
								bool can = MapUtil.CanWalkThePath(currentPoint, targetPoint);
								// Example: with rushRange 5 and cellWidth 32, a monster 200 pixels
								// away is beyond 160, so the player walks. If the straight line is
								// walkable, the action becomes RUSH so that arriving within 160
								// pixels triggers the rush in onReachTarget.
								if (dis > fight.currSkill.rushRange * MapConfig.cellWidth || can == false) {
										if (can) {
												_actionType = RUSH;
										}
										moveTo(targetPoint);
								} else {
										Rush(targetPoint, 6);
								}
								return;
						} else {
								// Following stops short when the leader is already nearer than 10
								// cells.
								if (action == FOLLOW && dis < getAttackDis(_actionType)) {
										return;
								}
								if (!MoveUtil.canMove(false)) {
										return;
								}
								// During an attack the target is parked, and onNextAttack resumes
								// the move when the attack finishes.
								if (IsAttacking()) {
										_aoMoveingTarget = _movingTarget;
										return;
								}
								moveTo(targetPoint);
						}
						// Registers as a follower so the target's moved, dead and gone callbacks
						// reach this player. The rush branch returns before this step.
						if (_movingTarget is AnimalPlayer) {
								(_movingTarget as AnimalPlayer).addFollower(this);
						}
				}

				/// <summary>
				/// A dead player does not send walk requests to the game world.
				/// </summary>
				private void moveTo(Vector2 end)
				{
						if (isDead) {
								return;
						}
						GlobalVar.gameWorld.moveTo(end);
				}

				#region 小鹰龙
				private void showXiaoYingLong()
				{
						// Calls GameCopyManager.showXiaoYinLong when FightManager accepts the
						// target, it is not the same target as before, its level is at least 300,
						// and it is at least 50 levels above the player.
						if (_movingTarget is AnimalPlayer && FightManager.isShowXiaoYingLongBoss(_movingTarget as AnimalPlayer) && FightManager.checkIsSameXiaoYingLongTarget(_movingTarget as AnimalPlayer) == false) {
								if ((_movingTarget as AnimalPlayer).anData.level >= 300 && (_movingTarget as AnimalPlayer).anData.level - PlayerData.getInstance().data.level >= 50) {
										GameCopyManager.getInstance().showXiaoYinLong();
								}
						}

				}
				#endregion

				/// <summary>
				/// Runs the arrival action for _actionType. Each branch returns or resets the code,
				/// so only one action runs per arrival.
				/// </summary>
				public void onReachTarget()
				{   
						_actionVo = null;
						if (HookControl.Instance.isPause) HookControl.Instance.Resume();   
						WarmTip.GetInstance().Show(TipOption.None);
						// 隐藏箭头
						WarmTip.GetInstance().ActiveArrow(false, 0f, 0f);
                    
						AnimalPlayer monster = _movingTarget as AnimalPlayer;
						// While hooking the follower link is kept, so the hooked target keeps
						// reporting its movement.
						if (!GlobalVar.hooking) {
								if (monster != null) {
										monster.removeFollower(this);
								}
						}  

						// RUSH reached the rush range while walking, so the rush is launched
						// toward the monster's current position.
						if (_actionType == RolePlayer.RUSH) {
								if (monster != null)
										Rush(monster.currentPoint, 6);
								return;
						}                                                   
						// FIGHT sends the attack, starts the attack timer and switches to
						// FIGHTING, so later arrivals do not resend the first attack.
						if (_actionType == RolePlayer.FIGHT) {
								if (GlobalVar.hooking && FightConfig.useMulit && monster != null) {
										FightConfig.mulitSkill();
								}

								fight.sendAttack(_movingTarget);
								fight.onAttackTimer();
								_actionType = RolePlayer.FIGHTING;
								showXiaoYingLong();
								return;
						}
						// Gathering a thing faces it and selects it. With no thing as target, auto
						// gathering takes over.
						if (_actionType == RolePlayer.PRODUCE) {
								if (_movingTarget is ThingPlayer) {
										ThingPlayer produceData = _movingTarget as ThingPlayer;
										direction = MapConfig.getDirectionByPoint(currentPoint, produceData.currentPoint);
										FightConfig.selectedId = produceData.data.roleId;
										fight.sendProduce(_movingTarget);
								} else {
										FightConfig.selectedId = 0;
										HookControl.Instance.autoProduce();
								}
								_actionType = RolePlayer.PRODUCE;
								return;
						}
						if (_actionType == RolePlayer.SAVE) {
								// SAVE snaps the position to targetTilePoint before facing the
								// target and sending the request.
								_currentPoint = new Vector2(targetTilePoint.x, targetTilePoint.y);
								ThingPlayer produceData = _movingTarget as ThingPlayer;
								direction = MapConfig.getDirectionByPoint(currentPoint, produceData.currentPoint);
								FightConfig.selectedId = produceData.data.roleId;
								fight.sendPeople(produceData);             
								_actionType = RolePlayer.SAVE;
								return;
						}
						// PRODUCE_HOOK does nothing while a drama is playing, and no later branch
						// matches it either.
						if (_actionType == RolePlayer.PRODUCE_HOOK && !GlobalVar.isDramaing) {
								WorldMapUtil.endPoint = null;
								FightConfig.selectedId = 0;
								HookControl.Instance.autoProduce();
								return;
						}
						if (_actionType == RolePlayer.HOOK) {  

								HookControl.Instance.Start();
								WorldMapUtil.endPoint = null;
								return;
						}
						if (_actionType == RolePlayer.NPC_TALK) {

								// Function NPCs stop here. For NPC 810040001, reached directly or
								// by route, a held rob item opens the submit alert instead of the
								// talk dialog.
								if (_movingTarget is NpcPlayer && (_movingTarget as NpcPlayer).isFuncNPC()) {
										return;
								} else if(_movingTarget is NpcPlayer && (_movingTarget as NpcPlayer).data.roleId == 810040001){
										if(SpanManager.GetInstance ().mPersionalRob != null){
												if (SpanManager.GetInstance ().mPersionalRob.itemId != 0) {													
														SpanManager.GetInstance ().ShowSubmitAlert ();		
														return;
												}			
										}					
								}else if (_movingTarget is AutoRouteVO && (_movingTarget as AutoRouteVO).thingId == 810040001) {
										if(SpanManager.GetInstance ().mPersionalRob != null){
												if (SpanManager.GetInstance ().mPersionalRob.itemId != 0) {													
														SpanManager.GetInstance ().ShowSubmitAlert ();	
														return;
												}			
										}				
								}
                            
								// The NPC id comes from the thing's cid, which must parse as an
								// int, or from the route's thingId.
								if (_movingTarget is ThingPlayer)
										NpcTalkConfig.selectNpcId = int.Parse((_movingTarget as ThingPlayer).data.cid);
								else if (_movingTarget is AutoRouteVO)
										NpcTalkConfig.selectNpcId = (_movingTarget as AutoRouteVO).thingId;
														
								// Clears the old highlight when the talk NPC differs from the
								// current selection, then selects and highlights the NPC if it can
								// be selected.
								if (FightConfig.selectedId != NpcTalkConfig.selectNpcId) {
										ThingPlayer oldSelectTarget = ThingUtil.getThingById(FightConfig.selectedId);
										if (oldSelectTarget != null) {
												oldSelectTarget.selected = false;
												FightConfig.selectedId = NONE;
										}
								}
								FightConfig.selectedId = NpcTalkConfig.selectNpcId;
								ThingPlayer newTarget = ThingUtil.getThingById(FightConfig.selectedId);
								if (newTarget != null && MainWinUtil.canSelected(newTarget.data)) {
										newTarget.selected = true;
										AppFacade.getInstance().SendNotification("showNpcHead", newTarget.data);
								}

								// The warehouse NPC opens the warehouse when the player's level
								// meets NewBieUtil.openWarehouse. Otherwise it shows the
								// configured alert. In both cases no talk dialog opens.
								if (FightConfig.selectedId == WarehouseNpcId) {
										// 达到仓库开启等级，打开仓库
										if (PlayerData.getInstance().data.lvl >= NewBieUtil.openWarehouse) {
												WarehouseUtil.openOnNpc = true;
												MainWinUtil.OpenFunction("Warehouse", true);
												AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Warehouse", 0, 0));
										} else {
												OperateAlert.getInstance().show(JsonUtil.getString(MainWinUtil.GetModuleConfig(), "Warehouse.1"));
										}
                            
										return;
								}

								if (FightConfig.selectedId == loopTaskId1 || FightConfig.selectedId == loopTaskId2 || FightConfig.selectedId == loopTaskId3) {
										StatueRespectPopup.ShowRespectWindow();
										return;
								}

								// The trial task NPC opens the task chooser only above level 32.
								// At level 32 or lower it falls through to the normal talk dialog.
								if (FightConfig.selectedId == TrialTaskNpcId && usData.lvl > 32) {
										PopupUtil.closeAllWin();
										AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("chooseTaskWindow", 0, 1));
										return;
								}
                            
								// The talk dialog opens only when no drama, first-tip or exit
								// popup is showing. If a busy dialog is open, isWaitTalk is set so
								// the talk happens after that dialog closes.
								if (DramaPopup.instance == null && FirstTipDialog.instance == null && ExitTipsPopup.instance == null) {
										//messagebox界面显示的时候不能说话
										if (MainWinUtil.IsBusying()) {
					            	   
												MainWinUtil.isWaitTalk = true; //无法对话的话 等小dialog关闭去了对话界面在对话
					            	
										} else {
												AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("npcTalk", 0, 1));
										}
								}
					            
								return;
						}
                    
						// On reaching a jump effect, the jump to its end point is requested only
						// if FuBenUtil.canJump accepts the effect's position. The action is reset
						// first, so a refused jump leaves nothing pending.
						if (_actionType == RolePlayer.JUPM) {
								if (_movingTarget is JumpEffect) {
										float endX = ((_movingTarget as JumpEffect).data as ScData).endX;
										float endY = ((_movingTarget as JumpEffect).data as ScData).endY;
										float rotationt = root.transform.localPosition.z;


										_actionType = RolePlayer.NONE;
										if (FuBenUtil.canJump((_movingTarget as JumpEffect)._currentPoint.x, (_movingTarget as JumpEffect)._currentPoint.y)) {
										
												AppFacade.getInstance().SendNotification("sPlayerJump", new Vector2(endX, endY));
										}
										return;
								}
						}
					
						// The action is reset even when the target is not an ActivityEffect, so a
						// mismatched target does nothing.
						if (_actionType == RolePlayer.ACTIVITY_THING) {
								_actionType = RolePlayer.NONE;
								if (_movingTarget is ActivityEffect) {
										(_movingTarget as ActivityEffect).onClick();
										return;
								}

						}
						// OPEN_MAP and TASK clear the world-map end point before opening the map
						// or continuing the last tracked task.
						if (_actionType == OPEN_MAP) {
								_actionType = RolePlayer.NONE;
								WorldMapUtil.endPoint = null;
								AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("mapWorld", 0, 0, null, 1));
						}
						if (_actionType == TASK) {
								_actionType = RolePlayer.NONE;
								WorldMapUtil.endPoint = null;
								TaskManager.GetInstance().DoTask(TaskManager.GetInstance().lastTrackTaskID);
						}
				}

				/// <summary>
				/// Arrival handler for walks, jumps and rushes: it runs a pending ArriveActionVo,
				/// or otherwise calls onReachTarget and restores the scale, height and weapon after
				/// a jump.
				/// </summary>
				public void moveArriveTarget()
				{
						// _actionVo is cleared before exce runs, so the action can start a new
						// move with its own arrival action without that being wiped.
						ArriveActionVo temp = _actionVo;
						_actionVo = null;
						if (temp != null) {
								temp.exce(this);
						} else {
								// Route targets trigger arrival only when actually within reach. A
								// route walk that ends short leaves the action pending.
								if (_movingTarget != null && _movingTarget is AutoRouteVO) {
										if (!(fight.getDinstance((_movingTarget as AutoRouteVO).absolute) > getAttackDis(_actionType)))
												onReachTarget();
								} else {
										onReachTarget();
								}

								setScale(Vector3.one);
								setHeightPos(0);

								if (weapon != null) {
										weapon.gameObject.SetActive(true);
								}
						}
				}

				/// <summary>
				/// Walks to a pixel point with an optional action to run on arrival. If the player
				/// is sitting, a change of sit state is requested first.
				/// </summary>
				public void doMove(Vector2 t, ArriveActionVo actionVo = null)
				{
						if (usData.sitState == 1) {
								AppFacade.getInstance().SendNotification("sChangeSitState", 1);
						}
						_actionVo = actionVo;
						// Closer than 1 unit counts as already there, so the arrival runs without
						// pathing.
						if (Vector2.Distance(this.currentPoint, t) < 1) {
								moveArriveTarget();
								return;
						}
						ArrayList path = MoveUtil.gotoPoint(currentPoint, t);
						if (path != null) {
								// The path returned starts at the current position, so that first
								// point is dropped before walking. A null path means no route,
								// which is treated as arrival.
								path.RemoveAt(0);
								this.walking(path);
						} else
								moveArriveTarget();
				}
           
				public int actionType {
						get { return _actionType; }
				}

				/// <summary>
				/// Stops walking, unregisters from a followed animal and clears both targets and
				/// the tracking id. _actionType is left as it is.
				/// </summary>
				public void cancelAutoPath()
				{
						stopWalking();
						if (_movingTarget != null) {
								if (_movingTarget is AnimalPlayer) {
										(_movingTarget as AnimalPlayer).removeFollower(this);
								}
								_movingTarget = null;
						}
						_aoMoveingTarget = null;
						_trackingId = 0;
						WarmTip.GetInstance().Show(TipOption.None);
                    
				}

				/// <summary>
				/// When the leader dies, the player keeps its id for tracking and, while following,
				/// walks to where the leader was heading.
				/// </summary>
				public void onTargetDead(AnimalPlayer leader)
				{   
						cancelAutoPath();
						this._trackingId = leader.anData.roleId;
						if (_actionType == FOLLOW) {
								moveTo(leader.walkEnding);
						}
				}

				/// <summary>
				/// Gone leaders also cancel the attack. The id is kept only while following.
				/// </summary>
				public void onTargetGone(AnimalPlayer leader)
				{   
						cancelAutoPath();
						fight.cancelAttack();
						if (_actionType == RolePlayer.FOLLOW) {
								this._trackingId = leader.data.roleId;
						}
				}

				/// <summary>
				/// Attacks or acts at once when the moved target is within attack range. Otherwise
				/// it re-routes to the target's walk end. Nothing happens while movement is
				/// blocked.
				/// </summary>
				public void onTargetMoved(AnimalPlayer animal)
				{        
						if (!MoveUtil.canMove()) {
								return;
						}
						if (fight.isInAttackRange(animal.currentPoint)) {
								onReachTarget();
						} else {
								moveTo(animal.walkEnding);
						}
				}

				#endregion

				/// <summary>
				/// Runs whenever the player enters a new cell: it handles area battle-mode changes,
				/// exits, effects, early arrival, the tired head icon and auto rush.
				/// </summary>
				protected override void onMoveCell()
				{
						int areaValue = MapUtil.getAreaFlag(MapUtil.getCellPointX(_currentPoint.x), MapUtil.getCellPointY(_currentPoint.y));
						if (areaValue != lastAreaValue) {
								// Entering a neutral area records the current mode. From Peace it
								// requests mode 3 in Spanvade maps, with text chosen by whether
								// the current server id matches, and mode 1 elsewhere.
								if (areaValue == MapNodeType.AREA_NEUTRAL) {
										//一开始_areaValue不会初始化
										lastPkMode = roleData.pk_state;
										// Shows a notice when the role carries buff 60200.
										if(BuffManager.getInstance().roleHasBuff(60200)){
											FloatTextControl.Show(LanUtil.getValue(114020), 2);
										}
										if (roleData.pk_state == BattleModeEnum.Peace) {
												if (FuBenUtil.isSpanvade ()) {
														AppFacade.getInstance ().SendNotification ("sBattleMode", 3);
							                            FloatTextControl.Show ( LanUtil.getValue ( SpanManager.GetInstance ().CurpsId == ServerConfig.psId ? 114025 : 114024 ), 2);
												} else {
														AppFacade.getInstance ().SendNotification ("sBattleMode", 1);
							                            FloatTextControl.Show(LanUtil.getValue(114017), 2);
												}
										}
								} else if (areaValue == MapNodeType.AREA_SAFE) {
										// Peace is restored only when stepping from neutral
										// directly into safe and the mode recorded on entry was
										// Peace.
										if (lastAreaValue == MapNodeType.AREA_NEUTRAL) {									
												if (lastPkMode == BattleModeEnum.Peace) {
														AppFacade.getInstance().SendNotification("sBattleMode", 0);//和平模式
							                            FloatTextControl.Show(LanUtil.getValue(114018), 2);
												}
										}
								}
								lastAreaValue = areaValue;
						}
						base.onMoveCell();

						checkExits();
						checkEffect();

						// -10000 marks "no positional target", which disables both the early-stop
						// check and the rush distance check.
						Vector2 targetPos = new Vector2(-10000, -10000);
						if (_movingTarget is Vector2) {
								targetPos = (Vector2)_movingTarget;
						} else if (_movingTarget is ThingPlayer) {
								targetPos = (_movingTarget as ThingPlayer).currentPoint;
						} else if (_movingTarget is AutoRouteVO) {
								targetPos = (_movingTarget as AutoRouteVO).absolute;
						}
						// _nextPoint.x of -1 means no step is pending. Otherwise, reaching the
						// action's reach distance ends the walk early and fires walkEnd's arrival.
						if (targetPos.x != -10000 && _nextPoint.x != -1 && fight.getDinstance(targetPos) < getAttackDis(_actionType)) {
								stopWalking();
								walkEnd();
						}

						bool isTired = false;

						if (BossManager.isTired()) {
								AnimalPlayer boss = ThingUtil.getThingById(BossManager.currTiredBoss) as AnimalPlayer;
								// The tired icon shows only while the tired boss exists and is
								// less than 666 units away. Icon 2 is reset to 0 only if it is the
								// current one.
								if (boss != null && Vector2.Distance(boss.currentPoint, currentPoint) < 666) {
										isTired = true;
								}
						}
						if (isTired == true) {
								setHeadIcon(2);
						} else {
								if (usData.headIcon == 2)
										setHeadIcon(0);
						}

						//冲锋
						if (!isRushing && !isJump() && (_actionType == RolePlayer.FIGHT || _actionType == RolePlayer.HOOK) && usData.career == 1) {
								if (CommonConfig.getRush_maxRang() > fight.getDinstance(targetPos) && CommonConfig.getRush_minRang() < fight.getDinstance(targetPos)) {
										roleRushing(targetPos, 6, new RushCompleteDele(roleRushCallBack));
								}
						}
				}
				#region 冲锋
				/// <summary>
				/// Runs when an automatic rush finishes: it clears the rushing flag, performs the
				/// arrival action and removes the afterimage.
				/// </summary>
				public void roleRushCallBack()
				{
						isRushing = false;
						onReachTarget();
						ResidueShadowManager.getInstance().removeResidueShadow(data.roleId);
				}    
				#endregion

				#region 相机收缩
				public void DoCamerashrink(AttackVO AttackVO)
				{
						// Attack-driven zoom runs only at the default camera scale and only when
						// the attack defines both a range and a time.
						if (GlobalVar.cameraScale != 1)
								return;
						if (AttackVO.CamerashrinkRange != 0 && AttackVO.CamerashrinkTime != 0) {
								Camerashrink(AttackVO.CamerashrinkRange, AttackVO.CamerashrinkTime);
						}
				}
		
				public void Camerashrink(float CamerashrinkRange = 0.15f, float CamerashrinkTime = 10)
				{
						// A pulse already running ignores new requests.
						if (_isCamerashrink)
								return;

						this.CamerashrinkRange = CamerashrinkRange;
						this.CamerashrinkTime = CamerashrinkTime;
						StartorthographicSize = DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize;
						// The end size is the current size scaled by 1 + range. For example, size
						// 400 with range 0.15 gives 460, and a negative range gives a smaller
						// target size.
						endCamerashrinktime = DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize * (1 + CamerashrinkRange);
							
						isCamerashrinkmax = false;
						_isCamerashrink = true;
				}
		
				/// <summary>
				/// Per-frame zoom pulse: it steps the size toward the end size by the configured
				/// step, holds for CamerashrinkTime frames, then steps back to the baseline, clamps
				/// and ends.
				/// </summary>
				private void ToCamerashrink()
				{
						if (!isCamerashrinkmax) {
								if (CamerashrinkRange > 0) {
										//从来正常
										if (DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize >= endCamerashrinktime) {
												if (curCamerashrinktiem >= CamerashrinkTime) {
														isCamerashrinkmax = true;
														curCamerashrinktiem = 0;
												} else {
														curCamerashrinktiem++;
												}
										} else {		
												DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize += CommonConfig.getMapCamerashrinkover();
										}
								} else {
										//从正常到缩小
										if (DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize <= endCamerashrinktime) {
												if (curCamerashrinktiem >= CamerashrinkTime) {
														isCamerashrinkmax = true;
														curCamerashrinktiem = 0;
												} else {
														curCamerashrinktiem++;
												}
										} else {		
												DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize -= CommonConfig.getMapCamerashrinkover();
										}
								}
						
						} else {
								//恢复正常
								if (CamerashrinkRange > 0) {
										//从缩小到正常
										DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize -= CommonConfig.getMapCamerashrinkover();
										// The baseline is Screen.height / scaleRatio / 2 * 400 /
										// 320. For example, a height of 640 with ratio 1 gives
										// 400. Clamping to it ends the pulse.
										if (DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize <= Screen.height / GlobalVar.scaleRatio / 2f * 400f / 320f) {
												DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize = Screen.height / GlobalVar.scaleRatio / 2f * 400f / 320f;
												_isCamerashrink = false;
										}
								
								} else {
										//从正常到缩小
										DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize += CommonConfig.getMapCamerashrinkover();
										if (DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize >= Screen.height / GlobalVar.scaleRatio / 2f * 400f / 320f) {
												DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize = Screen.height / GlobalVar.scaleRatio / 2f * 400f / 320f;
												_isCamerashrink = false;
										}
								}               
						}
				}
				#endregion

				#region 葫芦副本护盾
				/// <summary>
				/// Inside the GodSoul copy, the marker effect follows the nearest build position.
				/// Vector2.zero means there is none, and outside the copy the marker is removed.
				/// </summary>
				private void checkGodSoulCopy()
				{
						if (FuBenUtil.isGodSoul()) {
								Vector2 buildPos = GameCopyManager.getInstance().findNearBuildPos();
								if (!buildPos.Equals(Vector2.zero)) {
										// The effect is rebuilt only when the nearest position
										// changes, not every frame.
										if (!GameCopyManager.getInstance().curBuildPoint.Equals(buildPos)) {
												createBuildEffect(buildPos);
												GameCopyManager.getInstance().curBuildPoint = buildPos;
										}
								} else {
										removeBuildEff();
								}
						} else {
								removeBuildEff();
						}
				}
				
				private void createBuildEffect(Vector2 pos)
				{
						// Removes any previous marker first so that only one exists.
						removeBuildEff();
						sceneBuildEff = new SceneEffect();
						sceneBuildEff.data = new ScData() {roleId = 123454321, kind = AnKind.EFFECT, category = "sceneEffect", srcCid = "neidanfuben_attackArea", px = (int)pos.x, py = (int)pos.y, dir = 180};
						sceneBuildEff.loadBody();
				}
				
				private void removeBuildEff()
				{
						if (sceneBuildEff != null) {
								sceneBuildEff.dispose();
								sceneBuildEff = null;
								// Resetting curBuildPoint makes the next found position count as
								// new.
								GameCopyManager.getInstance().curBuildPoint = Vector2.zero;
						}
				}
				#endregion

				public MyPet myPet {
						get {
								return pet as MyPet;
						}
				}

				public override void CallOutPet(Pet data)
				{
						base.CallOutPet(data);
				}

				public override void loadMountsComplete(LoadParam param)
				{
						base.loadMountsComplete(param);
				}

				/// <summary>
				/// Changing shape allows a new basic attack and re-targets the camera, since the
				/// change may replace the root.
				/// </summary>
				public override void changeBody()
				{
						//变身打断普攻
						FightControl.can_send_attack = true;
						base.changeBody();
						
						CameraControl.Instance.SetFollowTarget(root.transform);
				}
				
				private void moveOnTimer()
				{
						if (MoveUtil.canMove()) {

						} else if (_tempPointAry.Count > 0) {
								this.walking(_tempPointAry);
								_tempPointAry.Clear();
						}
				}

				/// <summary>
				/// Starts or updates a walk along pixel points. An empty path ends the walk at
				/// once.
				/// </summary>
				public override void walking(ArrayList paths)
				{
						if (paths.Count == 0) {
								walkEnd();
								return;
						}
						// While an attack plays, unless _isXuanZhuan is set, the path is held in
						// _tempPointAry instead of being walked.
						if (IsAttacking() && !_isXuanZhuan) {
								_tempPointAry = paths;
								return;
						}
						if (this.data == null || isDead) {
								return;
						}

						if (_isMove) {

								// While already moving, a first point closer than one frame's
								// speed is dropped. A path reduced to nothing keeps the current
								// walk.
								int dis = (int)Vector2.Distance((Vector2)paths[0], this._currentPoint);
								if (dis < this.speed.speed) {
										paths.RemoveAt(0);
										if (paths.Count == 0)
												return;
					    //移动中删减了 paths， 但_nextPoint 并没有删减
								}

						}
						

			
						// Copies are stored so later changes to the caller's list do not affect
						// the walk.
						walkingPath = (ArrayList)paths.Clone();
						GlobalVar.allPlayerWalkingPath = (ArrayList)paths.Clone();

						// Moving starts only from rest. An ongoing walk simply continues on the
						// new walkingPath.
						if (_isMove == false) {
								if (roleData.flying == 0) {
										startMove();
								} else {
										startFly();
								}						
								nextPathPoint(true);
								direction = this._speed.direction;
						}
				}

				protected override void walkEnd()
				{
						base.walkEnd();
						// After the base handling, the nearby friend id is cleared. A remaining
						// target triggers the arrival action. Otherwise the walking tip is hidden.
						FriendUtil.nearId = 0;
						if (_movingTarget != null) {
								moveArriveTarget();
				
						} else {
								WarmTip.GetInstance().Show(TipOption.None);
						}
				}

				public override void stopMove()
				{
						moveCount = 0;
						// When stopping mid-walk, the server gets a move whose destination equals
						// the current cell, so the stop is synchronised. moveCount restarts at
						// zero.
						if (_isMove == true) {
								Vector2 curPoint = MapUtil.getCellPoint(_currentPoint.x, _currentPoint.y);
								BlockPlayerMove playerMove;
								playerMove.curX = (int)curPoint.x;
								playerMove.curY = (int)curPoint.y;
								playerMove.desX = (int)curPoint.x;
								playerMove.desY = (int)curPoint.y;
								playerMove.moveType = 0;
								playerMove.speed = anData.moveSpeed;
								PlayerConnect.sPlayerMove(playerMove, 0);
						}
						base.stopMove();
						stopMoveSound();
				}
				
				/// <summary>
				/// Runs each moving frame: it swaps the loop sound when mount state changes,
				/// scrolls the view and checks portals in the arena map.
				/// </summary>
				protected override void onMove()
				{
						if (!_isMove) {
								return;
						}

						string str = getMoveSound();
						if (str != lastMoveSoundStr) {
								stopMoveSound();
								lastMoveSoundStr = str;
								AudioManager.play(lastMoveSoundStr);
						}

						base.onMove();

						updateSceneXY();

						if (FuBenUtil.isInXianYuZhengBa) {
								checkJump();
						}
				


						moveCount++;
						// After more than 30 moving frames on foot, a switch to the ride state is
						// requested where riding is allowed and opened.
						if (moveCount > 30) {
								if (!FuBenUtil.isSkyStair() && !FuBenUtil.isZhuangBiFuBen() && !usData.changeShape && FunctionManager.GetInstance().IsOpenedFunction("Ride") && !_animationControl.IsRideOnMount()) {
										RideState rideState = new RideState();
										rideState.show = 1;
										AppFacade.getInstance().SendNotification("sRideChangeState", rideState);
								}
								moveCount = 0;
						}
				}

				/// <summary>
				/// Requests a portal jump when the player nears a portal, using the things with ids
				/// 100 to 104 and skipping 103 in the arena map.
				/// </summary>
				public void checkJump()
				{
						if (GlobalVar.player.isDead || isJumping)
								return;
						List<ThingPlayer> itemData1 = new List<ThingPlayer>();

						if (FuBenUtil.isInXianYuZhengBa || FuBenUtil.isWorldBoss) {
								for (int i = RolePlayer.ROLE_OFFST; i < 105; i++) {

										if (FuBenUtil.isInXianYuZhengBa && i == 103) {
												continue;
										}
										ThingPlayer ani = ThingUtil.getThingById(i);
										if (ani != null) {
												itemData1.Add(ani);
										}
								}

								// Clears the block once every portal is more than 200 units away,
								// or once three passes have had all but one portal that far.
								if (isOutJump) {
										int tempInt = 0;                                 
										int MaxInt1 = itemData1.Count;
										for (int j = 0; j < MaxInt1; j++) {
												ThingPlayer temp = itemData1[j];
												if (MathUtil.getDistanceByTwoPoint(temp.currentPoint, GlobalVar.player.currentPoint) > 200)
														tempInt++;
										}
										if (tempInt == itemData1.Count) isOutJump = false;
										if (tempInt == itemData1.Count - 1) {
												timeCount++;
												if (timeCount >= 3) {
														isOutJump = false;
														timeCount = 0;
												}
										}
										if (isOutJump)
												return;
								}
		
								// In the world boss map the nearest portal is picked. count
								// increases each time a closer candidate replaces the best one, so
								// 1 means the first listed portal was nearest.
								ThingPlayer resJump1 = null;
								int count = 0;            //找到的传送门个数   可能有两个
								if (FuBenUtil.isWorldBoss) {
										double minDistance = 10000000;
										int tempCount = itemData1.Count;
										for (int i = 0; i < tempCount; i++) {
												ThingPlayer temp = itemData1[i];
												if (minDistance > MathUtil.getDistanceByTwoPoint(temp.currentPoint, GlobalVar.player.currentPoint)) {
														minDistance = MathUtil.getDistanceByTwoPoint(temp.currentPoint, GlobalVar.player.currentPoint);
														resJump1 = temp;
														count++;
												}
										}

										if (resJump1 != null && count == 1) {
												// With count 1, the jump fires when the player's x
												// lies between the portal's x minus 70 and
												// WorldBossUtil.endPoint.x.
												if (GlobalVar.player.currentPoint.x > DataUtils.absFloat(resJump1._currentPoint.x - 70) && GlobalVar.player.currentPoint.x < WorldBossUtil.endPoint.x) {
														isOutJump = true;

														AppFacade.getInstance().SendNotification("sPlayerJump", new Vector2(((resJump1.data as ScData).endX), ((resJump1.data as ScData).endY)));
														return;
												}

										}

										// With count 2, the jump fires for x between endPoint.x
										// minus 50 and the portal's x plus 50, but not while
										// hooking.
										if (resJump1 != null && count == 2) {
												if (GlobalVar.player.currentPoint.x < DataUtils.absFloat(resJump1._currentPoint.x + 50) && GlobalVar.player.currentPoint.x > WorldBossUtil.endPoint.x - 50) {
														if (GlobalVar.hooking)
																return;
														isOutJump = true;

														AppFacade.getInstance().SendNotification("sPlayerJump", new Vector2(((resJump1.data as ScData).endX), ((resJump1.data as ScData).endY)));
												} 
										}
								} else {
										// Outside the world boss map, the first portal within 100
										// units triggers the jump.
										int MaxInt1 = itemData1.Count;
										for (int j = 0; j < MaxInt1; j++) {
												ThingPlayer temp = itemData1[j];
												if (MathUtil.getDistanceByTwoPoint(temp.currentPoint, GlobalVar.player.currentPoint) < 100) {
														resJump1 = temp;
														break;
                   
												}

										}

										if (resJump1 != null) {
												isOutJump = true;
												AppFacade.getInstance().SendNotification("sPlayerJump", new Vector2(((resJump1.data as ScData).endX), ((resJump1.data as ScData).endY)));
										}
								}          
						}
				}

				/// <summary>
				/// Finds the first exit within 95 units. The exit effect plays only when isExit was
				/// set by an earlier pass with no exit in range.
				/// </summary>
				private void checkExits()
				{
		
						ExitData r = null;
						ExitData o;
						int maxi = GlobalVar.thingContainer.exitData.Count;
						for (int i = 0; i < maxi; ++i) {
								o = GlobalVar.thingContainer.exitData[i] as ExitData;
								if ((currentPoint - new Vector2(o.px, o.py)).sqrMagnitude <= RolePlayer.DISTANCE_95) {
										r = o;
										break;
								}
						}
						if (r != null) {
								if (RolePlayer.isExit == true) {
										ExitEffect exit = ThingUtil.getThingById(r.roleId) as ExitEffect;
										if (exit != null)
												exit.playExit();
								}
						} else {
								RolePlayer.isExit = true;
						}
				}

				/// <summary>
				/// Finds the first effect whose radius circle around its end point contains the
				/// player and creates it if it is not in the scene yet. The matched data stays in
				/// effect.
				/// </summary>
				private void checkEffect()
				{
						bool m0 = false;
						ScData o;
						int maxi = GlobalVar.thingContainer.effectData.Count;
						for (int i = 0; i < maxi; ++i) {
								o = GlobalVar.thingContainer.effectData[i] as ScData;
								if (o.radius * o.radius > (_currentPoint -new Vector2(o.endX,o.endY)).sqrMagnitude) {
										m0 = true;
										effect = o;
										break;
								}
						}
						if (m0) {
					
								if (!ThingUtil.hasThingById(effect.roleId))
										ThingUtil.addEffect(effect);
						}
				}
		
				private void OnLoadEfffectComplete(LoadParam param)
				{
						// Parenting to the camera with local zero puts the effect at the camera
						// position. Re-parenting to the UI root then keeps that world position,
						// since Transform.parent preserves world placement.
						_effect = MonoBehaviour.Instantiate(param.assetbundle.Load(effect.srcCid, typeof(GameObject))) as GameObject;
						_effect.transform.parent = Camera.main.transform;
						_effect.transform.localScale = Vector3.one;
						_effect.transform.localPosition = Vector3.zero;

						_effect.transform.localEulerAngles = new Vector3(0, 0, 180);
					
						_effect.transform.parent = DataUtils.getUIRootGo.transform;
						EffectUtil.resetShader(_effect.transform, false, true);
				}

				/// <summary>
				/// Destroys the instantiated effect, releases its model resource and forgets the
				/// data. Without a loaded effect it does nothing.
				/// </summary>
				public void UnloadSceneEffect()
				{
						if (_effect != null) {
								isTrigger = false;
								GameObject.Destroy(_effect);
								_effect = null;
								LoadManager.getInstance().removeResource(UrlManager.ModelPath(effect.srcCid, "sceneEffect"));
								effect = null;
						}
				}

				/// <summary>
				/// The base move step is skipped entirely while movement is blocked.
				/// </summary>
				public override void moveAction()
				{
						if (!MoveUtil.canMove()) {
								return;
						}
						base.moveAction();
				}

				protected override void walkStart(Vector2 nextPoint)
				{       
						// Every new step, whether by pixel or by grid, reports its destination
						// cell to the server.
						base.walkStart(nextPoint);
						moveToServer(nextPoint);
				}
		
		        protected override void walkGridStart(Vector2 nextPoint)
		        {       
		                base.walkGridStart(nextPoint);
		                moveToServer(nextPoint);
		        }
				/// <summary>
				/// Sends current and destination positions as cells, with the player's move speed.
				/// It is skipped when movement is blocked unless force is set.
				/// </summary>
				private void moveToServer(Vector2 point, bool force = false)
				{
						if (!force && !MoveUtil.canMove()) {
								return;
						}
						GlobalVar.canPetMove = true;
						Vector2 curPoint = MapUtil.getCellPoint(_currentPoint.x, _currentPoint.y);
						Vector2 desPoint = MapUtil.getCellPoint(point.x, point.y);
						BlockPlayerMove playerMove;
						playerMove.curX = (int)curPoint.x;
						playerMove.curY = (int)curPoint.y;
						playerMove.desX = (int)desPoint.x;
						playerMove.desY = (int)desPoint.y;
						playerMove.moveType = 0;
						playerMove.speed = anData.moveSpeed;
	
						PlayerConnect.sPlayerMove(playerMove, 2);
				}

				/// <summary>
				/// Jump moves use a move type derived from the action code and are sent with flag
				/// -1 instead of 2.
				/// </summary>
				private void jumpToServer(Vector2 point, int action)
				{
						Vector2 curPoint = MapUtil.getCellPoint(_currentPoint.x, _currentPoint.y);
						Vector2 desPoint = MapUtil.getCellPoint(point.x, point.y);
						BlockPlayerMove playerMove;
						playerMove.curX = (int)curPoint.x;
						playerMove.curY = (int)curPoint.y;
						playerMove.desX = (int)desPoint.x;
						playerMove.desY = (int)desPoint.y;
						playerMove.moveType = AnConst.getJumpServerType(action);
						playerMove.speed = anData.moveSpeed;
	
						PlayerConnect.sPlayerMove(playerMove, -1);
				}

				/// <summary>
				/// Scrolls the view to keep the player centred, clamped to the map edges. A map
				/// narrower than the screen is centred instead.
				/// </summary>
				public void updateSceneXY()
				{
						float posX = _currentPoint.x;
						// The view is centred 100 units below the player's point on the y axis.
						float posY = _currentPoint.y - 100;
						float sx;
						float sy;
						// Example: with screen width 1000, map width 3000 and x 2900, sx is -2400,
						// and 3000 - 2400 is less than 1000, so sx becomes -2000 and then 2000
						// after absFloat. At x 200, sx would be positive and clamps to 0.
						if (SceneRange.map.width < MapConfig.M_width) {
								sx = (MapConfig.M_width - SceneRange.map.width) / 2;
						} else {
								sx = MapConfig.M_width / 2 - posX;
								if (sx > 0) {
										sx = 0;
								} else if (SceneRange.map.width + sx < MapConfig.M_width) {
										sx = MapConfig.M_width - SceneRange.map.width;
								}
						}
						if (SceneRange.map.height < MapConfig.M_height) {
								sy = (MapConfig.M_height - SceneRange.map.height) / 2;
				
						} else {
								sy = MapConfig.M_height / 2 - posY;
								if (sy > 0) {
										sy = 0;
								} else if (SceneRange.map.height + sy < MapConfig.M_height) {
										sy = MapConfig.M_height - SceneRange.map.height;
								}
						}
						sx = DataUtils.absFloat(sx);
						sy = DataUtils.absFloat(sy);
						GlobalVar.gameWorld.setViewCenter(sx, sy);
	
				}

				public override void dead()
				{
						// The copy status config is read before base.dead and is keyed by parts of
						// the scene id.
						Dictionary<string, object> jsonObject = ConfigManager.getInstance().getMiniJson("GameCopyStatus") as Dictionary<string, object>;
						base.dead();
						MainWinUtil.isWaitTalk = false;
						TaskManager.GetInstance().outFubenAutoDoID = "";
			
						// Example: scene 1081234 gives key "1081". Windows close when the key is
						// missing or its isCloseWin is 1.
						int currSceneId_Low = MapConfig.currSceneId / 1000;
			
						if (!jsonObject.ContainsKey(currSceneId_Low.ToString()) || int.Parse((jsonObject[currSceneId_Low.ToString()] as Dictionary<string, object>)["isCloseWin"].ToString()) == 1) {
								PopupUtil.closeAllWin();
						}

						// With ThingProxy.light set, a frame timer shows the death window through
						// Over and the popups below are skipped.
						if (ThingProxy.light) {
								FrameTimerManager.getTimer("default").add(2, 1, StartLight, Over);
								return;
						}
						
						if ((MapUtil.isBaseScene(0) || FuBenUtil.isSpanLingShou() || FuBenUtil.isSpanvade() || FuBenUtil.isQinYunDuobao()) && !FuBenUtil.isMeleeMap() && !FuBenUtil.isCouplesCopy(-1)) {
								// The scene id is rounded down to thousands, so 1081234 selects
								// case 1081000.
								switch (MapConfig.currSceneId / 1000 * 1000) {
								case 1081000:
										AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopyFail", 0, 1, null, PlayerData.getInstance().deadVO));
										break;
								case 1082000:
										// In scene group 1082000, the copy-fail window opens once
										// getForbiddenEvil reaches 100. Below that, the field
										// death popup is used.
										if (ObtainTreasureManager.getinstance().getForbiddenEvil() >= RolePlayer.ROLE_OFFST)
												AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopyFail", 0, 1, null, PlayerData.getInstance().deadVO));
										else
												PlayerDeadPopup.getInstance().showWindow(PlayerDeadPopup.showType.yewai, PlayerData.getInstance().deadVO);
										break;
								default:
										PlayerDeadPopup.getInstance().showWindow(PlayerDeadPopup.showType.yewai, PlayerData.getInstance().deadVO);
										break;
								}
														
						} else {
								//野外原地复活

								string idStr = MapConfig.currSceneId.ToString().Substring(0, 4);
				
								if (jsonObject.ContainsKey(idStr)) {
										Dictionary<string, object> data = jsonObject[idStr] as Dictionary<string, object>;
					
										//1 需要复活倒计时界面  2 需要给复活界面
										if (JsonUtil.getInt(data, "reliveStatus") == 1) {
						
												countDownRelive.getInstance().show();
										}
									
								}
			
						}
				}

				/// <summary>
				/// Shows the third death window and removes the StartLight timer callback.
				/// </summary>
				private void Over()
				{
						PlayerDeadWindow3.getInstance().showWindow(5, 3);
						FrameTimerManager.getTimer("default").remove(StartLight);
				}

				private void StartLight()
				{
				}

				/// <summary>
				/// Closes any death windows that are showing after the base revive.
				/// </summary>
				public override void revive()
				{
						base.revive();
						if (PlayerDeadWindow3.instance != null && PlayerDeadWindow3.getInstance().isShow)
								PlayerDeadWindow3.getInstance().destroy();
						if (PlayerDeadPopup.instance != null && PlayerDeadPopup.getInstance().isShow)
								PlayerDeadPopup.getInstance().destroy();
						if (PlayerDeadPopup.instance != null && PlayerDeadPopup.getInstance().isShow)
								PlayerDeadPopup.getInstance().destroy();
						
				}

				public override void dispose()
				{
						base.dispose();
						// Clearing the instance lets getInstance build a fresh player later.
						_instance = null;
						WarmTip.dispose();
				}

				/// <summary>
				/// Returns the reach in pixels. FIGHT and RUSH read the current skill, and other
				/// codes use distanceList or 0. Example: NPC_TALK with cellWidth 32 gives 96.
				/// </summary>
				private int getAttackDis(int action)
				{
						if (action == RolePlayer.FIGHT) {
								return fight.currSkill.attackDis * MapConfig.cellWidth;
						} else if (action == RUSH)
								return fight.currSkill.rushRange * MapConfig.cellWidth;//冲锋技能 
						else if (distanceList.ContainsKey(action))
								return distanceList[action] * MapConfig.cellWidth;
						else
								return 0;
				}

				private bool isShieldSelfEffect = false;
				public override void setPerformanceVisible(int visible)
				{
						// Acts only when SettingVO.isShieldSelfEffect differs from the cached
						// value, so repeated calls do nothing until the setting flips.
						if (SettingVO.isShieldSelfEffect == isShieldSelfEffect) {
								return;
						} else {
								isShieldSelfEffect = SettingVO.isShieldSelfEffect;
								if (SettingVO.isShieldSelfEffect) {
										shieldWing(false);
										shieldRoleTitle(false);
										shieldTalisman(false);
								} else {
										shieldWing(true);
										shieldRoleTitle(true);
										shieldTalisman(true);
								}
						}
				}

				/// <summary>
				/// For attack step 5, except career 2, the player rushes toward a target that is
				/// beyond skill range but within 10 cells.
				/// </summary>
				protected override void PlayAttackEffect(AttackVO vo)
				{
						base.PlayAttackEffect(vo);
						GameWorld.isAutoSelectThing = false;
						if (vo.attack_step == 5 && roleData.career != 2) {
								int dis = 0;
								if (vo.targetPlayer != null) {
										dis = fight.getDinstance(vo.targetPlayer.currentPoint);
										if (dis < 10 * MapConfig.cellWidth)
												vo.targetPoint = vo.targetPlayer.currentPoint;
								}
				
								// A distance of 0 means there was no target player, so the
								// distance to the stored target point is used.
								dis = dis == 0 ? fight.getDinstance(vo.targetPoint) : dis;
								if (dis > vo.attackDis * MapConfig.cellWidth && dis < 10 * MapConfig.cellWidth)
										Rush(vo.targetPoint, -1, 3, 1f);
						}
				}

				/// <summary>
				/// Always returns false for the local player.
				/// </summary>
				public override bool CanBeAttacked()
				{
						return false;
				}
				#region 冲锋技能位移

				/// <summary>
				/// Rushes to a point that stops rang cells short of targetPos along the facing
				/// angle. If that point is not walkable, the nearest walkable pixel is used, then
				/// snapped to a cell centre.
				/// </summary>
				public void Rush(Vector2 targetPos, int action = -1, int rang = 3, float delay = 1f)
				{
						direction = MapConfig.getDirectionByPoint(currentPoint, targetPos);
						int rangPix = rang * MapConfig.cellWidth;
						// The offset is -cos(d) on x and -sin(d) on y, written as cos(90 - d). For
						// example, d = 0 with rang 3 and cellWidth 32 moves the point 96 back on x
						// only.
						targetPos.x += (float)Math.Cos(direction * Math.PI / 180) * rangPix * -1;
						targetPos.y += (float)Math.Cos((90 - direction) * Math.PI / 180) * rangPix * -1;
						if (!MapUtil.mapData.isWalk(targetPos)) {
								targetPos = MapUtil.getNearestPixPoint(currentPoint, targetPos);
						}
						targetPos = MapUtil.getCenterPixelPoint(targetPos);
				
						// The rush animation plays locally and the server is asked for the same
						// end point, so both agree on the destination.
						PlayRushing(targetPos, action, OnCompleteInstant, delay);
						PlayerConnect.AskRushing(this.data.roleId, targetPos);
						stopMoveSound();
				}

				/// <summary>
				/// Automatic rush variant: it sets isRushing, computes the same stopping point as
				/// Rush, adds an afterimage unless the role has changed shape, and hands the
				/// callback to the base rush.
				/// </summary>
				public void roleRushing(Vector2 pos, int action = -1, RushCompleteDele rushCallBackName = null, float delay = 1f, int rang = 3)
				{       

						//被打断闪现  null  需要设置朝向
						if (this.root == null)
								return;
						isRushing = true;
						direction = MapConfig.getDirectionByPoint(currentPoint, pos);
						int rangPix = rang * MapConfig.cellWidth;
						pos.x += (float)Math.Cos(direction * Math.PI / 180) * rangPix * -1;
						pos.y += (float)Math.Cos((90 - direction) * Math.PI / 180) * rangPix * -1;
						if (!MapUtil.mapData.isWalk(pos)) {
								pos = MapUtil.getNearestPixPoint(currentPoint, pos);
						}
						pos = MapUtil.getCenterPixelPoint(pos);
				
						PlayerConnect.AskRushing(this.data.roleId, pos);
						stopMoveSound();
	                    if(!usData.changeShape)
						ResidueShadowManager.getInstance().addResidueShadow(data.roleId, CommonConfig.getResidueShadowTime());	
						base.PlayRushing(pos, action, rushCallBackName, delay);                       
				}

				#endregion

				#region 跳斩模型位移

				/// <summary>
				/// A jump started by the player keeps an optional arrival action, dismounts first,
				/// and reports the jump to the server before animating it.
				/// </summary>
				public void roleJumpTo(float endX, float endY, int index, int action = -1, ArriveActionVo actionVo = null, bool sendServer = true, int jumpSpeed = 400, int jumpAcc = 1100, jumptype jumptype = AssemblyCSharp.jumptype.Upward, float process = 1f, float scale = 0f, float rolescale = 0f, string jumpEffect = "")
				{
						_actionVo = actionVo;
						if (this._animationControl.IsRideOnMount()) {
								attackJumpDownMounts();
						}
						jumpToServer(new Vector2(endX, endY), action);
						jumpTo(endX, endY, jumpSpeed, jumpAcc, jumptype, process, action,false,scale,rolescale,jumpEffect);
				}

				public override void jumpTo(float endX, float endY, int jumpSpeed = 600, int jumpAcc = 700, jumptype jumptype = AssemblyCSharp.jumptype.Upward, float process = 1f, int action = -1, bool stillJump = false, float scale = 0f,float rolescale = 0f, string jumpEffect = "")
				{
						// scalet starts the per-frame scaling clock used by OnJumping. The weapon
						// stays hidden until moveArriveTarget shows it again.
						scalet = Time.time;
						if (weapon != null) {
								weapon.gameObject.SetActive(false);
						}

						base.jumpTo(endX, endY, jumpSpeed, jumpAcc, jumptype, process, action, stillJump, scale, rolescale, jumpEffect);
						stopMoveSound();
						AudioManager.play("yidong_2");//传送
				}

				#region RoleAttack
				/// <summary>
				/// Fires the current attack. If its instant range is shorter than the distance to
				/// targetPoint, the player rushes that many cells short of the target first.
				/// </summary>
				public override void OnAttack()
				{
						if (anData.attacking == null)
								return;

						if (anData.attacking.instantRang > 0) {
								int rangPix = anData.attacking.instantRang * MapConfig.cellWidth;
								if (rangPix < fight.getDinstance(targetPoint)) {
										Rush(targetPoint, -1, anData.attacking.instantRang);
								}
						}
			            			           
						PlayerConnect.sPlayerAttacked();
			
						doAttacked(anData.attacking);
						// isSecond is set after the hit is applied, so later handling of the same
						// attack can tell it has already fired.
						anData.attacking.isSecond = true;

						FightPlay.getInstance().playPassiveSkill(anData.attacking);
			
				}

				public override void OnCompleteRushing()
				{
						// A rush not started through roleRushing leaves the action as FIGHT, so
						// the arrival below attacks.
						if (!isRushing) {
								_actionType = FIGHT;
					
						}
						updateSceneXY();
						onReachTarget();
		   
				}

				protected override void animalJump()
				{
						base.animalJump();
						updateSceneXY();
				}

				/// <summary>
				/// Each jump frame grows the role and zooms the camera. t = sin(pi * progress)
				/// peaks halfway, so the camera size is baseline * (1 + t * scale).
				/// </summary>
				public override void OnJumping()
				{
						base.OnJumping();

						float current = Time.time - _jumpStartTime;
						float last = _jumpLastTime;
						float t = Mathf.Sin(Mathf.PI *  Mathf.Clamp01(current / last));
						// Growth is rolescale divided by jump length per second elapsed. Example:
						// rolescale 0.5, length 1 s and a 0.02 s frame add 0.01 to each axis.
						float big = rolescale / _jumpLastTime * (Time.time - scalet);
						setScale(new Vector3(_avatar.transform.localScale.x + big, _avatar.transform.localScale.y + big, _avatar.transform.localScale.z + big));
						scalet = Time.time;
						DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize = Screen.height / GlobalVar.scaleRatio / 2f * 400f / 320f * (1 + t * scale);
				}

				/// <summary>
				/// Restores the baseline camera size and removes the afterimage. moveArriveTarget
				/// then resets the scale and height and runs the arrival.
				/// </summary>
				public override void OnCompleteJumping()
				{
						base.OnCompleteJumping();
					
						DataUtils.getMainCamera.GetComponent<Camera>().orthographicSize = Screen.height / GlobalVar.scaleRatio / 2f * 400f / 320f;
						
						ResidueShadowManager.getInstance().removeResidueShadow(this.data.roleId);
						
						moveArriveTarget();
				}

				/// <summary>
				/// Aborts a jump: it clears the arrival action and target and sets NONE before
				/// completing, so the completion runs no action. When not jumping, only the arrival
				/// action is cleared.
				/// </summary>
				public void stopJumping()
				{
						_actionVo = null;
						if (!_isJump)
								return;
						_isMove = false;
						_isJump = false;
						_movingTarget = null;
						_actionType = RolePlayer.NONE;
						OnCompleteJumping();
				}

				#endregion

				public void OnCompleteInstant()
				{
						updateSceneXY();
				}

				#endregion

				/// <summary>
				/// Basic unchanged skills play a sound named from career and step, for example
				/// "u1_atk_2". Other skills use the skill id as the sound name.
				/// </summary>
				public override void playFightSound(AnData anData)
				{
						if (SkillUtil.isBase(usData.attacking.skillId) && !SkillUtil.isChangedSkill(usData.attacking.skillId)) {
								AudioManager.play("u" + usData.career + "_atk_" + usData.attacking.attack_step);
						} else {
								AudioManager.play(anData.attacking.skillId.ToString());
						}
				}

				/// <summary>
				/// Being hit stops gathering preparation, except in the listed copies. A user
				/// attacker is recorded with the current tick.
				/// </summary>
				public override void attacked(AttackVO vo)
				{
						if (SkillPrepare.getInstance().ProduceIsRunning() && !FuBenUtil.isZhenMoFuben(0) && !FuBenUtil.isLingShou() && !FuBenUtil.isSpanLingShou() && !FuBenUtil.isQinYunDuobao())
								SkillPrepare.getInstance().stop(false, false, true);
						ThingPlayer atk = ThingUtil.getThingById(vo.attackId);
						if (atk != null && atk is UserPlayer) {
								FightManager.insertCurFightedRoleData(new FightBeAttactedVO() {roleData = (atk as UserPlayer).usData, attackTM = TimeUtil.getNowTick()});
						}
				}

				/// <summary>
				/// Sets both the movement direction and the facing so walking and display agree.
				/// </summary>
				public void setSpeedDirection(int dir)
				{
						_speed.direction = dir;
						this.direction = dir;
				}

				#region OVERRIDE
				/// <summary>
				/// Dismounting for an attack also tells the ride state to hide.
				/// </summary>
				protected override void attackJumpDownMounts()
				{
						
						jumpDownMounts();
						RideState rideState = new RideState();
						rideState.show = 0;
						AppFacade.getInstance().SendNotification("sRideChangeState", rideState);
				}

				/// <summary>
				/// The text effect object is created on first use and reused afterwards.
				/// </summary>
				public void PlayUseSkillTextEffect(string name)
				{
						if (textEffect != null) {
								textEffect.Play(name);
						} else {
								GameObject goTextEffect = UICreate.createGameObject(DataUtils.getTextEffectGo);
								textEffect = goTextEffect.AddComponent<SkillTextEffect>();

								textEffect.Play(name);
						}
				}
						
				/// <summary>
				/// After an attack: it plays a queued attack if one is accepted, otherwise stands
				/// and either resumes a parked move, hands back to hooking, or repeats the basic
				/// skill.
				/// </summary>
				protected override void onNextAttack()
				{
						FightControl.can_send_attack = true;
						if (nextAttackVO != null) {
								if (attack(nextAttackVO))
										return;
						}
						animationControl.SetAction(GlobalAnimation.Stand, 1);
						if (_aoMoveingTarget != null) {
								anData.attacking = null;
								moveToObject(_aoMoveingTarget, _actionType);
						} else if (GlobalVar.hooking) {
								anData.attacking = null;
								HookControl.Instance.attackOver();
						} else {
								if (anData.attacking != null && !GlobalVar.fight.hasNextSkill) {
						
										AnimalPlayer target = anData.attacking.targetPlayer;
										// The basic skill repeats only on a live target, without
										// joystick control and for skill types that aGain rejects.
										// A changed shape uses its own basic skill.
										if (target != null && target.data != null && target.isDead == false && Joystick.isLocation == false && !SkillUtil.aGain(SkillUtil.getType(anData.attacking.skillId))) {
											if (usData.changeShape)
											{
												fight.useSkill(PlayerData.getInstance().baseChangeSkill);
											}
											else
											{
											fight.useSkill(PlayerData.getInstance().baseSkill);
											}
											return;
										}
								}
								anData.attacking = null;
						}
				}

				public override void updateBlood(double value, double maxValue)
				{
					
				}

				#endregion

				/// <summary>
				/// Stops all three movement sounds and clears the name, so onMove restarts the
				/// right one on the next step.
				/// </summary>
				private void stopMoveSound()
				{
					
						AudioManager.stop("yidong_2");//传送
						AudioManager.stop("yidong_3");//行军
					AudioManager.stop("yidong_4");//坐骑
						lastMoveSoundStr = null;
				}

				private string getMoveSound()
				{
						if (isMount) {
								return "yidong_4";
						} else {
								return "yidong_3";
						}
				}
		}
}
