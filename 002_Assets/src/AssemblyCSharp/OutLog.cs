namespace AssemblyCSharp
{
	/// <summary>Log lines of the game's own output (through DebugManager).</summary>
	public class OutLog
	{
		public static void Log(params object[] messages)
		{
			// Messages are joined with single spaces: Log("a", 3) logs "a 3".
			DebugManager.Log(string.Join(" ", messages));
		}
	}
}
