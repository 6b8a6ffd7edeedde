/*
 * Right-grid cell holding one BSingleItem on the strengthening screen, used as a selectable entry.
 * A click toggles the cell's selection frame and reports the new state, together with the item,
 * through BeastStrongWindow.m_OnClickSelect. Deselecting also unticks BeastStrongWindow.checkBox.
 * updateData clears the selection before refilling, so a reused cell does not keep the state of a
 * previous item.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;
using idlrpc;
public class BeastStrongRightCell : DragNewCell {

    private bool isCreate = false;
    public bool IsChoose = false;
    public UISprite Selected;
    private BeastItemIcon m_besteIcon;
    public msg.BSingleItem m_data;
    protected override void createChildren()
    {
        onClick = OnClickThis;
        base.createChildren();
    }
    protected override void setData(object data)
    {
        // The frame is created only once per cell, so repeated setData calls reuse it; the icon
        // below, however, is created on every call.
        if (Selected == null)
        {
            Selected = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0);
            Selected.gameObject.SetActive(false);
            Selected.SetDimensions(100 + 2,100 + 2);
            Selected.depth = 10;
        }
        Selected.gameObject.SetActive(false);
        m_besteIcon = UICreate.create<BeastItemIcon>(gameObject, 0, 0, 0);
        Todata(data);
    }
    public override void updateData(object data)  //更新缓存数据时使用
    {
        IsChoose = false;
        Selected.gameObject.SetActive(false);
        Todata(data);
    }
    private void Todata(object data)
    {
        // A null body shows an empty icon, and a body of another type also shows an empty icon,
        // passing a different second argument to Init.
        if (data==null)
        {
            m_data = null;
            m_besteIcon.Init("", 2, 84, 84, 0, 0);
            Selected.gameObject.SetActive(false);
        }
        else
        {
            m_data = (data as msg.BSingleItem);
            if (m_data==null)
            {
                m_besteIcon.Init("", 5, 84, 84, 0, 0);
                Selected.gameObject.SetActive(false);
            }
            else 
            {
                m_besteIcon.Init(m_data.itemId.ToString(), 5, 84, 84, m_data.iMsg.star, 0,1);
            }
        }

    }

    private void OnClickThis(GameObject obj)
    {

        // For an empty cell IsChoose still flips, but the frame stays hidden and the callback
        // below is skipped.
        if (IsChoose)
        {
            IsChoose = false;
            Selected.gameObject.SetActive(false);
            if (BeastStrongWindow.checkBox!=null)
            {
                BeastStrongWindow.checkBox.Selected = false;
            }
        }
        else
        {
            IsChoose = true;
            if(IsChoose&& m_data!=null)
                Selected.gameObject.SetActive(true);
        }
        if (BeastStrongWindow.m_OnClickSelect!=null)
        {
            if (m_data!=null)
            {
                BeastStrongWindow.m_OnClickSelect(IsChoose, m_data);
            }
        }
    }
}
