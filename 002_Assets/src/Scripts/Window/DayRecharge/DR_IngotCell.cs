/*
 * Builds one selectable tile in the ingot row: a background sprite, an ingot picture and an amount
 * label, with a collider so NGUI delivers clicks. The owning panel calls CreateSubviews and then
 * sets ingotCount and index. A click only broadcasts DRLSelectIngotItem with index. The look
 * changes when the mediator's handling leads the panel to set isSelected, and both properties
 * repaint only when their value actually changes.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 元宝单元格
/// </summary>
public class DR_IngotCell : MonoBehaviour
{
   #region proprety

    /// <summary>
    /// 背景-精灵
    /// </summary>
    private UISprite bgSprite;

    /// <summary>
    /// 元宝-精灵
    /// </summary>
    private UIAtlasSimpleBg ingotSprite;

    /// <summary>
    /// 元宝-标签
    /// </summary>
    private UILabel ingotLabel;

    /// <summary>
    /// 索引
    /// </summary>
    public int index = 0;
    #endregion proprety

    #region init

    /// <summary>
    /// 创建子视图
    /// </summary>
    public void CreateSubviews()
    {
        // bgSprite
        bgSprite = UICreate.createUISprite(gameObject, "itemNormal");
        bgSprite.name = "BgSprite";
        bgSprite.SetDimensions(175, 150);
        bgSprite.depth = NGUITools.CalculateNextDepth(gameObject);

        // ingotSprite
        ingotSprite = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("DayRecharge","DR_yuanbao"), 0, 10, 116, 112);
        ingotSprite.name = "IngotSprite";
        ingotSprite.depth = NGUITools.CalculateNextDepth(gameObject);

        // ingotLabel
        ingotLabel = UICreate.createColorLabel(gameObject, "1000" + LanUtil.getValue(101912), 0, 0, 100, 30, 20);
        ingotLabel.name = "IngotLabel";
        ingotLabel.fontSize = 27;
        // A centre pivot keeps the amount centred under the ingot whatever its length.
        ingotLabel.pivot = UIWidget.Pivot.Center;
        ingotLabel.transform.localPosition = new Vector3(0, -45f, 0);
        ingotLabel.depth = NGUITools.CalculateNextDepth(gameObject);

        //BoxCollider
        BoxCollider boxCollider = gameObject.AddComponent<BoxCollider>();
        // The collider is sized from the background after SetDimensions, so the clickable area is
        // the full 175 by 150 tile.
        boxCollider.size = new Vector2(bgSprite.width, bgSprite.height);

        //添加点击事件
        UIEventListener.Get(gameObject).onClick = OnIngotCellClick;
    }

    /// <summary>
    /// 销毁子视图
    /// </summary>
    public void DestroySubviews()
    {
        bgSprite = null;
        if (ingotSprite != null)
        {
            ingotSprite.Clean();
            ingotSprite = null;
        }
        ingotLabel = null;
    }

    /// <summary>
    /// 选中状态
    /// </summary>
    private bool _isSelected = false;
    public bool isSelected
    {
        get
        {
            return _isSelected;
        }
        set
        {
            // Assigning the current value does nothing, so the sprite swap runs only on a real
            // change.
            if (_isSelected != value)
            {
                _isSelected = value;
                ChangeSelectedState();
            }
        }
    }

    /// <summary>
    /// 改变选中状态
    /// </summary>
    private void ChangeSelectedState()
    {
        // This needs CreateSubviews to have run first, because it writes bgSprite.
        if (isSelected)
        {
            bgSprite.spriteName = "itemSelect_2";
        }
        else
        {
            bgSprite.spriteName = "itemNormal";
        }
    }
    #endregion init

    #region update

    /// <summary>
    /// 元宝数量
    /// </summary>
    private int _ingotCount;
    public int ingotCount
    {
        get
        {
            return _ingotCount;
        }
        set
        {
            // The backing field starts at 0, so assigning 0 as the first value leaves the label
            // and picture as CreateSubviews set them.
            if (_ingotCount != value)
            {
                _ingotCount = value;
                UpdateLabel(_ingotCount.ToString());
            }
        }
    }

    /// <summary>
    /// 更新数量标签
    /// </summary>
    /// <param name="count"></param>
    private void UpdateLabel(string count)
    {
        ingotLabel.text = count  + LanUtil.getValue(101912);
        // The picture depends on the amount through GetURLByIngotCount, and MakePixelPerfect then
        // resizes the widget to the new image's native size.
        ingotSprite.Url = DayRechargeUtil.GetURLByIngotCount(ingotCount);
        ingotSprite.MakePixelPerfect();
    }

    /// <summary>
    /// 点击-元宝单元格
    /// </summary>
    /// <param name="sender"></param>
    public void OnIngotCellClick(GameObject sender)
    {
        AudioUtil.playClickBtnSound();
       // Only the index is sent; DayRechargeMediator maps it to the panel selection and to that
       // tier's reward list.
       AppFacade.getInstance().SendNotification("DRLSelectIngotItem" , index);
    }
    #endregion update
}
