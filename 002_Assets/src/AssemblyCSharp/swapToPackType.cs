namespace AssemblyCSharp
{
	/// <summary>
	/// 背包交换类型: SwapBagItem.swapType sent by PackProxy.sSwapBagItem
	/// </summary>
	public enum swapToPackType
	{
		/// <summary>
		/// These numbers go out as SwapBagItem.swapType, so renumbering changes what the server
		/// receives.
		/// </summary>
		None = 0,
		BodyBagToPack = 1,	//身上装备到背包
		PackToBodyBag = 2,	//背包到身上
		PackToWarehouse = 3,	//背包到仓库
		WarehouseToPack = 4,	//仓库到背包
		ShakingToPack = 5	//抉择宝箱到背包
	}
}
