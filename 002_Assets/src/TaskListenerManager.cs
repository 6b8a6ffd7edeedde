/*
 * Keeps one shared registry from task update type to a list of callbacks. addEventListener
 * subscribes a callback to all four types at once, and dispatchEvent calls only the callbacks
 * listed for the event's type, in registration order. The two-argument removeEventListener can
 * drop a type's entry entirely; dispatch then ignores that type until addEventListener or the
 * one-argument remove rebuilds it.
 */
using System;
using System.Collections.Generic;

public class TaskListenerManager
{
    public delegate void TaskDelegate(TaskUpdateVO evt);

    private static TaskListenerManager instance;

    private Dictionary<TaskUpdateType, List<TaskDelegate>> eventList = new Dictionary<TaskUpdateType, List<TaskDelegate>>();

    private TaskListenerManager()
    {
        initListenerList();
    }

    /// <summary>
    /// Created lazily on first use; the private constructor makes this the only way to get an
    /// instance.
    /// </summary>
    public static TaskListenerManager GetInstance()
    {
        if (instance == null)
        {
            instance = new TaskListenerManager();
        }
        return instance;
    }

    public void dispatchEvent(TaskUpdateVO evt)
    {
        if (!eventList.ContainsKey(evt.updateType))
            return;
        List<TaskDelegate> list = eventList[evt.updateType];
        for (int i = 0; i < list.Count; i++)
        {
            try
            {
                // An exception from one callback is swallowed so later callbacks in the list still
                // run.
                list[i].Invoke(evt);
            }
            catch (Exception) { }

        }
    }

    /// <summary>
    /// Creates an empty list only for types that lack one, so existing subscriptions survive
    /// repeated calls.
    /// </summary>
    private void initListenerList()
    {
        if (eventList == null)
            eventList = new Dictionary<TaskUpdateType, List<TaskDelegate>>();

        if (!eventList.ContainsKey(TaskUpdateType.ADD))
            eventList[TaskUpdateType.ADD] = new List<TaskDelegate>();

        if (!eventList.ContainsKey(TaskUpdateType.DEL))
            eventList[TaskUpdateType.DEL] = new List<TaskDelegate>();

        if (!eventList.ContainsKey(TaskUpdateType.UPDATE))
            eventList[TaskUpdateType.UPDATE] = new List<TaskDelegate>();
        if (!eventList.ContainsKey(TaskUpdateType.UPDATE_ALL))
            eventList[TaskUpdateType.UPDATE_ALL] = new List<TaskDelegate>();


    }

    public void addEventListener(TaskDelegate evt)
    {
        initListenerList();
        eventList[TaskUpdateType.ADD].Add(evt);
        eventList[TaskUpdateType.DEL].Add(evt);
        eventList[TaskUpdateType.UPDATE].Add(evt);
        eventList[TaskUpdateType.UPDATE_ALL].Add(evt);

    }

    public void removeEventListener(TaskDelegate evt)
    {
        initListenerList();
        // List.Remove drops only the first matching delegate, so a callback added twice stays
        // subscribed once.
        eventList[TaskUpdateType.ADD].Remove(evt);
        eventList[TaskUpdateType.DEL].Remove(evt);
        eventList[TaskUpdateType.UPDATE].Remove(evt);
        eventList[TaskUpdateType.UPDATE_ALL].Remove(evt);

    }

    public void removeEventListener(TaskUpdateType type, TaskDelegate evt = null)
    {
        if (!eventList.ContainsKey(type))
            return;
        if (evt == null)
        {
            eventList.Remove(type);
            return;
        }
        var list = eventList[type];
        list.Remove(evt);
        // The entry is removed and put back only if callbacks remain, so an emptied list leaves no
        // key.
        eventList.Remove(type);
        if (list.Count > 0)
            eventList.Add(type, list);
    }

    public void removeAllListener()
    {
        eventList.Clear();
    }


}
