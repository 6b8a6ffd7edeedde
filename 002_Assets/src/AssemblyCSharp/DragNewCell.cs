using AssemblyCSharp;

/// <summary>
/// DragNewSet 建的格子: 首次由 setData 填数据, 列表刷新时复用格子, 由 updateData 换数据
/// </summary>
public class DragNewCell : DragListCell
{
	public virtual void updateData (object data)
	{
		setValue (data);
	}
}
