/// <summary>
/// WRITE_MAIL and READ_MAIL are both 0, so they share one cache ID.
/// </summary>
public class SequenceUtil{
	/**
	 * 形象顺序缓存ID 
	 */
	public const int BODY = 1;
	/**
	 * 整理物品顺序缓存ID
	 */
	public const int PACK = 2;
	/**
	 * 仓库物品顺序缓存ID
	 */
	public const int WAREHOUSE = 3;
	/**
	 * 礼包码仓库物品顺序缓存ID
	 */
	public const int WAREHOUSE_HOLIDAY = 4;
	/**
	 * 交易仓库顺序
	 */
	public const int TREASURE = 5;
	/**
	 * 邮寄写信页 缓存物品顺序
	 */
	public const int WRITE_MAIL = 0;
	/**
	 * 读信页
	 */
	public const int READ_MAIL = 0;
}
