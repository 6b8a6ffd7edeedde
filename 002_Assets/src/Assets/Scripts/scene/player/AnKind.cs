namespace AssemblyCSharp
{
	/// <summary>Kinds of things on the map (ThingData.kind).</summary>
	public class AnKind
	{
		public static int USER = 1;
		public static int PLAYER = 2;
		public static int MONSTER = 3;
		public static int NPC = 4;
		public static int PET = 5;
		public static int DROP_ITEM = 6;
		public static int EFFECT = 7;
		public static int EXIT = 8;
		public static int MOUNTS = 9;
		public static int SHOUHU = 10;
		public static int GirlGodId = 11;
		public static int BiaoChe = 12;
		public static int ACTIVITY_THING = 13;

		/// <summary>The kind whose ids a thing shares: the player is one of the users.</summary>
		public static int getType(int kind)
		{
			return kind == PLAYER ? USER : kind;
		}

		/// <summary>A number unique over kinds for id.</summary>
		public static int getId(int kind, int id)
		{
			return getType(kind) * 10000000 + id;
		}
	}
}
