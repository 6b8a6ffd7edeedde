using UnityEngine;

namespace AssemblyCSharp
{
	public class AfterLaunchUtil
	{
		/// <summary>
		/// 把 child 挂到面板 parent 下 (层, 位置, 缩放跟父), 返回 child 的 GameObject
		/// </summary>
		public static GameObject AddPanelChild(GameObject parent, Transform child)
		{
			child.parent = parent.transform;
			child.localPosition = Vector3.zero;
			child.localScale = Vector3.one;
			child.gameObject.layer = parent.layer;
			return child.gameObject;
		}
	}
}
