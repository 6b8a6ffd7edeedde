/*
 * Holds one online-time reward: its id, time value, reward items and claim state.
 */
using System.Collections.Generic;

public class OnlineBonusVo
{
    public int awardID;
    public int time;
    public List<ToolVO> toolVoList;
    public int state;//==0未完成   ==1完成 ==2已领取；
}
