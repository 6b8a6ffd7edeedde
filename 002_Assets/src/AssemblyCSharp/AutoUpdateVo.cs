namespace AssemblyCSharp
{
	/// <summary>One file of the resource list: "file,md5,size,version" a line.</summary>
	public class AutoUpdateVo
	{
		public string file;
		public string md5;
		/// <summary>
		/// An int size caps a file at 2,147,483,647 bytes.
		/// </summary>
		public int size;
		public long version;
	}
}
