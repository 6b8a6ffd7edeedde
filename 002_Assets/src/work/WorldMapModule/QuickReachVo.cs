using UnityEngine;

/// <summary>
/// Pairs a route target with a task id and a reach state.
/// </summary>
public class QuickReachVo
{
	public AutoRouteVO reach2DoVO;
	public string taskID;
	public int state;//0不可飞行  1可飞行 2可传送
}
