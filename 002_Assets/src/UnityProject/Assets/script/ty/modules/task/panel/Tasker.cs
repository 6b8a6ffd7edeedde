/*
 * Drives the player's automatic response to a chosen task. DoTask runs a chain of gates: server
 * mode, a null task, a dead player, an unaccepted task (opens a quick window instead), a
 * non-normal scene (stores the id and stops) and blocked movement (parks the task in waitToDo and
 * registers TryDoWaitTask with the frame timer). Once past the gates it halts auto-hook and skill
 * preparation, records the task as last tracked, broadcasts a full task update, and then picks a
 * helper by state and kind. Each helper either stamps an action onto the track's route and
 * path-moves there through WorldMapUtil, or sends a "menuOpen" notification.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
using LuaInterface;
public class Tasker
{
    /// <summary>
    /// Task deferred while movement is blocked; it is shared with TryDoWaitTask and cleared once
    /// DoTask gets past the movement check.
    /// </summary>
    private TaskVO waitToDo;

    /// <summary>
    /// Frame-timer callback that stays registered until movement is possible. It then replays
    /// waitToDo only when ServerConfig.rvtype is below 1 and unregisters itself either way, so with
    /// rvtype 1 or more the deferred task is dropped.
    /// </summary>
    private void TryDoWaitTask()
    {
        if (MoveUtil.canMove())
        {
            if (ServerConfig.rvtype < 1)
                this.DoTask(this.waitToDo);
            FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.TryDoWaitTask));
        }
    }

    public void DoTask(TaskVO task)
    {
        // rvtype 2 turns the whole method into a no-op, before even the null check.
        if (ServerConfig.rvtype == 2) return;
        if (task == null) return;

        // Auto-do is cancelled before the death check, so a dead player's pending auto task is
        // still cancelled.
        TaskManager.GetInstance().CancelAutoDoTask();

        if (GlobalVar.player.isDead) return;

        // An unaccepted task does not move the player. It opens FunctionQuilkWindow with type 1,
        // placed at the task panel's position (the origin when the panel is absent) plus a fixed
        // offset.
        if (task.state == TaskState.UNACCEPT)
        {
            LuaTable data = LuaManager.instance.createLuaTable();
            data["type"] = 1;
            if (TaskAndTeamPanel.instance != null)
                data["pos"] = TaskAndTeamPanel.instance.transform.position;
            else
                data["pos"] = Vector3.zero;
            data["offsetPos"] = new Vector3(245, -80, 0);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FunctionQuilkWindow", 0, 0, null, data));
            return;
        }
        // Outside a normal scene, only the task id is kept on the TaskManager and nothing moves.
        if (!FuBenUtil.isNormalScene())
        {
            TaskManager.GetInstance().outFubenAutoDoID = task.id;
            return;
        }
        if (!MoveUtil.canMove())
        {
            // Only one task can wait; a newer call replaces any earlier parked task.
            this.waitToDo = task;
            FrameTimerManager.getInstance().add(1, 0, new FrameTimeItem.OnTick0(this.TryDoWaitTask));
            return;
        }

        // Cleared so that a timer callback still pending cannot replay a task that is already
        // being handled.
        this.waitToDo = null;

        // Auto-hook and any skill preparation are halted before a new route is started.
        HookControl.Instance.Stop();
        if (SkillPrepare.instance != null)
            SkillPrepare.instance.stop(false, false, true);
        // Set before UPDATE_ALL is dispatched, because TaskVO.CompareTo ranks the last tracked
        // task first, so listeners that re-sort see the new order.
        TaskManager.GetInstance().lastTrackTaskID = task.id;
        TaskListenerManager.GetInstance().dispatchEvent(new TaskUpdateVO(TaskUpdateType.UPDATE_ALL, null));
        TaskTrackVO taskTrackVO = task.CurTrackTaskVO;
        // A task whose state has no track data stops here, after the hook stop and the tracking
        // update above have already taken effect.
        if (taskTrackVO == null)
            return;
        // A finished guild give-equip task opens the hand-in window. Any other state that is not
        // PROCESSING (such as ACCEPT or FINISH) walks to an NPC along the current track.
        if (task.type == TaskType.GUILD && task.state == TaskState.FINISH && task.kind == TaskKind.GIVE_EQUIP)
            this.DoGiveEquip(task);
        else if (task.state != TaskState.PROCESSING)
            this.DoTalk(taskTrackVO);
        else
        {
            // The guide is shown in addition to the kind handling below, not instead of it.
            if (task.guideid != 0)
            {
                this.DoGuide(task.guideid);
            }
            TaskKind kind = task.kind;
            // Both checks rely on the declared order of TaskKind values. Every kind inside either
            // range is handled as OPEN_WINDOW, so adding a kind inside those bounds changes its
            // behaviour.
            if (kind >= TaskKind.PHOTO && kind <= TaskKind.MAKE_EQUIP)
                kind = TaskKind.OPEN_WINDOW;
            if (kind >= TaskKind.USE_BOOK_XPOINT && kind <= TaskKind.FIGHT_POINT)
                kind = TaskKind.OPEN_WINDOW;
            switch (kind)
            {
                case TaskKind.TALK:
                    this.DoTalk(taskTrackVO);
                    break;
                case TaskKind.KILL:
                    this.DoKill(taskTrackVO);
                    break;
                case TaskKind.COLLECT:
                    this.DoCollect(taskTrackVO);
                    break;
                case TaskKind.PICK:
                    this.DoPick(taskTrackVO);
                    break;
                case TaskKind.FUBEN:
                    // Any other fubenType falls through and does nothing.
                    if (task.fubenType == TaskFuBenType.TALK_SMALL || task.fubenType == TaskFuBenType.TALK_BOSS)
                        this.DoFuBenTalk(taskTrackVO);
                    else if (task.fubenType == TaskFuBenType.TELVAREL_JIE)
                        this.DoFuBenTelvarelJie(taskTrackVO);
                    else if (task.fubenType == TaskFuBenType.DA_LUO)
                        this.DoFuBenDaLuo(taskTrackVO);
                    break;
                case TaskKind.GIVE_ITEM:
                    // Only notifies "sTaskHook"; no route is set here.
                    AppFacade.getInstance().SendNotification("sTaskHook");
                    break;
                case TaskKind.GIVE_EQUIP:
                    this.DoGetEquip(task);
                    break;
                case TaskKind.OPEN_WINDOW:
                    this.ChestOpenWindow(task.extra);
                    break;
                // LEVEL and unlisted kinds intentionally take no action.
                case TaskKind.LEVEL:
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Same quick-window setup as the unaccepted branch of DoTask, but with type 2.
    /// </summary>
    private void DoGetEquip(TaskVO task)
    {
        LuaTable data = LuaManager.instance.createLuaTable();
        data["type"] = 2;
        if (TaskAndTeamPanel.instance != null)
            data["pos"] = TaskAndTeamPanel.instance.transform.position;
        else
            data["pos"] = Vector3.zero;
        data["offsetPos"] = new Vector3(245, -80, 0);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FunctionQuilkWindow", 0, 0, null, data));
    }

    private void DoGuide(int gid)
    {
        NewBieManager.GetInstance().Show(gid);
    }
    /// <summary>
    /// Reads extra through JsonUtil with string keys. "0" is the window type, "1" the module name
    /// and "2" an optional parameter. For example, {"0":2,"1":"Shop","2":{...}} opens Shop with
    /// that parameter, while type 1 opens it with none. A missing or empty name, or any other type
    /// (including the default 0), does nothing.
    /// </summary>
    private void ChestOpenWindow(System.Object extra)
    {
        int windowType = JsonUtil.getInt(extra, "0", 0);
        string moduleName;
        if (windowType == 1)
        {
            moduleName = JsonUtil.getString(extra, "1", null);
            if (string.IsNullOrEmpty(moduleName))
                return;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(moduleName, 0, 0, null, null));
        }
        else if (windowType == 2)
        {
            moduleName = JsonUtil.getString(extra, "1", null);
            if (string.IsNullOrEmpty(moduleName))
                return;
            System.Object param = JsonUtil.getMiniObject(extra, "2", null);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(moduleName, 0, 0, null, param));
        }
    }

    private void DoFuBenTelvarelJie(TaskTrackVO trackVO)
    {
        // The window parameter is the id of HellManager's current dataTelvarelShi, not anything
        // from the track.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellTelvarelShiWindow", 0, 0, null, HellManager.GetInstance().dataTelvarelShi.id));
    }

    private void DoFuBenDaLuo(TaskTrackVO trackVO)
    {
        // The window parameter is the id of HellManager's current dataDaLuo.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellDaLuoWindow", 0, 0, null, HellManager.GetInstance().dataDaLuo.id));
    }

    /// <summary>
    /// This mutates the routeVO owned by the track object and stores that same instance as
    /// WorldMapUtil.endPoint before moving, so later reads of either see the action.
    /// </summary>
    private void DoTalk(TaskTrackVO vo)
    {
        vo.routeVO.action = RolePlayer.NPC_TALK;
        WorldMapUtil.endPoint = vo.routeVO;
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
    }

    /// <summary>
    /// Kill and collect share the HOOK action and differ only in the route they are given.
    /// </summary>
    private void DoKill(TaskTrackVO vo)
    {
        vo.routeVO.action = RolePlayer.HOOK;
        WorldMapUtil.endPoint = vo.routeVO;
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
    }

    private void DoCollect(TaskTrackVO vo)
    {
        vo.routeVO.action = RolePlayer.HOOK;
        WorldMapUtil.endPoint = vo.routeVO;
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
    }

    /// <summary>
    /// Picking uses PRODUCE_HOOK instead of HOOK.
    /// </summary>
    private void DoPick(TaskTrackVO vo)
    {
        vo.routeVO.action = RolePlayer.PRODUCE_HOOK;
        WorldMapUtil.endPoint = vo.routeVO;
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
    }

    private void DoFuBenTalk(TaskTrackVO vo)
    {
        vo.routeVO.action = RolePlayer.NPC_TALK;
        WorldMapUtil.endPoint = vo.routeVO;
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
    }

    private void DoGiveEquip(TaskVO vo)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskGiveEquipWindow", 0, 0, null, vo.id));
    }

    /// <summary>
    /// Public entry that skips every DoTask gate (death, scene, movement) and goes straight to
    /// pathing with OPEN_MAP.
    /// </summary>
    public void DoOpenMap(AutoRouteVO routeVO)
    {
        routeVO.action = RolePlayer.OPEN_MAP;
        WorldMapUtil.endPoint = routeVO;
        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
    }
}
