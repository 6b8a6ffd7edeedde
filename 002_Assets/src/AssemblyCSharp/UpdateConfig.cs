namespace AssemblyCSharp
{
	/// <summary>Kinds of a pack update (UpdateVO.type), as PackProxy's "add"/"del" lists.</summary>
	public class UpdateConfig
	{
		/// <summary>
		/// These strings are the values of UpdateVO.type. Callers compare them as strings, so the
		/// literals must not change.
		/// </summary>
		public const string ADD = "add";
		public const string DEL = "del";
	}
}
