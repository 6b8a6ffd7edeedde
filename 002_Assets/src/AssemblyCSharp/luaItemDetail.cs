namespace AssemblyCSharp
{
	/// <summary>
	/// 交给 Lua 显示的物品 tips ("ShowLuaTips" 通知的 body): 物品和装备栏类型 (PackConfig.cellClickType)
	/// </summary>
	public class luaItemDetail
	{
		/// <summary>
		/// The item whose tips Lua shows.
		/// </summary>
		public ToolVO vo;
		/// <summary>
		/// Cell click type as defined by PackConfig.cellClickType, stored as given.
		/// </summary>
		public int type;

		public luaItemDetail (ToolVO vo, int type)
		{
			this.vo = vo;
			this.type = type;
		}
	}
}
