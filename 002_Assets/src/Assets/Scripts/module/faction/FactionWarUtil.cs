namespace AssemblyCSharp
{
	/// <summary>The legion war's rank paging: the page asked for next, and how many pages the server has.</summary>
	public class FactionWarUtil
	{
		public static int page = 1;
		public static int totalPage = 1;
	}
}
