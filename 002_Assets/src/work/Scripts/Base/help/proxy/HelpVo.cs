/*
 * A plain data holder for one helper entry: icon name, star count, navigation source, level limit
 * and display name.
 */
using UnityEngine;
namespace AssemblyCSharp
{
	public class HelpVo
	{
		public string IconName;
		public int starNum;
		public string Source;
		public int level_limit;
		public string name;
	}
}
