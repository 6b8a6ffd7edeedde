/*
 * Scripts a fixed sequence: a talk, a walk to a checkpoint, an action, a fall to the landing point
 * and a transfer request to scene 10100. start fills lstExe and waits for the loading screen to
 * close. next pops the front entry and starts the matching step with next as its callback, so
 * steps run strictly in order. over runs when the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 飞到比武城的流程
/// </summary>
public class DramaExeFly
{
    private List<DramaExeVO> lstExe = null;
    private DramaExeVO data;
    /// <summary>
    /// Kept so over can dispose the walk step.
    /// </summary>
    private DramaExeWalk exe;

    public void start()
    {
        lstExe = new List<DramaExeVO>();

        DramaExeVO e = new DramaExeVO();
        e.exeType = "talk";
        e.talkId = "3";
        e.isShow = false;
        lstExe.Add(e);

        e = new DramaExeVO();
        e.exeType = "checkWalk";
        e.point = new Vector2(5650, 7693);
        lstExe.Add(e);

        e = new DramaExeVO();
        e.exeType = "action";
        e.thingId = PlayerData.getInstance().data.roleId;
        e.dir = Direction2D.towards[2];
        e.action = 5;
        e.swithAction = 0;
        e.swithDelay = 38f;
        lstExe.Add(e);

        e = new DramaExeVO();
        e.exeType = "fall";
        e.point = new Vector2(6911, 7450);
        e.step = 42;
        lstExe.Add(e);

        e = new DramaExeVO();
        e.exeType = "sendServer";
        e.point = new Vector2(6911, 7450);
        lstExe.Add(e);

        // 切换场景后，角色的位置有延迟，所以需要时时检测玩家是否到了指定位置
        FrameTimerManager.getInstance().add(20, 0, check);
        // When px is below 6355, check2 polls every 25 frames and may start the walk itself. It
        // removes itself once the front entry is anything but checkWalk, including before the talk
        // has started.
        if (PlayerData.getInstance().data.px < 6355)
        {
            FrameTimerManager.getInstance().add(25, 0, check2);
        }

        // 如果检测到位置没有问题，直接运行
        check();
    }

    private void check()
    {
        if (!LoadingScreen.isShow)
        {
            FrameTimerManager.getInstance().remove(check);
            next(null);
        }
    }

    private void check2()
    {
        if (lstExe[0].exeType == "checkWalk")
        {
            // Advances only when no NPC talk popup is open.
            if (NpcTalkPopup.instance == null)
                next(null);
        }
        else
            FrameTimerManager.getInstance().remove(check2);
    }

    private void next(GameObject g)
    {
        if (lstExe.Count == 0)
        {
            over();
            return;
        }

        data = lstExe[0];
        lstExe.RemoveAt(0);

        if (data.exeType == "talk")
        {
            GlobalVar.isDramaing = true;
            GlobalVar.player.stopWalking();
            DramaPopup.play(data.talkId);
            DramaPopup.instance.onPlayEnd = next;
            DramaPopup.instance.isShowUI = data.isShow;
        }
        else if (data.exeType == "fall")
        {
            new DramaExeFall()
            {
                data = data,
                onOver = next
            }.start();

            // Action 5 stays set on the animator while falling; over resets it to 0.
            GlobalVar.player.self.GetComponent<Animator>().SetInteger("action", 5);

        }
        else if (data.exeType == "action")
        {
            new DramaExeAction()
            {
                data = data,
                onOver = next
            }.start();
        }
        else if (data.exeType == "sendServer")
        {
            BaseVo vo = new BaseVo();
            vo.sceneId = 10100;
            vo.posX = (int)data.point.x;
            vo.posY = (int)data.point.y;

            AppFacade.getInstance().SendNotification("sTransferNewBie", vo);
            // Sent without waiting for a reply, so the empty list and over follow at once.
            next(null);
        }
        else if (data.exeType == "checkWalk")
        {
            exe = new DramaExeWalk();
            exe.data = data;
            exe.onOver = next;
            exe.start();
        }
    }

    private void over()
    {
        // 避免没有到达终点直接关闭
        if (exe != null)
            exe.dispose();

        GlobalVar.isDramaing = false;
        GlobalVar.player.self.GetComponent<Animator>().SetInteger("action", 0);

        AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
    }
}
