using ProtoBuf;

/// <summary>
/// 奖励的一项 (登录礼包每天 5 项): 物品 id, 数量, 绑定, 是否特殊 (加特效), vip 等级要求
/// </summary>
[ProtoContract]
public class TipsItem
{
	[ProtoMember (1)] public int id;
	[ProtoMember (2)] public int amount;
	[ProtoMember (3)] public int extra_1;
	[ProtoMember (4)] public int is_special;
	[ProtoMember (5)] public int vip_type;
}
