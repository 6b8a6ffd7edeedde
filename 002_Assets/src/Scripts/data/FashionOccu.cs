/// <summary>
/// 判定时装是否可穿
/// </summary>
public class FashionOccu {
	public string m_itemId;//道具的id
	public string m_itemName;//道具的名称
	/// <summary>
	/// The constructor does not set this, so it is null until assigned.
	/// </summary>
	public ToolVO m_toolVo;
	public FashionOccu() {
	}
}
