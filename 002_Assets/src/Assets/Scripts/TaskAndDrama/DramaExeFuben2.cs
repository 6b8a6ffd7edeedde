/*
 * Runs a short scripted sequence on scene 60200: start polls check until that scene is loaded and
 * no other instance exists, then builds a three-step queue (talk, walk, talk) and a tip panel that
 * stands in for the task panel. next pops steps and chains them through end callbacks, while
 * check2 watches for leaving the scene and undoes the setup. Outside code drives later waves
 * through updateState, and wave 2 polls checkExit until drops are gone or time runs out, then
 * leaves through exit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class DramaExeFuben2
{
    public static DramaExeFuben2 instance;
    private List<DramaExeVO> lstExe;
    private GameObject infoPanel;
    private UILabel lblTips;
    private Vector3 pos;
    private DramaExeWalk exe;
    private int step = 0;
    private int count = 0;

    public void start()
    {
        FrameTimerManager.getInstance().add(10, 0, check);
    }

    private void check()
    {
        // All conditions must hold together; the instance check keeps a second copy from taking
        // over while one is running.
        if (LoadingScreen.isShow || MapConfig.currSceneId != 60200 || GlobalVar.player.self == null || instance != null) return;

        instance = this;

        FrameTimerManager.getInstance().remove(check);

        // From here check2 keeps running every 10 frames as a watchdog for leaving the scene.
        FrameTimerManager.getInstance().add(10, 0, check2);

        lstExe = new List<DramaExeVO>();
        DramaExeVO vo = new DramaExeVO();
        vo.exeType = "talk";
        vo.talkId = "5";
        vo.isShow = true;
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "checkWalk";
        vo.point = new Vector2(793, 1719);
        lstExe.Add(vo);

        vo = new DramaExeVO();
        vo.exeType = "talk";
        vo.talkId = "6";
        lstExe.Add(vo);

        // The task panel's position is saved so check2 can move the panel back after it is pushed
        // off-screen to x = -2000.
        pos = TaskAndTeamPanel.instance.pos;

        infoPanel = UICreate.createGameObject(DataUtils.getMainUIGo,
            pos.x,
            pos.y,
            0);
        // Clicking the translucent background runs onClick.
        UISprite spBg = UICreate.createUISprite(infoPanel, "black_bg",
            83, -49,
            onClick);
        spBg.SetDimensions(180, 62);
        spBg.alpha = 0.4f;
        spBg.depth = 10;
        
        lblTips = UICreate.createLabel(infoPanel, LanUtil.getValue(110464),
            18, -50,
            100, 30, 20);
        lblTips.depth = 11;

        UICreate.createUISprite(infoPanel, "task_btn_icon",
            39, 0,
            null);

        TaskAndTeamPanel.instance.setLocation(-2000, 0, 0);

        AppFacade.getInstance().SendNotification("sDramaFubenStep", 1);

        next();


    }

    private void check2()
    {
        // Leaving scene 60200 releases instance, removes the panel and timers, restores the task
        // panel and stops any walk in progress.
        if (MapConfig.currSceneId != 60200)
        {
            instance = null;
            if (infoPanel != null)
                UnityEngine.Object.Destroy(infoPanel);
            GlobalVar.isDramaing = false;
            FrameTimerManager.getInstance().remove(check);
            FrameTimerManager.getInstance().remove(check2);
            TaskAndTeamPanel.instance.setLocation((int)pos.x, (int)pos.y, 0);
            if (exe != null) exe.dispose();
        }
    }

    /// <summary>
    /// Wave 1 plays talk 7 and then resumes the queue, changes the tip text and stops auto-hook;
    /// wave 2 plays talk 8 if still in the scene, removes the panel and starts polling for exit.
    /// </summary>
    public void updateState(int wave)
    {
        if (wave == 1)
        {
            step = 1;
            DramaPopup.play("7");
            DramaPopup.instance.onPlayEnd = next;
            lblTips.text = LanUtil.getValue(110465);
            HookControl.Instance.Stop();
            AppFacade.getInstance().SendNotification("sDramaFubenStep", 2);
        }
        if (wave == 2)
        {
            if (MapConfig.currSceneId == 60200)
                DramaPopup.play("8");
            if (infoPanel != null)
                UnityEngine.Object.Destroy(infoPanel);
            
            FrameTimerManager.getInstance().add(30, 0, checkExit);
        }
    }

    /// <summary>
    /// Runs every 30 frames. Once no drop item remains, or after 20 polls (about 600 frames), exit
    /// is scheduled 150 frames later and polling stops. Leaving the scene stops polling without
    /// exit.
    /// </summary>
    private void checkExit()
    {
        count++;
        bool hasDropItem = false;
        Dictionary<string, ThingPlayer> dic = ThingUtil.things();
        foreach (KeyValuePair<string, ThingPlayer> kp in dic)
        {
            DropItemThing dit = kp.Value as DropItemThing;
            if (dit != null)
            {
                hasDropItem = true;
                break;
            }
        }
        if (MapConfig.currSceneId == 60200)
        {
            if (count >= 20 || !hasDropItem)
            {
                FrameTimerManager.getInstance().add(150, 1, exit);
                FrameTimerManager.getInstance().remove(checkExit);
            }
        }
        else
        {
            GlobalVar.isDramaing = false;
            FrameTimerManager.getInstance().remove(checkExit);
        }
    }

    /// <summary>
    /// Picks up any remaining drops, closes an open alert and leaves the dungeon, but only while
    /// still on scene 60200.
    /// </summary>
    private void exit()
    {
        if (MapConfig.currSceneId == 60200)
        {
            Dictionary<string, ThingPlayer> dic = ThingUtil.things();
            foreach (KeyValuePair<string, ThingPlayer> kp in dic)
            {
                DropItemThing dit = kp.Value as DropItemThing;
                if (dit != null)
                {
                    dit.pickup();
                }
            }
            if (MyAlert.isWinShow)
                MyAlert.getInstance().destroy();
            AppFacade.getInstance().SendNotification("sFubenExit");
        }
        GlobalVar.isDramaing = false;
    }

    /// <summary>
    /// Heads for the selected target to fight it, or walks to a fixed scene point when nothing is
    /// selected.
    /// </summary>
    private void onClick(GameObject g)
    {
        if (FightConfig.selectedId != 0)
            GlobalVar.player.moveToObject(ThingUtil.getThingById(FightConfig.selectedId), RolePlayer.FIGHT);
        else
            GlobalVar.player.moveToObject(new Vector2(1312, 1336), RolePlayer.SCENE);
    }

    /// <summary>
    /// Each waiting step passes next as its end callback, so the queue advances only when that step
    /// ends. An empty queue goes to over, and an unknown type stops the chain.
    /// </summary>
    private void next(GameObject g=null)
    {
        if (lstExe.Count == 0) { over(); return; }

        DramaExeVO vo = lstExe[0];

        lstExe.RemoveAt(0);

        if (vo.exeType == "action")
        {
            new DramaExeAction() { data = vo, onOver = next }.start();
            return;
        }

        if (vo.exeType == "checkWalk")
        {
            exe = new DramaExeWalk();
            exe.data = vo;
            exe.onOver = next;
            exe.start();

            GlobalVar.isDramaing = true;
            AppFacade.getInstance().SendNotification("hideAllMainPanel", HideValue.FUBEN_HIDE);
            return;
        }

        if (vo.exeType == "talk")
        {
            DramaPopup.play(vo.talkId);
            DramaPopup.instance.onPlayEnd = next;
        }
    }

    private void over()
    { 
        
    }
}
