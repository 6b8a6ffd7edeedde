using UnityEngine;

using Welrovo.Util;
using ModuleMainUI;
using WelrovoEngine.Core;
using Welrovo.GameData;
using Welrovo.Game;

namespace AssemblyCSharp
{
	public class ArriveActionVo
	{
		public ArriveActionVo next;
		
		public int range;
		
		public ArriveActionVo ()
		{
		}
		//抽象函数
		public virtual void exce(RolePlayer actor)
		{
			
		}
		
	}
}
