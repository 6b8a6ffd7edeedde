namespace AssemblyCSharp
{
	public class AnUtil
	{
		/// <summary>The model of a user's career: "u1", "u2" ... (as the dramas load "u" + career).</summary>
		public static string getUserCId(int career, int gender)
		{
			return "u" + career;
		}

		/// <summary>A thing's id on the map: its kind type and its role id.</summary>
		public static string getThingId(int type, long roleId)
		{
			return type + "_" + roleId;
		}
	}
}
