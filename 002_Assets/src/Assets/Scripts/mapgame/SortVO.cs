namespace AssemblyCSharp
{
	/// <summary>A thing by its distance, to sort things nearest first.</summary>
	public class SortVO
	{
		public long id;
		public int dis;
		public AnData data;

		public SortVO(long id, int dis)
		{
			this.id = id;
			this.dis = dis;
		}
	}
}
