/*
 * Holds one day's reward entry, with text, identifiers, two sets of Vector3 transforms and an item
 * list, and has no behavior of its own.
 */
using UnityEngine;
using System.Collections.Generic;


public class ContinueRechargeData
{
	public int day;//天数
	public string dayStr;//天数--文字
	public string dayItemId;//物品表对应的ID
	public string dayTitleMsg;//描述
	public string modelName;//模型名字
	public string modelResource;//对应哪个模型资源
	public Vector3 pos;
	public Vector3 rot;
	public Vector3 scl;
	/// <summary>
	/// This field starts null, so a list must be assigned before items are added or read.
	/// </summary>
	public List<ToolVO> itemList;//道具信息
	public string effResourceName;
	public Vector3 effpos;
	public Vector3 effrot;
	public Vector3 effsca;
}
