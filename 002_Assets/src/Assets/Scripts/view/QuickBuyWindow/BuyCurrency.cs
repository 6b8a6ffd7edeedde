namespace AssemblyCSharp
{
	/// <summary>The money a purchase is made with, as MoneyConfig's money types.</summary>
	public enum BuyCurrency
	{
		GOLD = MoneyConfig.GOLD,
	}
}
