namespace AssemblyCSharp
{
	/// <summary>The player a pop-up menu (chat link, head, member) is about.</summary>
	public class MenuListVO
	{
		/// <summary>
		/// Only roleID is numeric; the other ids are kept as strings.
		/// </summary>
		public long roleID;
		public string roleName;
		public int roleLevel;
		public string cid;
		public string srcId;
		public string temId;
	}
}
