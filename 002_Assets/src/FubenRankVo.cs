using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;


namespace AssemblyCSharp
{
	/// <summary>
	/// Row model for rank lists: rank, name, display value, ids, position, camp, faction, kill
	/// count and per-column colours that default to white.
	/// </summary>
	public class FubenRankVo
	{
		public long index;//排名
		public string name;
		public string value;
		public long playerID;
		public string realName;
		
		public int px;
		public int py;

		public long roleId;
		public int camp_id;
		
		public long factionId;
		public int kill;

		public Color indexColor = Color.white;
		public Color nameColor = Color.white;
		public Color valueColor = Color.white;
		public Color killColor = Color.white;

		/// <summary>排行的一行一个 (family 0102 的排行回复)</summary>
		public static List<object> fromRank(List<Proto.ProtoWorldBossRank> ranks)
		{
			List<object> list = new List<object>();
			foreach (Proto.ProtoWorldBossRank r in ranks)
				list.Add(new FubenRankVo { index = r.rank, name = r.role_name, value = r.score.ToString(), playerID = r.role_id });
			return list;
		}
	}
}
