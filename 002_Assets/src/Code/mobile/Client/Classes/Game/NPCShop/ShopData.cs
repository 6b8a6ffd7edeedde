/// <summary>
/// Holds a shop type, price and sell money type, each defaulting to -1.
/// </summary>
public class ShopData
{
	public int shopType = -1;			//商店类型
	public int shopPrice = -1;			//购物价格
	public int shopSellMoneyType = -1;	//观念出售类型

	public ShopData()
	{
	}
}
