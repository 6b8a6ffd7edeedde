/// <summary>
/// Fields of a flaunt request. type defaults to FlauntUtil.FLAUNT_ITEM, and pack_type, index and
/// channel default to 0.
/// </summary>
public class FlauntSendVO{
	public string goods_id;
	public long roleID;
	public int pack_type = 0;//背包的类型

	public int index = 0;
	public int channel = 0;
	public int type=FlauntUtil.FLAUNT_ITEM;
}
