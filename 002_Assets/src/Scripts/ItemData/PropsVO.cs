/*
 * Extends the shared item fields with prop data. When an item message carries jingcuiAttr entries,
 * SetEquipInfo builds an ExtractUnit from the first entry and its config row, so the key, career,
 * color, name, configured value range and rolled value are ready to display.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using msg;

public class PropsVO:ToolVO
{

	public string model;
	public int property;
	public int buyPrice;
	public string m_scrCid;//弱引导特殊属性
	public int unUse = 0;
	public string useFlyTxt = "";//弱引导使用后飘进度
	public string useFunctionOpen ="";//使用后功能开启
	public int costMoney;//消耗角色金币
	public ExtractUnit extractData;//精粹数据解析

	public PropsVO() {

	}
	/// <summary>
	/// Only jingcuiAttr[0] is read. extractData is created before the config lookup, so an unknown
	/// key leaves it holding just the key.
	/// </summary>
	public override void SetEquipInfo(IMsg iMsg){
		if(iMsg.jingcuiAttr == null || iMsg.jingcuiAttr.Count <= 0)
		{
			return;
		}
		//赋值公式数据
		extractData = new ExtractUnit();
		extractData.key = iMsg.jingcuiAttr[0].key;
		object obj = EquipExtractConfigData.getInstance().extractList[iMsg.jingcuiAttr[0].key];
		if(obj == null)
		{
			DebugManager.LogError("前端配置不存在这个精粹属性:" + iMsg.jingcuiAttr[0].key);
			return;
		}
		extractData.occ = JsonUtil.getInt(obj, "occ");
		extractData.color = JsonUtil.getInt(obj, "color");
		List<object> list = JsonUtil.getMiniObject(obj, "name") as List<object>;
		extractData.name = list[0].ToString();
		// A second name element equal to "%" switches to percent display. For example, a config
		// range of 0.05 and 0.12 gives "(5%—12%)" and a value of 0.083 gives 8.3. Otherwise the
		// range is printed raw and the value is truncated, so 7.9 becomes 7.
		extractData.showPer = (list[1].ToString() == "%") ? true : false;
		List<object> listDouble = JsonUtil.getMiniObject(obj, "value") as List<object>;
		if(extractData.showPer)
		{
			extractData.valueRange = "(" + Math.Round(float.Parse(listDouble[0].ToString()) * 100, 1) + "%—" + Math.Round(float.Parse(listDouble[1].ToString()) * 100, 1) + "%)";
			extractData.value = (float)Math.Round(iMsg.jingcuiAttr[0].value * 100, 1);
		}
		else
		{
			extractData.valueRange = "(" + float.Parse(listDouble[0].ToString()) + "—" + float.Parse(listDouble[1].ToString()) + ")";
			extractData.value = (int)(iMsg.jingcuiAttr[0].value);
		}
	}
}
