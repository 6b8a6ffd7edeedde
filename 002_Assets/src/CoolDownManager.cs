/*
 * Tracks cooldowns keyed by string id and broadcasts their progress to every registered ICoolDown
 * listener. startCoolDown creates or refreshes a CoolDownVO, sends listeners the first update, and
 * adds coolDownRender to TimeManager if the tick is not running. Each tick adds TIME_DELAY to
 * every entry's elapsed time and notifies listeners. Entries that are done are removed, and the
 * tick stops once none are left. canUse reports whether an id has no active entry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class CoolDownManager
{
    private Hashtable coolings;
    private int TIME_DELAY = 1;
    private int _coolSpeed = 1;//冷却速度
    private bool isRunning = false;

    private List<ICoolDown> registContains;

    private object lessTimeObj = null;
    private int currentTime;
    public CoolDownManager()
    {

        this.coolings = new Hashtable();
        this.registContains = new List<ICoolDown>();
    }

    private void coolDownRender()
    {
        int percent = 0;
        int lessTime = 0;
        List<string> finishCools = new List<string>();
        foreach (CoolDownVO vo in coolings.Values)
        {
            if (vo == null)
            {
                continue;
            }
            vo.elapsedTime += TIME_DELAY;

            // With total 5 and elapsed 3, pct is 0.6, so listeners get 60 percent and 2 remaining;
            // at elapsed 5 they get 100 and 0, and the entry ends.
            float pct = (float)vo.elapsedTime / vo.totalTime;
            percent = (int)(pct * 100);
            if (percent >= 100)
            {
                percent = 100;
                lessTime = 0;
                finishCools.Add(vo.id);
            }
            else
            {
                vo.percent = percent;
                if (vo.elapsedTime >= vo.totalTime)
                {
                    lessTime = 0;
                    finishCools.Add(vo.id);
                }
                else
                {
                    lessTime = vo.totalTime - vo.elapsedTime;
                }
            }
            notifyColls(vo.id, percent, lessTime, vo.totalTime);
        }
        // Finished ids are removed after the loop, because changing a Hashtable while enumerating
        // it throws.
        if (finishCools.Count > 0)
        {
            foreach (var veryfinish in finishCools)
            {
                coolings.Remove(veryfinish);
            }
        }

        // A clear can empty the table between ticks; the timer then stops at the next tick.
        if (coolings.Count <= 0)
        {
            stopTimer();
        }
    }

    private void startTimer()
    {
        TimeManager.add(coolDownRender);
        isRunning = true;
    }

    private void stopTimer()
    {
        TimeManager.remove(coolDownRender);
        isRunning = false;
    }

    public void registerCoolDown(ICoolDown cool)
    {
        // There is no duplicate check, so a listener registered twice is notified twice until
        // removeCoolDown has run once for each registration.
        this.registContains.Add(cool);

    }

    public void removeCoolDown(ICoolDown cool)
    {
        int index = -1;
        for (int i = 0; i < this.registContains.Count; i++)
        {
            if (this.registContains[i] == cool)
            {
                index = i;
                break;
            }
        }
        if (index >= 0)
            this.registContains.Remove(this.registContains[index]);
    }


    public void startCoolDown(string id, int remainTime = 0, int lvl = 1, int totalTime = 0)
    {
        CoolDownVO cvo = new CoolDownVO();

        //相同类型的CD时间重刷新 不用新加一个
        if (coolings.Contains(id))
        {
            cvo = (CoolDownVO)coolings[id];
        }
        else
        {
            cvo.id = id;
        }

		// A total of zero or less falls back to getTypeCool, which returns 2.
		if (!(totalTime > 0))
            cvo.totalTime = getTypeCool(id);
        else
			cvo.totalTime = totalTime;

		// Nothing is stored when the total is not positive or the remaining time exceeds it. With
		// total 10 and remaining 4, elapsed is 6 and percent is 60.
		if (cvo.totalTime > 0 && remainTime <= cvo.totalTime)
        {
			cvo.elapsedTime = cvo.totalTime - remainTime;

            float pct = (float)cvo.elapsedTime / cvo.totalTime;
            cvo.percent = (int)(pct * 100);
            // A negative remaining time makes elapsed exceed the total, so the percent is capped
            // at 100.
            if (cvo.percent > 100)
                cvo.percent = 100;

            coolings[id] = cvo;

			notifyColls(id, cvo.percent, remainTime, totalTime);

            if (!isRunning)
                startTimer();
        }
    }

    /// <summary>
    /// Clears the cool by kind.
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="exceptId">需要清除的cd</param>
    public void clearCoolByKind(int type = 0, List<string> exceptId = null)
    {
        //遍历已有的CD
        List<string> clearIds = new List<string>();
        // The type argument is not read. Only ids that appear in exceptId are cleared, and a null
        // list clears nothing.
        foreach (CoolDownVO vo in coolings.Values)
        {
            if (exceptId != null && exceptId.IndexOf(vo.id) != -1)
            {
                clearIds.Add(vo.id);
            }
        }
        foreach (string clearId in clearIds)
        {
            this.notifyColls(clearId, 100, 0);
            this.coolings.Remove(clearId);
        }
    }

    /// <summary>
    /// Clears the cool by I.
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void clearCoolByID(string id)
    {
        // Listeners get the finished state even when the id has no entry.
        this.notifyColls(id, 100, 0);
        this.coolings.Remove(id);
    }

    private void notifyColls(string id, int percent, int remainTime = 0, int totalTime = 0)
    {
        for (int i = 0; i < this.registContains.Count; i++)
        {
            this.registContains[i].notifyCooling(id, percent, remainTime, totalTime);
        }
    }

    //根据类型返回CD时间
    private int getTypeCool(string id)
    {
        int cool = 2;
        return cool;
    }

    //冷却速度
    public int coolSpeed
    {
        get
        {
            return _coolSpeed;
        }
        set
        {
            _coolSpeed = value;
        }
    }
    /// <summary>
    /// Gets the kind.读取物品的类型
    /// </summary>
    /// <returns>The kind.</returns>
    /// <param name="id">Identifier.</param>
    private int getKind(int id)
    {
        return id;
    }

    public bool canUse(string id){
        // The Hashtable indexer returns null for a missing key, so an id with no entry can be
        // used.
        return coolings[id] == null;
    }
}
