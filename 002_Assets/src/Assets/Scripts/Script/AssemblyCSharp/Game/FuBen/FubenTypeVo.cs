/*
 * A plain holder for two scene ids, a panel index, an exit state and a localized button title.
 */
namespace AssemblyCSharp
{
	public class FubenTypeVo
	{
		public int sceneId;
		public int lastSceneId;
		public int showFuBenPanelIndex = 0;
		public int fubenExitState = 2;
		public string btnTitle = LanUtil.getValue(110306);
	}
}
