namespace AssemblyCSharp
{
	public class PlayerBuffData
	{
		public long id;

		public string srcId;

		public int value = 1;
	}
}
