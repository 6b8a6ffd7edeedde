/*
 * Keeps static fight state (range-skill flag, skill permission, selected target and last attacker
 * ids) and gathers the role ids a range skill may hit around a point.
 */
using System;
using System.Collections.Generic;
namespace AssemblyCSharp
{
	
	class FightConfig
	{
		public static bool useMulit=false;
		public static bool canUseSkill = true;
		public static long selectedId=0;
		public static long lastAttackerId=0;
		/**
		 * 开始范围技能
		 */
		public static void mulitSkill(bool isUse)
		{
			useMulit = isUse;
		}
		public static void mulitSkill()
		{
			mulitSkill(true);
		}
		/**
		 * 返回半径范围内的玩家编号
		 */
		public static System.Collections.ArrayList getAttacksByRange(UnityEngine.Vector2 target, int dis,System.Collections.ArrayList incl)
		{
			// The selected target goes in first, unless it is the local player, and it counts
			// toward the 20-id cap. Other roles pass only if their kind is in incl, they are
			// within dis and canAttack allows them.
			System.Collections.ArrayList arr = new System.Collections.ArrayList();
			Dictionary<string,ThingPlayer> players =ThingUtil.things();
			if(selectedId!=PlayerData.getInstance().data.roleId)
			{
				arr.Add(selectedId);
			}
			foreach (KeyValuePair<string,ThingPlayer> vl in players)
			{
				ThingPlayer role = vl.Value;
				if (role==null || incl.IndexOf(role.data.kind) == -1) continue;
				// The distance is truncated before the test, so with dis 5 a role 5.9 away still
				// passes.
				int ln = (int)UnityEngine.Vector2.Distance(role.currentPoint, target);
				if (ln > dis) continue;
				if (GlobalVar.fight.canAttack(role, 0, false))
				{
					arr.Add(role.data.roleId);
					if (arr.Count >= 20) break;
				}
			}
			return arr;
		}
	}
}
