/*
 * A list cell that shows an OpenInfo's name and value. setData and updateData both go through
 * Todata, which ignores other types and any call made before createChildren.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

/// <summary>
/// 抢到红包的一行: 名字和抢到的数量, 手气最佳标出来 (OpenInfo)
/// </summary>
public class GuildRedMoneyCell : DragNewCell
{
    private UILabel m_name;
    private UILabel m_value;

    protected override void createChildren()
    {
        base.createChildren();
        m_name = UICreate.createLabelType(gameObject, "", 101, -100, 0, 130, 30, 18);
        m_value = UICreate.createLabelType(gameObject, "", 101, 40, 0, 70, 30, 18);
    }

    protected override void setData(object data)
    {
        Todata(data);
    }

    public override void updateData(object data)
    {
        Todata(data);
    }

    private void Todata(object data)
    {
        OpenInfo info = data as OpenInfo;
        if (info == null || m_name == null) return;
        // An isBest of 1 puts an NGUI colour code in front of the name, which tints the whole
        // name.
        m_name.text = (info.isBest == 1 ? "[ffd200]" : "") + info.name;
        m_value.text = info.value.ToString();
    }
}
