/*
 * Keeps a list of listener delegates per event type string. dispatchEvent calls every listener for
 * a UIEvent's type in the order they were added; listeners are added once each and are removed
 * singly or all at once.
 */
using System;
using System.Collections.Generic;
using ty.game.events;

public class EventDispatcher
{
    private Dictionary<string, List<EventDelegate>> eventList = new Dictionary<string, List<EventDelegate>>();

    public void dispatchEvent(UIEvent evt)
    {
        List<EventDelegate> evts;
        if (!this.eventList.TryGetValue(evt.type, out evts))
            return;
        // Dispatches over a copy, so listeners that add or remove listeners during the call do not
        // change this loop.
        evts = new List<EventDelegate>(evts);
        int count = evts.Count;
        for (int i = 0; i < count; i++)
        {
            evts[i](evt);
        }
    }

    public void addEventListener(string type, EventDelegate evt)
    {
        if (!this.eventList.ContainsKey(type))
            this.eventList[type] = new List<EventDelegate>();
        // A delegate already registered for this type is not added a second time.
        if (this.eventList[type].IndexOf(evt) == -1)
            this.eventList[type].Add(evt);
    }

    public void removeEventListener(string type, EventDelegate evt)
    {
        List<EventDelegate> evts;
        if (this.eventList.TryGetValue(type, out evts))
        {
            evts.Remove(evt);
            // Drops the type's entry once its last listener is gone.
            if (evts.Count == 0)
                this.eventList.Remove(type);
        }
    }

    public void removeAllListener()
    {
        this.eventList.Clear();
    }

    public delegate void EventDelegate(UIEvent evt);
}
