/*
 * Routes task request notifications to TaskProxy by notification name, casting the body to the
 * type each proxy call expects. A name with no matching case is ignored.
 */
using AssemblyCSharp;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class TaskCommand : SimpleCommand
{
    public override void Execute(INotification notification)
    {
        object body = notification.Body;
        string name = notification.Name;
        // The proxy is looked up on every Execute, so the command itself keeps no state between
        // notifications.
        TaskProxy taskProxy = Facade.RetrieveProxy(TaskProxy.NAME) as TaskProxy;
        switch (name)
        {
            // get task list
            case MessageRes.sTaskList:
                taskProxy.sGetTaskList();
                break;
            // accept task
            case MessageRes.sAcceptTask:
                // These string casts need the sender to put the task id string in the body; any
                // other body type throws InvalidCastException here.
                taskProxy.sAcceptTask((string)body);
                break;
            // request to commit task
            case MessageRes.sCommitTask:
                // Commit expects a TaskID object rather than the string id used by accept and
                // give-up.
                taskProxy.sCommitTask((TaskID)body);
                break;
            // 拾取npc物品
            case MessageRes.rPickNPCTask:
                taskProxy.sPickNPC((string)body);
                break;
            // 放弃任务
            case MessageRes.sGiveUpTask:
                taskProxy.sGiveUpTask((string)body);
                break;
            // 功能列表
            case MessageRes.sFunctionList:
                taskProxy.sFunctionList();
                break;
            case MessageRes.sTaskFuBen:
                taskProxy.sFuBen((string)body);
                break;
            case MessageRes.sTaskBountyExtraAward:
                taskProxy.sBountyExtraAward();
                break;
            case MessageRes.sTaskGuildExtraAward:
                taskProxy.sGuildExtraAward();
                break;
            case MessageRes.sTaskLoveExtraAward:
                taskProxy.sLoveExtraAward();
                break;
            case MessageRes.sTaskQuickFinish:
                // The body is passed through uncast, so the proxy decides how to read it.
                taskProxy.sQuickFinsh(body);
                break;
            case MessageRes.sTaskBountyInfo:
                taskProxy.sGetBountyInfo();
                break;
            case MessageRes.sTaskGuildInfo:
                taskProxy.sGetGuildInfo();
                break;
            case MessageRes.sTaskLoveInfo:
                taskProxy.sGetLoveInfo();
                break;
            case MessageRes.sTaskHook:
                // A null body means a price of 0; otherwise the body must be a boxed int, e.g.
                // SendNotification(sTaskHook, 50) passes 50.
                int price = 0;
                if (body != null)
                    price = (int)body;
                taskProxy.sGetHookPoint_async(price);
                break;
            case MessageRes.sTaskGiveEquip:
                taskProxy.sGiveEquip((TaskGiveEquipVO)body);
                break;
            case MessageRes.sChangeTaskpoint:
                taskProxy.sChangeTaskRedPoint();
                break;
            // Matched by a literal name rather than a MessageRes constant, so senders must use
            // exactly this lowercase string.
            case "sgettasklimit":
                taskProxy.sgetLimitTaskAward((string)body);
                break;

        }

    }
}
