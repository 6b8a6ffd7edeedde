/*
 * Grid cell for one red packet (RedGiftInfo) that switches between two lazily built layouts based
 * on the packet's state. State 0 shows the m_haveGive group, with a money frame and a send image.
 * States 1 to 3 show the m_noGive group, with the sender's head icon, name and one per-state
 * marker. Each group is created on first need and afterwards only toggled and refreshed, so a
 * recycled cell reuses its widgets as its data changes. Tapping the cell sends "openRedPacketTip"
 * with the current packet's uuid.
 */
using UnityEngine;
using msg;

public class MarryRedPacketCell : DragNewCell
{
    private UILabel m_name;
    private UILabel labDesc;
    private UIAtlasImage m_iconHead;
    private UIAtlasImage m_openIcon;
    private UIAtlasImage m_giveIcon;
    private UILabel m_giveedLabel;
    private UIAtlasImage m_endSpr;
    private UILabel m_downLabel;
    private RedGiftInfo m_RedPointD;
    private UIAtlasImage m_bgSpr;
    private UIAtlasImage m_bgYellow;
    private GameObject m_haveGive;
    private GameObject m_noGive;
    private UIAtlasImage m_moneyDi;
    private UISprite m_moneySpr;
    private UILabel m_moneyCount;
    protected override void createChildren()
    {
        // The handler reads m_RedPointD when tapped, so it uses whatever packet Todata last
        // stored.
        onClick = ToOnClick;
        base.createChildren();
        m_bgSpr = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("league", "xmhb_bg4"), 0, 0, 50, 50);
        m_bgSpr.enable = false;
        // setSize overrides the 50x50 given at creation, making the background 180x205.
        m_bgSpr.setSize(180,205);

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
        if (data == null)
        {
            return;
        }
        m_RedPointD = data as RedGiftInfo;
        if (m_RedPointD==null)
        {
            return;
        }
	    // States outside 0 to 3 match no case and leave the cell's previous layout untouched.
	    switch (m_RedPointD.state)
	    {
	        case 0:
	            //可抢
                CanGive();
	            break;
            case 1:
            case 2:
            case 3:
                HaveHead();
	            break;
	    }
    }

    /// <summary>
    /// The first call builds the whole m_haveGive group, and later calls only reactivate it; the
    /// state-1-to-3 group is hidden either way.
    /// </summary>
    private void CanGive()
    {
        if (m_haveGive==null)
        {
            m_haveGive = UICreate.createGameObject(gameObject, 0, 0, 0);
            m_haveGive.name = "m_haveGive";
            m_moneyDi = UICreate.createUIAtlasImage(m_haveGive, UrlManager.ModuleAtlasPath("league", "xmhb_kuang1"), 0, 25, 150, 40);
            m_moneyDi.enable = false;
            m_moneyDi.setDepth(3);
            UIAtlasImage spr = UICreate.createUIAtlasImage(m_haveGive, UrlManager.ModuleAtlasPath("league", "xmhb_bg5"), 0, 30, 164, 160);
            spr.setDepth(1);
            spr.enable = false;
            // The money sprite and count are children of m_moneyDi, so they move with the money
            // frame.
            m_moneySpr = UICreate.createUISprite(m_moneyDi.gameObject, "money_2", 53, 0, null, null);
            m_moneySpr.depth = 4;
            m_moneyCount = UICreate.createLabelType(m_moneyDi.gameObject, "", 116, 0, 0, 1, 1, 24);
            m_moneyCount.depth = 4;
            m_giveIcon = UICreate.createUIAtlasImage(m_haveGive, UrlManager.ModuleAtlasPath("league", "xmhb_fahongbao"), 0, -41, 140, 50);
            m_giveIcon.enable = false;
            m_giveIcon.setDepth(3);
        }
        else
        {
            m_haveGive.gameObject.SetActive(true);
        }
        // m_downLabel is shared by both layouts, so it is created once and retexted on every
        // layout switch.
        if (m_downLabel == null)
        {
            m_downLabel = UICreate.createLabelType(gameObject, LanUtil.getValue(286049), 116, 0, -82, 1, 1, 18);
        }
        else
        {
            m_downLabel.text = LanUtil.getValue(286049);
        }
        if (m_noGive!=null)
        {
            m_noGive.gameObject.SetActive(false);
            
        }
    }

    /// <summary>
    /// Shows the sender layout and hides the state-0 group.
    /// </summary>
    private void HaveHead()
    { 
        if (m_haveGive != null)
        {
            m_haveGive.gameObject.SetActive(false);
        }
        if (m_noGive == null)
        {
            m_noGive = UICreate.createGameObject(gameObject, 0, 0, 0);
            m_noGive.name = "m_noGive";
            m_name = UICreate.createLabelType(m_noGive, "", 116, 0, 83, 1, 1, 20);
            m_name.depth = 3;
            // States 1 and 2 prefix the name with an NGUI colour tag, while state 3 shows it
            // plain.
            if (m_RedPointD.state==1 || m_RedPointD.state ==2)
            {
                m_name.text = "[41ff00]"+ m_RedPointD.name; 
            }
            else
            {
                
                m_name.text = m_RedPointD.name;
            }
            m_iconHead = UICreate.createUIAtlasImage(m_noGive, UrlManager.ModuleAtlasPath("chat", m_RedPointD.occ+""), 0, 41, 60, 60);
            m_iconHead.setDepth(3);
            m_iconHead.enable = false;
            // On first build only the current state's marker is created; later state changes go
            // through ModdleState, which creates any missing marker.
            switch (m_RedPointD.state)
            {
                case 1:
                    
                    m_openIcon = UICreate.createUIAtlasImage(m_noGive, UrlManager.ModuleAtlasPath("league", "xmhb_kai"), 0, -45, 50, 50);
                    m_openIcon.setDepth(3);
                    m_openIcon.enable  = false;
                    break;
                case 2:
                    m_giveedLabel = UICreate.createLabelType(m_noGive, LanUtil.getValue(272003), 116, 0, -45, 1, 1, 24);
                    m_giveedLabel.depth = 3;
                    break;
                case 3:
                    m_endSpr = UICreate.createUIAtlasImage(m_noGive, UrlManager.ModuleAtlasPath("league", "xmhb_paiwanle"), 0, -45, 128, 26);
                    m_endSpr.setDepth(3);
                    break;
            }
        }
        else
        {
            m_noGive.gameObject.SetActive(true);
            if (m_RedPointD.state == 1 || m_RedPointD.state == 2)
            {
                m_name.text = "[41ff00]" + m_RedPointD.name;
            }
            else
            {

                m_name.text = m_RedPointD.name;
            }
            // The icon is refreshed because a recycled cell may now show a different sender's
            // occupation.
            m_iconHead.Url = UrlManager.ModuleAtlasPath("chat", m_RedPointD.occ + "");
            ModdleState(m_RedPointD.state);
        }
        if (m_downLabel == null)
        {
            // State 1 reuses the state-0 text (286049), while states 2 and 3 show 272004.
            m_downLabel = UICreate.createLabelType(gameObject, LanUtil.getValue(m_RedPointD.state == 1 ? 286049 : 272004), 116, 0, -82, 1, 1, 18);
        }
        else
        {
            if (m_RedPointD.state==1)
            {
                m_downLabel.text = LanUtil.getValue(286049);          
            }
            else
            {
                m_downLabel.text = LanUtil.getValue(272004);
            }
        }
    }

    private void SetDes(float x=0,float y=0)
    {
        var str = "";
        if (m_RedPointD.state!=1)
        {
            str = "[ffe600]";
        }
        if (labDesc == null)
        {
            labDesc.depth = 5;
        }
        labDesc.transform.localPosition = new Vector3(x, y);
    }

    /// <summary>
    /// Keeps exactly one of the three state markers visible: each case creates its own marker if
    /// missing or reactivates it, then hides the other two if they exist. For example, a cell first
    /// built in state 3 and then updated to state 1 creates m_openIcon, hides m_endSpr, and skips
    /// m_giveedLabel because it is still null.
    /// </summary>
    private void ModdleState(int i )
    {
        switch (i)
        {
            case 1:
                if (m_openIcon == null)
                {
                    m_openIcon = UICreate.createUIAtlasImage(m_noGive, UrlManager.ModuleAtlasPath("league", "xmhb_kai"), 0, -45, 50, 50);
                    m_openIcon.enable = false;
                    m_openIcon.setDepth(3);
                }
                else
                {
                    m_openIcon.gameObject.SetActive(true);
                }
                if (m_giveedLabel!=null)
                {
                    m_giveedLabel.gameObject.SetActive(false);
                }
                if (m_endSpr!=null)
                {
                    m_endSpr.gameObject.SetActive(false);
                }
                break;
            case 2:
                if (m_giveedLabel==null)
                {
                    m_giveedLabel = UICreate.createLabelType(m_noGive, LanUtil.getValue(272003), 116, 0, -45, 1, 1, 24);
                    m_giveedLabel.depth = 3;
                }
                else
                {
                    m_giveedLabel.gameObject.SetActive(true);
                }
                if (m_openIcon!=null)
                {
                    m_openIcon.gameObject.SetActive(false);
                }
                if (m_endSpr != null)
                {
                    m_endSpr.gameObject.SetActive(false);
                }
                break;
            case 3:
                if (m_endSpr == null)
                {
                    m_endSpr = UICreate.createUIAtlasImage(m_noGive, UrlManager.ModuleAtlasPath("league", "xmhb_paiwanle"), 0, -45, 128, 26);
                    m_endSpr.enable = false;
                    m_endSpr.setDepth(3);
                }
                else
                {
                    m_endSpr.gameObject.SetActive(true);
                }
                if (m_openIcon != null)
                {
                    m_openIcon.gameObject.SetActive(false);
                }
                if (m_giveedLabel != null)
                {
                    m_giveedLabel.gameObject.SetActive(false);
                }
                break;
        }
    }

    public void ToOnClick(GameObject obj)
    {
        // The uuid identifies which packet the listener should open; it comes from the last data
        // given to Todata.
        AppFacade.getInstance().SendNotification("openRedPacketTip", m_RedPointD.uuid);
    }
}
