namespace AssemblyCSharp
{
	/// <summary>The client's version: shown, and compared with the server's program version.</summary>
	public class Version
	{
		public const string SHOW_VERSION = "1.0.0";
		public const long PROGRAM_VERSION = 1;
	}
}
