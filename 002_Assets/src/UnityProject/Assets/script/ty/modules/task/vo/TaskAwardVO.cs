/*
 * Holds a task's reward: silver, gold, experience and item id/count pairs, all starting at zero or
 * empty.
 */
using System.Collections.Generic;

public class TaskGoodVO
{
    public long id;
    public int count;

    public TaskGoodVO(long id, int count)
    {
        this.id = id;
        this.count = count;
    }
}

public class TaskAwardVO
{
    public int silver = 0;
    public int gold = 0;
    public long exp = 0;
    public List<TaskGoodVO> goods = new List<TaskGoodVO>();
}
