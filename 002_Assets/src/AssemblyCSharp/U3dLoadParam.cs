using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>A loaded .unity3d bundle; its GameObjects can be taken from and given back to a pool by name.</summary>
	public class U3dLoadParam : LoadParam
	{
		private static Dictionary<string, Stack<GameObject>> pool = new Dictionary<string, Stack<GameObject>>();

		/// <summary>A copy of the bundle's GameObject name (a pooled one when there is), null when the bundle has none.</summary>
		public GameObject getGameObject(string name, int layer)
		{
			Stack<GameObject> stack;
			while (pool.TryGetValue(url + "/" + name, out stack) && stack.Count > 0)
			{
				GameObject pooled = stack.Pop();
				if (pooled == null) continue;	// destroyed with the window that held it
				pooled.SetActive(true);
				return pooled;
			}
			Object prefab = assetbundle.Load(name, typeof(GameObject));
			if (prefab == null) return null;
			GameObject go = Object.Instantiate(prefab) as GameObject;
			if (layer >= 0) go.layer = layer;
			return go;
		}

		public bool CanRerurn()
		{
			return assetbundle != null;
		}

		/// <summary>Gives a GameObject taken by owner back to the pool, hidden.</summary>
		public void returnTo(string owner, string name, GameObject go)
		{
			go.SetActive(false);
			Stack<GameObject> stack;
			if (!pool.TryGetValue(url + "/" + name, out stack)) pool[url + "/" + name] = stack = new Stack<GameObject>();
			stack.Push(go);
		}
	}
}
