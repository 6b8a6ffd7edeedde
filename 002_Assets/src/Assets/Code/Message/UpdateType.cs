namespace AssemblyCSharp
{
	/// <summary>背包物品更新的 optFlag: 1 添加, 2 删除</summary>
	public enum UpdateType
	{
		add = 1,
		remove = 2
	}
}
