namespace RedPointEnum
{
	/// <summary>
	/// 背包检查的红点 (RedPointManager 的 type, 同 RedPointType)
	/// </summary>
	public enum _Thing
	{
		PEIJING_HUAGUI = RedPointType.PetDecompose,	//宠物分解
		PEI_SHI_SI = RedPointType.PetStoneItem0,	//灵石 (宠物 4 阶)
		PEI_SHI_WU = RedPointType.PetStoneItem1,	//灵石 (宠物 5 阶)
		PEI_SHI_LIU = RedPointType.PetStoneItem2,	//灵石 (宠物 6 阶)
		BAO_SHI = RedPointType.EquipInlay,			//宝石镶嵌
		JIZI = RedPointType.ActivityCollect,		//集字活动
	}
}
