/*
 * Holds a task id, x/y coordinates, and a map id and name.
 */
namespace AssemblyCSharp
{
	public class NewBieMapVo
	{
		public int taskId ;

		public int x;
		
		public int y;
		
		public int mapId ;
		
		public string mapName;
	}
}
