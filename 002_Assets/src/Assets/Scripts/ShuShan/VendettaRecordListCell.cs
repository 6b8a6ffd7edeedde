/*
 * Draws one vendetta record in Start: a background, then, only if data was set before Start runs,
 * the killer's name and level and the kill time, read as unix seconds and multiplied by 1000 for
 * TimeUtil.getNow.
 */
using UnityEngine;
using Proto;

/// <summary>
/// 仇杀记录的一条: 谁 (等级) 什么时候
/// </summary>
public class VendettaRecordListCell : MonoBehaviour
{
	public ProtoKiller data;

	void Start()
	{
		UISprite bg = UICreate.createUISprite(gameObject, "board3_1", 0, 0, null, null);
		bg.SetDimensions(320, 105);
		bg.depth = 1;
		if (data == null) return;
		UICreate.createLabel(gameObject, data.role_name + "  Lv." + data.role_level, -150, 20, 300, 30, 20).depth = 2;
		UICreate.createLabel(gameObject, AssemblyCSharp.TimeUtil.getNow((long)data.kill_time * 1000).ToString("MM-dd HH:mm"), -150, -20, 300, 30, 20).depth = 2;
	}
}
