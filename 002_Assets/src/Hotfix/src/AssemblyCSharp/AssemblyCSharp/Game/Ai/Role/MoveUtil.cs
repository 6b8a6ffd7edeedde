using System.Collections;
using UnityEngine;

namespace AssemblyCSharp
{
	public class MoveUtil
	{
		/// <summary>The player may walk unless stunned.</summary>
		public static bool canMove(bool showTip = true)
		{
			return !PlayerData.vertigo;
		}

		/// <summary>A walking path over the current map, null when there is none.</summary>
		public static ArrayList gotoPoint(Vector2 from, Vector2 to)
		{
			if (MapUtil.mapData == null || MapUtil.mapData.nav == null) return null;
			return MapUtil.mapData.nav.FindPath(from, to);
		}
	}
}
