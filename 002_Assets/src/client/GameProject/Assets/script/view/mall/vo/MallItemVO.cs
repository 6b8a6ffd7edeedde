/// <summary>
/// Holds one mall entry as the list and gift views use it: ids and shop type, prices, purchase
/// limits, the currency record, display flags and discount. MallItemCell derives money_type from
/// moneytype; left_num starts at 100 and max_num at 0.
/// </summary>
public class MallItemVO
{
    public int money_type;

   public double shop_type = 0;
   public double index = 0;
   public double id = 0;
   public System.Collections.Generic.List<int> typeList = new System.Collections.Generic.List<int>();
   public double base_price = 0;
   public double curr_price = 0;
   public double vip_price = 0;
   public int limit_type = 0;
   public int person_limit_num = 0;
   public int server_limit_num = 0;
   public uint left_num = 100;
   public uint max_num = 0;
   public msg.Money moneytype;
   public string desc = "";
   public bool isHot = false;//default  false        
   public float discount=0;
   public int vipLimit = 0; //default 0
   public bool isFashionPanel = false;
   public bool isPanicPanel = false;
   public bool yingDao = false;
   public int item_bind = new int();
}
