using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// Tab selection: the live animals around the player nearest first (data, of SortVO), and the next one of a kind.
	/// </summary>
	public class TabThing
	{
		private static TabThing instance;
		public ArrayList data = new ArrayList();
		private int index = 0;

		public static TabThing getInstance()
		{
			if (instance == null) instance = new TabThing();
			return instance;
		}

		/// <summary>Fills data again with the animals of the scene but the player and the dead, nearest first.</summary>
		public void sort()
		{
			data.Clear();
			index = 0;
			RolePlayer role = RolePlayer.getInstance();
			if (role == null) return;
			foreach (KeyValuePair<string, ThingPlayer> kvp in ThingUtil.things())
			{
				AnimalPlayer t = kvp.Value as AnimalPlayer;
				if (t == null || t == role || t.isDead || !(t.data is AnData)) continue;
				SortVO vo = new SortVO(t.data.roleId, (int)Vector2.Distance(t.currentPoint, role.currentPoint));
				vo.data = t.data as AnData;
				data.Add(vo);
			}
			data.Sort(Comparer<object>.Create((a, b) => ((SortVO)a).dis - ((SortVO)b).dis));
		}

		/// <summary>
		/// The next thing of kind (0: any) after the last one given, not the selected one; resort sorts first.
		/// Null when there is none.
		/// </summary>
		public ThingPlayer nextThing(int kind, bool resort)
		{
			if (resort || data.Count == 0) sort();
			for (int n = 0; n < data.Count; n++)
			{
				if (index >= data.Count) index = 0;
				SortVO vo = data[index++] as SortVO;
				if (kind != 0 && vo.data.kind != kind) continue;
				if (vo.id == FightConfig.selectedId) continue;
				ThingPlayer t = ThingUtil.getThingById(vo.id);
				if (t != null) return t;
			}
			return null;
		}
	}
}
