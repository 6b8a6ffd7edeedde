namespace AssemblyCSharp
{
	/// <summary>
	/// 龙舟之路的一格: 类型 (图 dragonRoad/类型; 4 前进, 5 后退) 和步数
	/// </summary>
	public class DragonVo
	{
		public int type;
		/// <summary>
		/// Number of squares moved forward or back for that cell.
		/// </summary>
		public int value;
	}
}
