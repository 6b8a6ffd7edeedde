/*
 * One cell in the try-on list. It shows a fashion piece's name and icon, a badge when
 * m_activityCont is above zero, and a selection frame. When bound, it reads
 * FashionLook.m_chooseDic to restore its selection. A click toggles selection through
 * SetSelectState, which notifies FashionLook.m_OnSelectDele, while SelectFalse changes only the
 * highlight.
 */
using UnityEngine;
using AssemblyCSharp;

public class FashionLookItem : DragListCell
{
    private UILabel         nameLabel;
    public  bool            m_isSelect      = false;
    private UISprite        m_selectSpr;
    
    private ToolImage       icon;
    private UISprite        m_getSpr;

    public FashionVO m_info;
    /// <summary>
    /// Builds the widgets once per cell; setData later only fills them.
    /// </summary>
    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onClickThis;
        base.createChildren();
        nameLabel = UICreate.createLabelType(gameObject, "",105, -134, -61, 1, 1, 22);
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.effectStyle = UILabel.Effect.Outline;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.transform.localPosition = new Vector3(-88, -61, 0);

        icon = UICreate.createGameObject(gameObject,-88, 0, 0).AddComponent<ToolImage>();
        icon.setPackImageDepth(3);
        icon.setSize(72, 72);
          icon.showItemCount = false;
           icon.isBindImageShow = false;
          icon.enable = false;
        // The selection frame starts hidden and is shown or hidden only by the two select methods.
        m_selectSpr = UICreate.createUISprite(gameObject, "frame_xuanzhong",-88, 0, null, null);
        m_selectSpr.gameObject.SetActive(false);
        m_selectSpr.SetDimensions(102, 102);
          m_selectSpr.depth = 10;
        m_getSpr = UICreate.createUISprite(gameObject, "tab_bq1", -98, 11, null, null);
        m_getSpr.SetDimensions(52,52);
        UILabel templabel = UICreate.createLabel(m_getSpr.gameObject, LanUtil.getValue(310363),-4, 22, 120);
        templabel.effectStyle = UILabel.Effect.None;
        templabel.transform.localEulerAngles = new Vector3(0f,0f,-45f);
    }

    protected override void setData(object v)
    {
        // m_info becomes null if the bound value is not a FashionVO.
        m_info = v as FashionVO;
        initData();
    }

    private void initData()
    {
        nameLabel.text = m_info.name;
        icon.Value = m_info;
        
        if (m_info.m_activityCont > 0)
        {
            m_getSpr.gameObject.SetActive(true);
        }
        else
        {
            m_getSpr.gameObject.SetActive(false);
        }

        // When a piece is chosen for this type, the cell is highlighted only if it holds that same
        // object. Selecting it through SetSelectState also calls back into FashionLook.OnSelect.
        if (FashionLook.m_chooseDic.ContainsKey(m_info.m_type))
        {
            if (FashionLook.m_chooseDic[m_info.m_type] == m_info)
            {
                SetSelectState(true);
            }
            else
            {
                SelectFalse(false);
            }
        }
        else
        {
            // If no piece is chosen for the type, a reused cell first drops its old highlight. A
            // piece flagged m_isClothes is then selected, and the callback records it as the
            // chosen piece.
            if(m_isSelect)    SelectFalse(false);
            if (m_info.m_isClothes)
            {
                SetSelectState(true);
            }
        }
    }

    public void onClickThis(GameObject go)
    {
        SetSelectState(!m_isSelect);
    }

    public void SetSelectState(bool isSelected)
    {
        // Returns early when the state does not change, so repeated calls do not notify again; the
        // callback fires only when both the delegate and m_info are set.
        if(m_isSelect == isSelected)   return;

        m_isSelect = isSelected;
        m_selectSpr.gameObject.SetActive(isSelected);
        if (FashionLook.m_OnSelectDele != null)
            if (m_info != null)
            {
                FashionLook.m_OnSelectDele(m_isSelect,m_info);
            }
    }

    /// <summary>
    /// Makes the same highlight change as SetSelectState without notifying FashionLook, so callers
    /// can clear a cell without changing the chosen pieces.
    /// </summary>
    public void SelectFalse(bool isSelected)
    {
        if(m_isSelect == isSelected)    return;
        
        m_isSelect = isSelected;
        m_selectSpr.gameObject.SetActive(isSelected);
    }
}
