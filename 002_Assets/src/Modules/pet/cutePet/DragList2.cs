using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// DragList whose setListData says whether the cells are placed anew (isNeedRePostion) or keep their place
	/// </summary>
	public class DragList2 : DragList
	{
		public DragList2 (GameObject parent, Vector4 _clipRange, int _scrollingDirection, string name = "dragList") : base (parent, _clipRange, _scrollingDirection, name)
		{
		}

		public void setListData (List<System.Object> list, bool rePosition)
		{
			isNeedRePostion = rePosition;
			setListData (list);
		}
	}
}
