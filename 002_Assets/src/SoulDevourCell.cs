/*
 * Displays one ToolVO as a devour candidate in a drag list, with a frame marking selection.
 * setData stores the item and reads the selected state back from SoulManager.IsDevour. A click on
 * the cell or on its icon toggles selection and reports the cell through the static onClickCell.
 * Because onClickCell is static, one handler serves every cell.
 */
using PureMVC.Patterns;
using UnityEngine;
using AssemblyCSharp;

public class SoulDevourCell : DragListCell
{
    public delegate void VoidDelegate(SoulDevourCell cell);
    public static VoidDelegate onClickCell;

    UIAtlasImage boadSprite;
    UISprite Selected;
    public bool isSelect
    {
        get { return _isSelect; }
        set
        {
            // The frame is refreshed only when the value actually changes.
            bool neq = !(_isSelect == value);
            _isSelect = value;
            if (neq)
                UpdateState();
        }
    }

    private bool _isSelect = false;	

    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        // The click handler is set before base.createChildren runs.
        this.onClick = onAllClick;
        base.createChildren();

        Selected = UICreate.createUISprite(gameObject, "frame_xuanzhong", -10, 0, null);
        Selected.gameObject.SetActive(isSelect);
        Selected.SetDimensions(90, 90);
        Selected.depth = 10;

        icon = UICreate.createGameObject(gameObject, -10, 0, 0).AddComponent<PackImage>();
        icon.setPackImageDepth(3);
        icon.cellType = PackConfig.cellClickType.NONE;
        icon.showItemCount = false;
        icon.onClick = onAllClick;
    }

    void UpdateState()
    {
        if (Selected != null)
            Selected.gameObject.SetActive(isSelect);
    }

    public void onAllClick(GameObject go)
    {
        // Empty cells ignore clicks, so they can never become selected.
        if (itemVO == null) return;

        isSelect = !isSelect;
        UpdateState();
        // The static handler receives the cell after its state has flipped and can read isSelect.
        if(onClickCell != null)
            onClickCell(this);
    }

    protected override void setData(System.Object v)
    {
        data = v;
        initData();
    }
    object data;
    public ToolVO itemVO;
    private string uuid;
    ToolImage icon;
    
    private void initData()
    {
        // If the data is not a ToolVO, the cast gives null: the icon is cleared and the selection
        // is left as it was.
        itemVO = data as ToolVO;
        icon.Value = itemVO;

        if (itemVO != null)
        {
            uuid = itemVO.uuid;
        }
        UpdateSelect();
    }

    /// <summary>
    /// 更新选中状态
    /// </summary>
    public void UpdateSelect()
    {
        if (itemVO == null) return;

        // The field is written directly instead of through the setter, so the frame follows
        // SoulManager without raising a click.
        _isSelect = (SoulManager.GetInstance().IsDevour(itemVO));
        UpdateState();
    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }
}
