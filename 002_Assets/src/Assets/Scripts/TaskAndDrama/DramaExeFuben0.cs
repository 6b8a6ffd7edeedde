/*
 * Runs a scripted starter dungeon as a queue of DramaExeVO steps, each tagged with a wave index
 * from 1 to 4. start fills the queue, hides the avatar and several panels, and polls check until
 * the loading screen is gone; next then pops the head step and dispatches on exeType. Instant
 * steps call next again at once, while waiting steps hand onOver to a helper object, and onOver
 * restarts next after a frame delay. updateWave lets outside code jump ahead to a wave, and onSkip
 * or finish tear everything down through dispose before a black screen leads into exit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class DramaExeFuben0
{
    /// <summary>
    /// Skill ids indexed by PlayerData career for the useSkill step: career 1, 2 or 3 pick the
    /// matching id, and index 0 gives skill 0.
    /// </summary>
    private int[] SKILL = { 0, 411110101, 411210101, 411310101 };
    /// <summary>
    /// Set in start and cleared by updateState and exit, so outside code can reach the running
    /// drama only while it is active.
    /// </summary>
    public static DramaExeFuben0 instance;
    private List<DramaExeVO> lstExe;
    /// <summary>
    /// Cleared at the start of every step and disposed by dispose if something has set it.
    /// </summary>
    public static IExeAction currentExe;
    private GameObject arrowEffect;
    private DramaExeCheckHook checkHook;
    private DramaExeCheckWalk exe;
    private DramaExeShowSkip skip;

    /// <summary>
    /// Queue order matters: entries run strictly front to back, and the index field groups them
    /// into waves that updateWave uses to drop whole blocks at once.
    /// </summary>
    public void start()
    {
        PhpStatistics.SetCreateRoleStep(5);
        instance = this;
        lstExe = new List<DramaExeVO>();

        // The delay of 4 is used by onOver once the scene-entry effect ends, so the next step
        // starts 4 frames later.
        DramaExeVO vo = new DramaExeVO();
        vo.exeType = "intoSceneEffect";
        vo.delay = 4f;
        vo.index = 1;
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "dramaAutoStartRun";
        vo.delay = 2f;
        vo.index = 1;
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "showSkip";
        vo.index = 1;
        lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10101";
		vo.index = 1;
		lstExe.Add(vo);
        

        vo = new DramaExeVO();
        vo.exeType = "effect";
        vo.cid = "fangXiang";
        vo.index = 1;
        lstExe.Add(vo);

       

        vo = new DramaExeVO();
        vo.exeType = "checkWalk2";
        vo.point = new Vector3(1243, 4033);
        vo.index = 1;
        lstExe.Add(vo);

		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10102";
		vo.index = 1;
		lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "jumpSkill";
        vo.targetPoint = new Vector3(1748, 3547);
        vo.index = 1;
        lstExe.Add(vo);


        vo = new DramaExeVO();
        vo.exeType = "useSkill";
        // For example, career 2 reads SKILL[2] and casts 411210101 on the player itself.
        vo.id = SKILL[PlayerData.getInstance().data.career];
        vo.index = 1;
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "phpStatis";
        vo.id = 6;
        vo.index = 1;
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "checkHook";
        // Frame count for the hook check comes from the zhuang_bi config and is raised to at least
        // 20, so a missing or small hook_frame still gives 20.
        vo.step = JsonUtil.getInt(ConfigManager.getInstance().getMiniJson("zhuang_bi"), "hook_frame");
        if (vo.step < 20) vo.step = 20;
        // Wave 2 begins here; updateWave(2) drops every earlier wave-1 entry still queued.
        vo.index = 2;
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "guideSkill";
        vo.id = 0;
        vo.index = 2;
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "guideSkill";
        vo.id = 2;
        vo.index = 2;
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "checkWalk2";
        vo.point = new Vector3(2175, 2984);
        vo.index = 2;
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "phpStatis";
        vo.id = 7;
        vo.index = 2;
        lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10201";
		vo.index = 2;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "checkBlood";
		vo.cid = "530021001";
		vo.step = 60;
		vo.index = 2;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "checkWalk2";
		vo.point = new Vector3(2748, 2506);
		vo.index = 3;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10299";
		vo.index = 3;
		lstExe.Add(vo);

		
		
		vo = new DramaExeVO();
		vo.exeType = "phpStatis";
		vo.id = 8;
		vo.index = 3;
		lstExe.Add(vo);
		
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10301";
		vo.index = 3;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "checkWalk2";
		vo.point = new Vector3(3680, 1450);
		vo.index = 4;
		lstExe.Add(vo);

		vo = new DramaExeVO();
		vo.exeType = "phpStatis";
		vo.id = 9;
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10401";
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "checkBlood";
		vo.cid = "530021002";
		vo.step = 90;
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10402";
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "checkBlood";
		vo.cid = "530021002";
		vo.step = 70;
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10403";
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "checkBlood";
		vo.cid = "530021002";
		vo.step = 50;
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10404";
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "checkBlood";
		vo.cid = "530021002";
		vo.step = 30;
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10405";
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "checkBlood";
		vo.cid = "530021002";
		vo.step = 10;
		vo.index = 4;
		lstExe.Add(vo);
		
		vo = new DramaExeVO();
		vo.exeType = "bubble";
		vo.talkId = "10406";
		vo.index = 4;
		lstExe.Add(vo);

        // check runs every 2 frames and removes itself, so the first step waits for loading to
        // finish rather than starting inside start.
        FrameTimerManager.getInstance().add(2, 0, check);

        if (GlobalVar.player.avatar != null)
            GlobalVar.player.avatar.SetActive(false);
        FpsControl.isAutoCheckScene = false;
        // Every queued entry has index 1 or more, so updateWave(1) drops nothing and does not call
        // next here; it only runs the wave-1 map change.
        updateWave(1);

        FubenTypeVo fbvo = new FubenTypeVo();
        fbvo.showFuBenPanelIndex = 0;
        fbvo.fubenExitState = FubenExitState.STATE_1;

        AppFacade.getInstance().SendNotification("hideTaskTeam", true);
        AppFacade.getInstance().SendNotification("hideTopRightPanel", true);
        AppFacade.getInstance().SendNotification("fubenButton", fbvo);
        AppFacade.getInstance().SendNotification("hideNpcHead");
        AppFacade.getInstance().SendNotification("sDramaFubenStep", 1);
        AppFacade.getInstance().SendNotification("hookIconState", State.Hook);

    
    }

    /// <summary>
    /// Once loading is over the chat window is hidden and the poll is removed before next, so the
    /// queue is started exactly once.
    /// </summary>
    private void check()
    {
        if (!LoadingScreen.isShow)
        {
			DataUtils.getChatGo.SetActive(false);
            FrameTimerManager.getInstance().remove(check);
            next();
        }
    }

    /// <summary>
    /// The step currently running; onOver and delayTalk read it after next has already removed it
    /// from the queue.
    /// </summary>
    private DramaExeVO data;

    /// <summary>
    /// Registers next on a one-shot frame timer, alongside the empty nextbak, using the step's
    /// delay or 10 frames when delay is 0; for example jumpSkill sets delay to 40, giving a
    /// 40-frame pause.
    /// </summary>
    private void onOver(GameObject g=null)
    {
        if (data.delay != 0)
            FrameTimerManager.getInstance().add((int)data.delay, 1, nextbak, next);
        else
            FrameTimerManager.getInstance().add(10, 1, nextbak, next);
    }

    private void nextbak()
    { 
    
    }

    private void updateCamera()
    {
        GlobalVar.player._currentPoint = new Vector2(4223, 658);
        GlobalVar.player.updateSceneXY();
    }

    /// <summary>
    /// Pops the head step and branches on exeType. Instant types recurse into next, waiting types
    /// pass onOver to a helper, and select, guideBattleModel, guideUseTool and any unknown type
    /// return without advancing. An empty queue, including after dispose clears it, simply returns,
    /// so late callbacks do nothing.
    /// </summary>
    private void next()
    {
        if (lstExe.Count == 0)
        {
            
            return;
        }

        data = lstExe[0];
        lstExe.RemoveAt(0);

        currentExe = null;

        // The skip button is shown again on every step, undoing any earlier step that hid it.
        if (skip != null)
            skip.overBtn.gameObject.SetActive(true);

        // Creates the skip control once; its onOver goes to onSkip, and the queue carries on at
        // once.
        if (data.exeType == "showSkip")
        {
            skip = new DramaExeShowSkip();
            skip.onOver = onSkip;
            skip.start();
            next();
            return;
        }

        // After 3 frames the player is auto-moved to gate_pos, read from config as [x, y] in the
        // current scene, while the queue keeps going without waiting for the move.
        if (data.exeType == "dramaAutoStartRun")
        {
            FrameTimerManager.getTimer("default").add(3, 1, delegate() {
                List<object> array = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("zhuang_bi"), "gate_pos") as List<object>;
                WorldMapUtil.endVo = new BaseVo() { sceneId = MapConfig.currSceneId, posX = int.Parse(array[0].ToString()), posY = int.Parse(array[1].ToString()) };
                WorldMapUtil.move(WorldMapUtil.endVo);
            });
            next();
            return;
        }

        // Waits for the entry effect to call onOver before going on.
        if (data.exeType == "intoSceneEffect")
        {
            
            new DramaExeIntoSceneEffect0() { onOver = onOver }.start();
            return;
        }

        // Bubbles are shown and the queue moves on immediately, so a bubble does not block the
        // following wait step.
        if (data.exeType == "bubble")
        {
            new DramaExeBubble() { data = data }.start();
            next();
            return;
        }

        // Sends an attack with the player as both attacker and target, then plays a fixed action
        // effect and continues.
        if (data.exeType == "useSkill")
        {
            GlobalVar.isDramaing = false;
            AttackVO vo = new AttackVO();
            vo.attackId = PlayerData.getInstance().data.roleId;
            vo.skillId = data.id;
            vo.targetId = vo.attackId;
            FightControl.can_send_attack = false;
            PlayerConnect.sPlayerAttack(vo);
            PlayerConnect.sPlayerAttacked();
            EffectManager.getInstance().createActionEffect("411110101s").play(GlobalVar.player, 1);
            next();
            return;
        }

        // Removes the arrow, marks the drama as playing, shakes the screen, and then waits 40
        // frames before the next step.
        if (data.exeType == "jumpSkill")
        {
            if (arrowEffect != null) UnityEngine.Object.Destroy(arrowEffect);
            GlobalVar.isDramaing = true;
            data.delay = 40;
            ShakeUtil.beginShake(1, 5, 1.6f);
            
            onOver();
            return;
        }

        // Places the camera and player at a fixed point, and registers updateCamera on a 30-frame
        // timer with count 2 to reapply the player position.
        if (data.exeType == "camera")
        {
            CameraControl.Instance.transform.localPosition = new Vector3(4216, 0, 658);
            GlobalVar.player._currentPoint = new Vector2(4223, 658);
            GlobalVar.player.updateSceneXY();
            FrameTimerManager.getInstance().add(30, 2, updateCamera);
            AppFacade.getInstance().SendNotification("sDramaFubenStep", 4);
            AppFacade.getInstance().SendNotification("hideAllMainPanel", HideValue.FUBEN_HIDE);
            onOver();
            return;
        }
        if (data.exeType == "action")
        {
            new DramaExeAction() { data = data, onOver = onOver }.start();
            return;
        }

        // Returns control to the player until the walk helper reports arrival at vo.point through
        // onOver.
        if (data.exeType == "checkWalk2")
        {
            GlobalVar.isDramaing = false;
            exe = new DramaExeCheckWalk();
            exe.data = data;
            exe.onOver = onOver;
            exe.start();
            return;
        }

        if (data.exeType == "checkWalk")
        {
            DramaExeWalk walk = new DramaExeWalk();
            walk.data = data;
            walk.onOver = onOver;
            walk.start();
            GlobalVar.isDramaing = true;
            AppFacade.getInstance().SendNotification("hideAllMainPanel", HideValue.FUBEN_HIDE);
            return;
        }

        // Stops the player and removes the arrow before dialogue. Talk ids 20 and 35 first run a
        // boss sequence, 25 and 31 only send a step notification, and every other id plays after a
        // 5-frame delay through delayTalk.
        if (data.exeType == "talk")
        {
            AppFacade.getInstance().SendNotification("hideAllMainPanel", HideValue.FUBEN_HIDE);
            GlobalVar.player.stopMove();

            GlobalVar.isDramaing = true;
            if (arrowEffect != null)
            {
                UnityEngine.Object.Destroy(arrowEffect);
            }
            if (data.talkId == "20")
            {
                DramaExeBoss2 exeb2 = new DramaExeBoss2();
                exeb2.start();
                exeb2.onOver = delayTalk;
                return;
            }
            if (data.talkId == "25")
                AppFacade.getInstance().SendNotification("sDramaFubenStep", 3);
            if (data.talkId == "31")
                AppFacade.getInstance().SendNotification("sDramaFubenStep", 5);
            if (data.talkId == "35")
            {
                DramaExeBoss1 exeb1 = new DramaExeBoss1();
                exeb1.start();
                exeb1.onOver = onOver;
                return;
            }
            // Talk ids 25 and 31 also reach this line after their notification.
            FrameTimerManager.getInstance().add(5, 1, delayTalk);
            
            return;
        }

        // The arrow effect is created only once, on the main UI at (220, 50), and later effect
        // steps reuse it; the id fangXiang also triggers the joystick hint.
        if (data.exeType == "effect")
        {
            if (arrowEffect == null)
            {
                arrowEffect = UICreate.createEffect(
                    DataUtils.getMainUIGo,
                    UrlManager.ModelPath(data.cid, "effects"),
                    220, 
                    50, 
                    0, 
                    null, 
                    true
                ).gameObject;
                arrowEffect.transform.Rotate(45, 90, 270);
            }
            if (data.cid == "fangXiang" && Joystick.instance != null)
                Joystick.instance.ShowNewbie();
            next();
            return;
        }

        if (data.exeType == "select")
        {
            setSelect2();
            GlobalVar.isDramaing = false;
            AppFacade.getInstance().SendNotification("hideAllMainPanel", HideValue.FUBEN_HIDE1);
            return;
        }

        if (data.exeType == "guideBattleModel")
        {
            skip.overBtn.gameObject.SetActive(false);
            return;
        }

        if (data.exeType == "guideUseTool")
        {
            GlobalVar.isDramaing = false;
            skip.overBtn.gameObject.SetActive(false);
            return;
        }

        // Shown only when the following entry is also guideSkill. With this queue, id 0 is shown
        // and waits for onGuideSkillOver, while id 2 is popped next, sees checkWalk2 at the head,
        // and is passed over.
        if (data.exeType == "guideSkill")
        {
            if (lstExe[0].exeType != "guideSkill")
            {
                next();
                return;
            }

            SkillIconPanel.getInstance().ShowNewbie(data.id, onGuideSkillOver);
            return;
        }

        // checkPickup may itself call next when the head is talk 24, then next is called again
        // here.
        if (data.exeType == "pickup")
        {
            checkPickup();
            next();
            return;
        }

        // Chains on only when the target name is the 110439 text and the step's next flag is set;
        // otherwise it waits for outside code.
        if (data.exeType == "moveToFight")
        {
            moveToFight();
            if (data.cid == LanUtil.getValue(110439) && data.next)
                next();
            return;
        }

        // Waits until the helper reports the named monster's blood threshold (step) through
        // onOver; the wave-4 run 90, 70, 50, 30, 10 alternates with bubbles.
        if (data.exeType == "checkBlood")
        {
            new DramaExeCheckBlood() {data = data, onOver = onOver }.start();
            return;
        }
        
        if (data.exeType == "checkHook")
        {
            checkHook = new DramaExeCheckHook();
            checkHook.data = data;
            checkHook.onOver = onOver;
            checkHook.start();
            return;
        }
		
		// Records a create-role progress step with the entry's id and moves on at once.
		if (data.exeType == "phpStatis") 
		{
			PhpStatistics.SetCreateRoleStep(data.id);
			next();
			
            return;
		}
    }

    /// <summary>
    /// Drops queued entries from waves before wave and restarts next only if something was dropped.
    /// For example, at wave 3 with wave-2 entries at the head they are removed and the first wave-3
    /// entry runs. Any helper still running from the dropped wave can later call onOver as well.
    /// </summary>
    public void updateWave(int wave)
    {
        bool b = false;
        while (lstExe != null && lstExe.Count > 0 && lstExe[0].index < wave)
        {
            lstExe.RemoveAt(0);
            b = true;
        }

        if (b)
            next();

        // For waves 1 to 4 the map is switched and thing 100 + wave - 2 is removed: wave 1 gives
        // 99, wave 4 gives 102.
        if (wave <= 4)
        {
            FuBenUtil.getInstance().changeMpt(3002001, wave);
            ThingUtil.removeThing(100+wave-2);
        }
    }

	/// <summary>
	/// Selects and attacks the first AnimalPlayer whose nickname equals data.cid; with no match
	/// nothing happens.
	/// </summary>
	private void moveToFight()
    {
        Dictionary<string, ThingPlayer> dic = ThingUtil.things();
        foreach (KeyValuePair<string, ThingPlayer> kp in dic)
        {
            AnimalPlayer ap = kp.Value as AnimalPlayer;
            if (ap != null && ap.data.nickname == data.cid)
            {
                ap.selected = true;
                FightConfig.selectedId = ap.data.roleId;
                GlobalVar.player.moveToObject(ap, RolePlayer.FIGHT);
                break;
            }
        }
    }
	
	/// <summary>
	/// Selects the living animal named by text 110441; once it is dead, any timer registration of
	/// this method is removed.
	/// </summary>
	private void setSelect2() {
		Dictionary<string, ThingPlayer> dic = ThingUtil.things();
        foreach (KeyValuePair<string, ThingPlayer> kp in dic)
        {
			AnimalPlayer ap = kp.Value as AnimalPlayer;
            if (ap != null && ap.data.nickname == LanUtil.getValue(110441))
            {
                if (!ap.isDead)
                {
                    ap.selected = true;
                    FightConfig.selectedId = ap.data.roleId;
                }
				else
					FrameTimerManager.getInstance().remove(setSelect2);
            }
		}
	}

    /// <summary>
    /// Discards entries until one with talkId 34 is at the head, runs it, and clears instance so
    /// outside code stops reaching this drama.
    /// </summary>
    public void updateState()
    {
        while (lstExe[0].talkId != "34")
            lstExe.RemoveAt(0);

        next();
        GlobalVar.player.stopMove();
        ShakeUtil.beginShake(3.0f, 3);
        GlobalVar.isDramaing = true;
        instance = null;
    }

    /// <summary>
    /// UserPlayers not named by text 110439 lose their BoxCollider, which is disabled first and
    /// then destroyed; the one named 110439 is selected.
    /// </summary>
    private void setSelect()
    {
        Dictionary<string, ThingPlayer> dic = ThingUtil.things();
        foreach (KeyValuePair<string, ThingPlayer> kp in dic)
        {
            AnimalPlayer ap = kp.Value as AnimalPlayer;
            if (ap is UserPlayer && ap.data.nickname != LanUtil.getValue(110439))
            {
                if (ap.avatar != null && ap.avatar.GetComponent<BoxCollider>() != null)
                {
                    ap.avatar.GetComponent<BoxCollider>().enabled = false;
                    GameObject.Destroy(ap.avatar.GetComponent<BoxCollider>());
                }
                continue;
            }
            if (ap != null && ap.data.nickname == LanUtil.getValue(110439))
            {
                ap.selected = true;
                FightConfig.selectedId = ap.data.roleId;
            }
        }
    }

    private void useToolEffect()
    {
        DramaExeZhuFuYouEffect de = new DramaExeZhuFuYouEffect();
        de.start();
        // onOver is assigned after start, so it is in place only for an end reported after start
        // returns.
        de.onOver = onOver;
    }

    public bool isShowBlack;
    /// <summary>
    /// Logs step 10 and shows a black screen with the configured over_content text; when it ends,
    /// blackOver calls exit.
    /// </summary>
    private void showBlackScreen()
    {
        PhpStatistics.SetCreateRoleStep(10);
        isShowBlack = true;
        DramaExeBlackScreen dbs = new DramaExeBlackScreen();
        DramaExeVO vo = new DramaExeVO();
        vo.world = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("zhuang_bi"), "over_content");
        dbs.data = vo;
        dbs.start(true);
        dbs.onOver = blackOver;
    }

    /// <summary>
    /// Plays the dialogue for the current step and resumes the queue at its end, except talk 23,
    /// whose end callback is cleared so the queue stops there.
    /// </summary>
    private void delayTalk()
    {
        GlobalVar.isDramaing = false;
        DramaPopup.play(data.talkId);
        DramaPopup.instance.onPlayEnd = onOver;
        if (data.talkId == "23")
            DramaPopup.instance.onPlayEnd = null;
    }

    private void onGuideSkillOver()
    {
        onOver();
    }

    private void onFight()
    {
        skip.overBtn.gameObject.SetActive(true);
        AppFacade.getInstance().SendNotification("sNewBieFubenFight");
    }

    /// <summary>
    /// Sends a pickup for every dropped item and finishes them only after enumerating the things
    /// dictionary has ended. If the head step is talk 24, the equip effect plays and the queue
    /// advances.
    /// </summary>
    private void checkPickup()
    {
        Dictionary<string, ThingPlayer> dic = ThingUtil.things();
        List<DropItemThing> lst = new List<DropItemThing>();
        foreach (KeyValuePair<string, ThingPlayer> kp in dic)
        {
            DropItemThing dit = kp.Value as DropItemThing;
            if (dit != null)
            {
                lst.Add(dit);
                PlayerConnect.pickUp((dit.data as DropItemData).id);
            }
        }
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i] != null)
                lst[i].finish();
        }
        if (lstExe[0].talkId == "24")
        {
            new DramaExePutEquipEffect().start();
            
            if (NpcTalkPopup.instance != null)
                NpcTalkPopup.Close();
            next();
        }
    }

    private void blackOver(GameObject g)
    {
        exit();
    }

    /// <summary>
    /// Skipping tears down the queue and shows the black screen at once; finish does the same after
    /// delay frames.
    /// </summary>
    public void onSkip(GameObject g)
    {
        dispose();
        showBlackScreen();
    }

    public void finish(int delay=0)
    {
        dispose();
        FrameTimerManager.getTimer("default").add(delay, 1, showBlackScreen);
    }

    /// <summary>
    /// Stops any running helpers, timers and newbie hints. Clearing lstExe makes any pending onOver
    /// or timer call to next return harmlessly. skip is dereferenced, so this relies on the
    /// showSkip step having run.
    /// </summary>
    private void dispose()
    {
        if (currentExe != null)
        {
            currentExe.dispose();
        }
        if (checkHook != null)
        {
            checkHook.dispose();
        }
        if (NpcTalkPopup.instance != null)
            NpcTalkPopup.Close();
        lstExe.Clear();
        if (arrowEffect != null) UnityEngine.Object.Destroy(arrowEffect);
        FrameTimerManager.getInstance().remove(updateCamera);
        FrameTimerManager.getInstance().remove(delayTalk);
        FrameTimerManager.getInstance().remove(setSelect);
        FrameTimerManager.getInstance().remove(checkPickup);
        if (Joystick.instance != null)
            Joystick.instance.removeNewbie();
        if (SkillIconPanel.getInstance() != null)
            SkillIconPanel.getInstance().NewbieOver();
        WarmTip.GetInstance().Show(TipOption.None, false);
        if (skip.overBtn != null) UnityEngine.Object.Destroy(skip.overBtn.gameObject);
    }

    /// <summary>
    /// Marks the flow as finished with step 11, leaves the dungeon and restores the chat, panels
    /// and the global flags changed by start.
    /// </summary>
    private void exit()
    {
		PhpStatistics.zhangbiOver = true;
		PhpStatistics.SetCreateRoleStep(11);
        AppFacade.getInstance().SendNotification("sFubenExit");
        AppFacade.getInstance().SendNotification("hideAllMainPanel", HideValue.FUBEN_HIDE1);
        instance = null;

        GlobalVar.isDramaing = false;
        GlobalVar.isMovingCam = false;
        GlobalVar.player.isDead = false;

        FpsControl.isAutoCheckScene = true;
        DataUtils.getChatGo.SetActive(true);

        AppFacade.getInstance().SendNotification("hideTaskTeam", false);
        AppFacade.getInstance().SendNotification("hideTopRightPanel", false);
    }
}
