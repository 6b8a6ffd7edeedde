using System.Collections;


/// <summary>
/// One shop entry. The price fields are checked in the order price, aifuben_price, exploit,
/// reputation, and the first non-zero one decides the currency.
/// </summary>
public class ShopItemVO
{
	public string id  = ""; 				//物品ID
	/// <summary>
	/// Null until it is assigned. The display code reads Count, so it must be set before the item
	/// is shown.
	/// </summary>
	public ArrayList materialArr = null;	//材料：珍宝Id+珍宝数量 （除了爱服积分）
	
	public int moneyType = 0;				//购买的金钱类型

	public int price = 0;					//价格

	public int shopType = -1;				//购买物品的商店（神装/药房商店/回收商店/符文商店。。。）

	public int itemType = -1;				//物品类型

	/// <summary>
	/// ShopListItem replaces this with the affordable count for points, exploit and reputation
	/// items.
	/// </summary>
	public int counts = 1;					//购买数量

	public int bind = 0;					//绑定

	public int index = -1;					// 商店物品索引
	
	public int aifuben_price = 0;			//爱服积分购买价格			
	
	public int reputation = 0;				//声望－－》策划名叫战功！
	
	public int exploit = 0;					//军功价格
	
	public int buyed_counts = 0;			//已经购买数量
}
