/*
 * Plain data holder for one daily task definition, with its rewards keyed by string.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class DailyTaskConfigObject 
{
	public int id;
	public int type;
	public string title;
	public string des;
	public Dictionary<string, ToolVO> rewardDict;
	public DailyTaskConfigObject(){}
	
}
