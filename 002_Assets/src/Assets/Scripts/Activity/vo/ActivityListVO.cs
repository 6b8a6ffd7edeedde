/// <summary>
/// Plain data holder for one activity list row; all fields default to zero or false.
/// </summary>
public class ActivityListVO
{
	public int index = 0;           //序号
	public int state = 0;           //开启状态0未开启，1开启
	public int currTimes = 0;       //目前次数
	public bool isConditionEnough = false;      //条件是否满足
	public bool isFlashing = false;     //是否闪烁，用于精彩活动
	public int left_time = 0;       
	public int cycle_left = 0;      // 剩余倒计时玩法开启
	public int vip_time = 0;
}
