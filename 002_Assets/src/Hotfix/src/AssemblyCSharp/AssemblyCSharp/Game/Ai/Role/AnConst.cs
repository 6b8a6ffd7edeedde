namespace AssemblyCSharp
{
	public class AnConst
	{
		/// <summary>
		/// 跳跃的移动类型: 低 4 位为 2 (跳跃), 高位为技能动作 (收到时 moveType >> 4 即是)
		/// </summary>
		public static int getJumpServerType(int action)
		{
			return 2 | (action << 4);
		}
	}
}
