/// <summary>Money types, as MoneyConfig's (UICreate.createMoneyIcon shows "money_" + type).</summary>
public enum MONEY_TYPE
{
	MONEY_COPPER = MoneyConfig.COPPER,
}
