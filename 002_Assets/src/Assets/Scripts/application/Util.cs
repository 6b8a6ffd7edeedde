using System;
using UnityEngine;

namespace AssemblyCSharp
{
	public class Util
	{
		/// <summary>Frees what the last scene left: unused assets, then the managed garbage.</summary>
		public static void ClearMemory()
		{
			Resources.UnloadUnusedAssets();
			GC.Collect();
		}
	}
}
