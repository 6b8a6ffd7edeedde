using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>A round of the hegemony knockout: the legions by group (three a group), who won each group, the winner.</summary>
	public class RankMapVo
	{
		public int pageNow;
		public int buttonState;
		/// <summary>The winning legion's index (as FactionVo.index), and its name.</summary>
		public long winner;
		public string winnerName = "";
		/// <summary>Each group's winning legion index, 0 while the group has not fought.</summary>
		public List<long> teamWinList;
		public bool isBegin;
		public List<FactionVo> allTeam;
	}
}
