/*
 * Shows one line of the guild red-packet board in a label whose height grows to fit. setData and
 * updateData both go through Todata. A RedPacketBoard becomes the time, the name in green and the
 * kind's config text; other data is shown as a string.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

/// <summary>
/// 红包公告的一行: 谁 什么时候 发了/抢了多少 (RedPacketBoard), 或一行现成的文字
/// </summary>
public class GuildRedBoardCell : DragNewCell
{
    private UILabel m_label;

    protected override void createChildren()
    {
        base.createChildren();
        m_label = UICreate.createLabelType(gameObject, "", 101, -110, 0, 220, 70, 18);
        m_label.overflowMethod = UILabel.Overflow.ResizeHeight;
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
        if (m_label == null) return;
        RedPacketBoard board = data as RedPacketBoard;
        if (board == null)
        {
            m_label.text = data as string;
            return;
        }
        // board.time is in seconds, so it is multiplied by 1000 before it goes to TimeUtil.getNow.
        string time = TimeUtil.getNow((long)board.time * 1000).ToString("HH:mm");
        m_label.text = time + " [41ff00]" + board.name + "[-] " + string.Format(GuildRedPacketManager.GetInstance().ChatDes(board.kind), board.value);
    }
}
