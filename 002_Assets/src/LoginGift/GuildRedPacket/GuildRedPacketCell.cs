/*
 * Draws one guild red packet from a RedPointPanelInfo: the giver's name, a head icon picked by
 * occupation, the config name underneath and a state mark. setData and updateData share Todata,
 * which ignores data of any other type. A click sends openRedPacketTip with the packet's uuid,
 * which GuildRedPacketMediaor hands to the window.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

/// <summary>
/// 帮派红包列表的一格: 状态 0 可发, 1 可抢, 2 已抢, 3 抢完; 点击打开红包面板
/// </summary>
public class GuildRedPacketCell : DragNewCell
{
    private RedPointPanelInfo m_redPointD;
    private UILabel m_name;
    private UIAtlasImage m_iconHead;
    private UIAtlasImage m_stateIcon;
    private UILabel m_stateLabel;
    private UILabel m_downLabel;

    protected override void createChildren()
    {
        onClick = ToOnClick;
        base.createChildren();
        UIAtlasImage bg = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("league", "xmhb_bg4"), 0, 0, 180, 205);
        bg.enable = false;
        m_name = UICreate.createLabelType(gameObject, "", 116, 0, 83, 1, 1, 20);
        m_name.depth = 3;
        m_iconHead = UICreate.createUIAtlasImage(gameObject, "", 0, 41, 60, 60);
        m_iconHead.setDepth(3);
        m_iconHead.enable = false;
        m_stateIcon = UICreate.createUIAtlasImage(gameObject, "", 0, -45, 50, 50);
        m_stateIcon.setDepth(3);
        m_stateIcon.enable = false;
        m_stateLabel = UICreate.createLabelType(gameObject, LanUtil.getValue(272003), 116, 0, -45, 1, 1, 24);
        m_stateLabel.depth = 3;
        m_downLabel = UICreate.createLabelType(gameObject, "", 116, 0, -82, 1, 1, 18);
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
        m_redPointD = data as RedPointPanelInfo;
        if (m_redPointD == null)
            return;
        RedPacket info = m_redPointD.m_info;
        // States 1 and 2 (can grab, already grabbed) tint the name green, while states 0 and 3
        // leave it plain.
        m_name.text = (info.state == 1 || info.state == 2 ? "[41ff00]" : "") + info.name;
        m_iconHead.Url = UrlManager.ModuleAtlasPath("chat", info.occ + "");
        m_downLabel.text = m_redPointD.m_desD.m_name;
        // State 2 shows the text label in place of the icon; every other state shows the icon.
        m_stateLabel.gameObject.SetActive(info.state == 2);
        m_stateIcon.gameObject.SetActive(info.state != 2);
        // State 2 has no case, so the hidden icon keeps its last URL and size. Each other case
        // sizes the icon to its picture, for example 140x50 for the give mark.
        switch (info.state)
        {
            case 0:
                m_stateIcon.Url = UrlManager.ModuleAtlasPath("league", "xmhb_fahongbao");
                m_stateIcon.setSize(140, 50);
                break;
            case 1:
                m_stateIcon.Url = UrlManager.ModuleAtlasPath("league", "xmhb_kai");
                m_stateIcon.setSize(50, 50);
                break;
            case 3:
                m_stateIcon.Url = UrlManager.ModuleAtlasPath("league", "xmhb_paiwanle");
                m_stateIcon.setSize(128, 26);
                break;
        }
    }

    public void ToOnClick(GameObject obj)
    {
        AppFacade.getInstance().SendNotification("openRedPacketTip", m_redPointD.m_info.uuid);
    }
}
