using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>Items added to or taken from a pack (type UpdateConfig.ADD/DEL).</summary>
	public class UpdateVO
	{
		public string type;
		public int count;
		public List<PackUpdateVO> uList;

		/// <summary>
		/// Only type is set here. count stays 0 and uList stays null until a caller fills them in.
		/// </summary>
		public UpdateVO(string type)
		{
			this.type = type;
		}
	}
}
