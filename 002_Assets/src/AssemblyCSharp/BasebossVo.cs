/*
 * Plain data record holding a scene position, an integer id and a level.
 */
using UnityEngine;
using AssemblyCSharp;

namespace  AssemblyCSharp
{
	public class BasebossVo
	{

		//传送后的坐标
		public int posX;
		public int posY;

		public int id;

		public int level;

	}
}
