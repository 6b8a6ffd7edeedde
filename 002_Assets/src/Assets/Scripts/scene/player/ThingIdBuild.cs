namespace AssemblyCSharp
{
	/// <summary>Ids of the things the client makes itself (pets, guardians): negative, so none is a server's id.</summary>
	public class ThingIdBuild
	{
		private static long lastPetId = 0;

		/// <summary>A new id at each call.</summary>
		public static long petId
		{
			get { return --lastPetId; }
		}
	}
}
