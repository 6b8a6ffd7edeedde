/*
 * Plain data holder with public fields and no behaviour.
 */
namespace AssemblyCSharp
{
	public class AreaBottomVo
	{
		public int passTime;
		public int type;
		public bool isWin;
		public string name;
		public int rank;
		public bool rankChange;

		public AreaBottomVo ()
		{
		}
	}
}
