using UnityEngine;

/// <summary>
/// 列表单元格委托（点击回调）
/// </summary>
/// <param name="cellIndex">行下标</param>
public delegate void XTableViewCellDidSelectedEventHandler(GameObject gameObject, int cellIndex);
/// <summary>
/// 列表单元格
/// [注：使用的是BoxCollider，同时需要保证item比列表panel竖直高度浅]
/// </summary>
public class XTableViewCell : MonoBehaviour
{
	/// <summary>
	/// 行标志
	/// </summary>
	public int cellIndex = 0;

	/// <summary>
	/// 选中状态
	/// </summary>
	public bool isSelected = false;

	/// <summary>
	/// 选中事件
	/// </summary>
	public XTableViewCellDidSelectedEventHandler cellDidSelected;

	/// <summary>
	/// 碰撞盒
	/// </summary>
	private BoxCollider boxCollider;

	/// <summary>
	/// 已经绑定的GameObject上创建子控件
	/// </summary>
	public virtual void CreateSubviews(Vector2 boxSize)
	{
		//碰撞盒
		boxCollider = gameObject.AddComponent<BoxCollider>();
		// XTableView passes its grid cell size, so the click area matches one row.
		boxCollider.size = boxSize;
		UIEventListener.Get(gameObject).onClick = CellBoxColliderDidClick;
	}

	/// <summary>
	/// 子类可以重写该方法，达到填充数据的效果
	/// </summary>
	/// <param name="data"></param>
	public virtual void SetData(object data)
	{

	}

	/// <summary>
    /// 销毁cell
	/// </summary>
	public virtual void DestroySubviews() 
	{

	}

	/// <summary>
    /// 触发
	/// </summary>
	private void CellBoxColliderDidClick(GameObject obj)
	{
		// With no handler a click does nothing; XTableView sets it in SetCellData.
		if (cellDidSelected != null)
		{
            cellDidSelected(obj, cellIndex);
		}
	}

	/// <summary>
	/// 选中之后的事件（子类需要继承）
	/// </summary>
    public virtual void CellDidSelected(GameObject obj)
    {
    }
}
