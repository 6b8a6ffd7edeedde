using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// Pool of the shadow sprites under the animals: GetShadow hangs one on a model's shadow node,
	/// ReturnShadow keeps it under the pool's hidden root for the next one. Init makes that root.
	/// </summary>
	public class PoolCenter
	{
		private static GameObject root;
		private static Stack<UISprite> shadows = new Stack<UISprite>();

		public static void Init()
		{
			if (root != null) return;
			root = new GameObject("PoolCenter");
			root.SetActive(false);
			GameObject.DontDestroyOnLoad(root);
		}

		public static UISprite GetShadow(GameObject parent)
		{
			if (shadows.Count == 0)
			{
				UISprite sprite = UICreate.createUISprite(parent, "shadow");
				sprite.depth = -101;
				return sprite;
			}
			UISprite shadow = shadows.Pop();
			shadow.transform.parent = parent.transform;
			shadow.transform.localPosition = Vector3.zero;
			shadow.transform.localEulerAngles = Vector3.zero;
			shadow.transform.localScale = Vector3.one;
			shadow.gameObject.SetActive(true);
			return shadow;
		}

		public static void ReturnShadow(UISprite shadow)
		{
			shadow.transform.parent = root.transform;
			shadows.Push(shadow);
		}
	}
}
