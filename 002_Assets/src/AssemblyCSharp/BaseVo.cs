/*
 * Plain data record for a map destination: scene, target coordinates, exit flag, name and ids.
 */
using UnityEngine;
using AssemblyCSharp;

namespace  AssemblyCSharp
{
	public class BaseVo
	{

		//传送后的坐标
		public int posX;
		public int posY;

		public int sceneId;
		
		public int index;

		public bool isExit = false;
		public string name = "";
		
		public string id;
		public string srcId;

		public int istask;
	}
}
