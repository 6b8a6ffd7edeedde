/*
 * Plain data record holding only a scene id.
 */
using UnityEngine;
using AssemblyCSharp;

namespace AssemblyCSharp
{
	public class SceneVo
	{
		public int sceneId;
	}
}
