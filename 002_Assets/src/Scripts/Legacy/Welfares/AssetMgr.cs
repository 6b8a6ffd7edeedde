using System;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 资源加载: 按路径和类型从 Resources 取资源
	/// </summary>
	public class AssetMgr
	{
		public static UnityEngine.Object Load(string path, Type type)
		{
			return Resources.Load(path, type);
		}
	}
}
