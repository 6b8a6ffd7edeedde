/*
 * Base node of a chain of arrival actions linked through next; subclasses override exce.
 */
using UnityEngine;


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
