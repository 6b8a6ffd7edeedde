/*
 * Left-list cell for one beast equipment item on the strengthening screen. setData builds the
 * board, a hidden selection frame, a mirrored fight tag, the name label and the item icon, then
 * fills them; updateData refills a reused cell. Item names come from BeastManager by item id. A
 * click sends "gChooseStrongBeast" with the cell's BeastEquipLeft to BeastStrongMediaor.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;
public class BeastStrongLeftCell : DragNewCell {

    private bool isCreate = false;
    private UILabel m_nameLabel;
    private UILabel m_labScore;
    private UISprite m_fight;
    /// <summary>
    /// This is public and created inactive, and no code in this class shows it, so another holder
    /// of the cell must handle the selection display.
    /// </summary>
    public UISprite m_chooseBg;

    public BeastEquipLeft m_data;

    private BeastItemIcon m_itemIcon;

    private BeastItemData m_itemData;
    protected override void createChildren()
    {
        onClick = OnClickThis;
        base.createChildren();
    }
    protected override void setData(object data)
    {
        UISprite m_boardImage = UICreate.createUISprite(gameObject, "board4_1", 0, 0, null, MyUISettings.atlas4);
        m_boardImage.SetDimensions(280, 100);
        m_boardImage.depth = 0;
        //选择背景
        m_chooseBg = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 1.1f, null);
        m_chooseBg.SetDimensions(288, 110);
        m_chooseBg.depth = 5;
        m_chooseBg.gameObject.SetActive(false);

        m_fight = UICreate.createUISprite(gameObject, "tab_bq3", -100, 13, null);
        m_fight.SetDimensions(66, 66);
        m_fight.depth = 10;
        // The tag is flipped 180 degrees around Y, and its label turns -180 around Y plus 45
        // around Z, so the text ends up unmirrored and tilted 45 degrees.
        m_fight.transform.localEulerAngles = new Vector3(0, -180, 0);
        UILabel labFight = UICreate.createLabelType(m_fight.gameObject, LanUtil.getValue(310194),101017,10,10,1,1);
        labFight.depth = m_fight.depth + 1;
        labFight.transform.localEulerAngles = new Vector3(0, -180, 45);

        m_nameLabel = UICreate.createLabelType(gameObject, "", 124, -32, 0, 1, 1,22);
        m_nameLabel.depth = 2;
        m_nameLabel.pivot = UIWidget.Pivot.Left;
        m_nameLabel.transform.localPosition = new Vector3(-32, 0);
        m_itemIcon = UICreate.create<BeastItemIcon>(gameObject, -87, 0, 0);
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
        else
        {
            m_data = (data as BeastEquipLeft);
            if (m_data == null)
            {
                return;
            }
            // The item entry is looked up by its id as a string, and the displayed name comes from
            // this entry rather than from the server item.
            m_itemData = BeastManager.GetInstance().GetBeastItemInfo(m_data.m_item.itemId.ToString());
            UpdataHead();
        }
       
    }
    private void OnClickThis(GameObject obj)
    {
        AppFacade.getInstance().SendNotification("gChooseStrongBeast",m_data);
    }
    #region 数据更新

    /// <summary>
    /// 更新道具名字和icon
    /// </summary>
    private void UpdataHead()
    {
        // m_nameLabel exists only after setData has built it, so this refresh is skipped before
        // then.
        if (m_nameLabel != null)
        {
            // Shows the strengthen bonus as level minus one; for example, a level 3 item reads
            // "Name+2" and a level 1 item reads "+0".
            m_nameLabel.text = m_itemData.m_name + "+" + (m_data.m_item.iMsg.level-1);
            // The icon uses the star count from the same server item message.
            m_itemIcon.Init(m_data.m_item.itemId.ToString(), 3, 84, 84, m_data.m_item.iMsg.star,0,1);
        }
    }
    #endregion
    private void chargeColor() 
    {
        m_labScore.applyGradient = true;
        m_labScore.gradientTop = new Color(255/255f,240/255f,130/255f);
        m_labScore.gradientBottom = new Color(225 / 255f, 110 / 255f, 40 / 255f);
    }
}
