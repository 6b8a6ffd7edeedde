using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// DragList 的格子按离中心的远近缩放 (DragList 留着的字段, 目前没有用到)
	/// </summary>
	public class DragListScale : MonoBehaviour
	{
	}
}
