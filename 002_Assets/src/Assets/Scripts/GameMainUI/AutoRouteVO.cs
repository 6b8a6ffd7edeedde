/*
 * Data holder for an auto-route target; the three ids default to -1.
 */
using AssemblyCSharp;
using UnityEngine;

public class AutoRouteVO
{
	public Vector2 absolute;
	public int sceneId = -1;
	public int thingId = -1;
	public int exitId = -1;
	
	public int skillId = 0;
	public int action = 0;
	
	public AutoRouteVO(){}
}
