/*
 * Selection effect step that on start blocks drama movement through DramaControl and ticks an
 * empty per-frame handler on the default timer; it never calls onOver itself.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 选中特效
/// </summary>
public class DramaExeEffect
{
    public UIEventListener.VoidDelegate onOver;

    public DramaExeVO data;

    public void start()
    {

        FrameTimerManager.getTimer("default").add(1, 0, onTimer);

        DramaControl.getInstance().canMove = false;
    }

    private int index = 0;
    private void onTimer()
    {
    }

    private void onEnd()
    {
    }

    /// <summary>
    /// Returns the first AnimalPlayer whose cid matches, or null; things that are not animals are
    /// skipped.
    /// </summary>
    private AnimalPlayer getMonster(string cid)
    {
        Dictionary<string, ThingPlayer> things = ThingUtil.things();

        foreach (KeyValuePair<string, ThingPlayer> kvp in things)
        {
            AnimalPlayer animal;
            animal = ((kvp.Value) as AnimalPlayer);
            if (animal != null && animal.data.cid == cid)
            {
                return animal;
            }
        }

        return null;
    }
}
