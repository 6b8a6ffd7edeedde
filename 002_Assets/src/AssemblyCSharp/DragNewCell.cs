using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// DragNewSet 建的格子: 首次由 setData 填数据, 列表刷新时复用格子, 由 updateData 换数据
/// 建格子时即建好并填上数据 (build), 列表的主人随后就用格子的控件
/// </summary>
public class DragNewCell : DragListCell
{
	bool built;

	public void build ()
	{
		if (built)
			return;
		built = true;
		transform.localScale = Vector3.one;
		createChildren ();
		setData (data);
	}

	void Start ()
	{
		build ();
	}

	public virtual void updateData (object data)
	{
		setValue (data);
	}
}
