/*
 * Draggable list row for one person who opened a red packet, showing a head icon chosen by
 * occupation, the name, and the amount beside a money sprite. createChildren builds the widgets
 * once, and both setData and updateData pass non-null data to Todata. Todata refreshes the icon
 * and texts only when the data is an OpenRedPerson.
 */
using UnityEngine;
using msg;

public class MarryRedMoneyCell : DragNewCell
{
    private UIAtlasImage m_iconHead;
    private UILabel m_name;
    private UILabel m_count;
    private UISprite m_moneyIcon;
    private OpenRedPerson m_data;
    protected override void createChildren()
    {
        base.createChildren();
        // Every other widget is parented to this frame, so their positions are relative to its
        // centre.
        UIAtlasImage spr = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("league", "xmhb_kuang1"), 0, 0, 240, 30);
        spr.enable = false;
        spr.setDepth(1);
        m_moneyIcon = UICreate.createUISprite(spr.gameObject, "money_2", 98, 0, null, null);
        m_moneyIcon.SetDimensions(36, 27);
        m_moneyIcon.depth = 2;
        m_iconHead = UICreate.createUIAtlasImage(spr.gameObject, UrlManager.ModuleAtlasPath("chat", "101"), -106, 0, 30, 30);
        m_iconHead.setDepth(2);
        m_iconHead.enable = false;
        m_name = UICreate.createLabelType(spr.gameObject, "", 116, 0, 0, 1, 1, 18);
        // Left pivot at x = -89 and right pivot on the count at x = 82 make the name grow
        // rightward and the count end at a fixed right edge.
        m_name.pivot = UIWidget.Pivot.Left;
        m_name.transform.localPosition = new Vector3(-89,0,0);
        m_name.depth = 2;
        m_count = UICreate.createLabelType(spr.gameObject, "", 116, 0, 0, 1, 1, 20);
        m_count.pivot = UIWidget.Pivot.Right;
        m_count.transform.localPosition = new Vector3(82, 0, 0);
        m_count.depth = 2;
    }

    protected override void setData(object data)
    {
        if (data == null)
        {
            return;
        }
        Todata(data);
    }
    public override void updateData(object data)
    {
        if (data == null)
        {
            return;
        }
        Todata(data);
    }

    private void Todata(object data)
    {
        // Data of another type leaves m_data null and the widgets showing whatever the previous
        // data put there.
        m_data = data as OpenRedPerson;
        if (m_data == null)
        {
            return;
        }
        // The occupation number, turned into a string, is the sprite name inside the "chat" atlas.
        m_iconHead.Url = UrlManager.ModuleAtlasPath("chat", m_data.occ + "");
        m_name.text = m_data.name;
        m_count.text = m_data.value + "";
        if (m_data.isBest==1)
        {
            return;
        }
    }
}
