public enum TaskKind	//任务分类
{
	NONE,
	TALK,					// 对话
	KILL,					// 击杀
	COLLECT,				// 收集
	PICK,					// 拾取
	LEVEL,					// 玩家等级
	GIVE_EQUIP,				// 提交装备
	GIVE_ITEM,				// 提交道具
	FUBEN,					// 副本大关
	STRONG_EQUIP,			// 强化装备
	CHANGE_EQUIP,			// 替换装备
	FAQI_LEVEL_UP,			// 坐骑等级
	ACCEPT_BOUNTY,			// 悬赏任务
	COMPLETE_FUBEN_SINLE,	// 扫荡副本
	COMPLETE_FUBEN_EXP,		// 完成副本
	COMPOSE,				// 合成
	FRIEND,					// 添加好友
	DAILY_ACTIVE,			// 日常活力值
	FIELD_MONSTER,			// 野怪挑战次数
	ARTIFACT,				// 神器
	FUBEN_TOWER,			// 飞升副本
	PAY,					// 充值
	RIDE,					// 坐骑装备培养
	WING,					// 翅膀装备培养
	GIRLGOD,				// 战姬装备培养
	PHOTO,					// 拍照
	MAKE_EQUIP,				// 打造装备
	USE_BOOK_XPOINT,		// 使用技能书
	FIGHT_POINT,			// 战斗力
	/// <summary>
	/// OPEN_WINDOW is pinned at 101. The members above count 0 to 28, so adding kinds after
	/// FIGHT_POINT leaves this value unchanged.
	/// </summary>
	OPEN_WINDOW	= 101,		// 打开界面
}
