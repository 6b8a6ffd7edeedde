namespace AssemblyCSharp
{
	/// <summary>PK modes, in the order FightModeWindow lists them (Span only in a cross-server scene).</summary>
	public enum BattleModeEnum
	{
		Peace,
		Force,
		Entirety,
		Span
	}
}
