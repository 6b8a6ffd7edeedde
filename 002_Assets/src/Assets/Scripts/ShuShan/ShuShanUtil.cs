/*
 * Keeps the latest boss data per floor in static state for the panels to read.
 */
using System.Collections.Generic;
using Proto;

namespace AssemblyCSharp
{
	public class ShuShanUtil
	{
		public static int floorOfPlayer = 0;
		public const int FLOOR_NUM = 3;
		public static int tickOfGetData = 0;
		public static List<ProtoShusanBoss>[] bossInfo = new List<ProtoShusanBoss>[FLOOR_NUM];

		public static void SetBossInfo(List<ProtoShusanBoss> data)
		{
			// Records the tick of this data and rebuilds every floor list, so bosses absent from
			// data disappear.
			tickOfGetData = GlobalVar.cur_tick;
			bossInfo = new List<ProtoShusanBoss>[FLOOR_NUM];
			
			for (int i=0; i<FLOOR_NUM; i++)
			{
				bossInfo[i] = new List<ProtoShusanBoss>();
			}

			for (int j=0; j<data.Count; j++)
			{
				ProtoShusanBoss item = data[j];
				// Server floors are one-based here, so floor 1 goes to index 0, while GetBossInfo
				// and the other lookups use their floor argument as the index directly.
				bossInfo[item.floor - 1].Add(item);
			}
		}

		public static List<ProtoShusanBoss> GetBossInfo(int floor)
		{
			return bossInfo[floor];
		}

		public static long GetKillerID(long bossID)
		{
			List<ProtoShusanBoss> list = bossInfo[floorOfPlayer];
			foreach (ProtoShusanBoss info in list)
			{
				if(info != null && info.boss_id == bossID) 
				{
					if(info.aim_role != null) return info.aim_role.role_id;
				}
			}
			
			return 0;
		}

		public static ProtoShusanBoss GetBossInfoBySort(int floor, int bossSort)
		{
			List<ProtoShusanBoss> list = bossInfo[floor];
			foreach (ProtoShusanBoss info in list)
			{
				if(info != null && info.boss_sort == bossSort) 
				{
					return info;
				}
			}
			
			return null;
		}

		public static void ClearData()
		{
			// Leaves every slot null, so GetBossInfo returns null until SetBossInfo runs again.
			bossInfo = new List<ProtoShusanBoss>[FLOOR_NUM];
		}
	}
}
