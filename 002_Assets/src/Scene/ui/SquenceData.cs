using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>
	/// 序列帧特效的数据 (SequenceThing): 贴图 srcCid 分成 row 行 col 列, 每行一个动作
	/// </summary>
	public class SquenceData : ThingData
	{
		public int row = 1;
		public int col = 1;
		public int fps = 3;
		/// <summary>动作名 -> 行号</summary>
		public Dictionary<string, int> animationDic = new Dictionary<string, int>();
	}
}
