/*
 * Plain holder of achievement counters and an id list; numbers start at 0 and idlist starts empty.
 */
using System.Collections.Generic;

public class AchievementData
{
    public int a_id = 0;
    public int achieveCount = 0;
    public int hadReward = 0;
    public int coin = 0;
    public int totalday = 0;
    public List<string> idlist = new List<string>();
}
