/*
 * Scene data that adds a scene id and an NPC id to ScData's end point and radius.
 */
namespace AssemblyCSharp
{
	public class ExitData : ScData
	{
		public int sceneId;
		public int npcId;
		public ExitData()
		{
		}
	}
}
