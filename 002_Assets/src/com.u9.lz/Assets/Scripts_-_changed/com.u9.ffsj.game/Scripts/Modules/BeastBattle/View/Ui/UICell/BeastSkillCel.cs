/*
 * List cell for one beast skill that shows the skill icon and level from a BeastSkillData. When
 * clicked, it sends "gOpenBeastSkill" with that data, which BeastMediaor turns into the skill
 * pane. setData builds the background image and then fills the cell, while updateData, used when a
 * cell is reused, only refreshes the icon and level.
 */
using UnityEngine;
using msg;


public class BeastSkillCel : DragNewCell
{
    private bool isCreate = false;
    private BeastSkillData m_data;
    private UIAtlasImage boadSprite;
    private UIAtlasImage m_skillBg;
    private UILabel m_level;
    protected override void createChildren()
    {
        onClick = OnClickGet;
        base.createChildren();
    }

    protected override void setData(object data)
    {
        boadSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("skill", "toolBG_Q_skill2"),
                      0,0, 76, 76);
        boadSprite.enable = false;
       
        Todata(data);
    }

    public override void updateData(object data)
    {
        Todata(data);
    }
    /// <summary>
    /// A null body changes nothing; a body of another type clears m_data but leaves the old icon
    /// and level shown.
    /// </summary>
    private void Todata(object data)
    {
        if (data == null)
        {
            return;
        }
        else
        {
            this.m_data = (data as BeastSkillData);
            if (m_data == null)
            {
                return;
            }
            else
            {
                UpdataIcon();
                UpdataLevel();
            }
        }
    }
    private void UpdataIcon()
    {
        // The icon is created on first use and afterwards only its Url is swapped, so reusing the
        // cell never stacks icons.
        if (m_skillBg == null)
        {
            m_skillBg = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Beast", m_data.m_iconId), -1, 2, 76, 76);
            m_skillBg.enable = false;
            m_skillBg.setDepth(1);
        }
        else
        {
            m_skillBg.Url = UrlManager.ModuleAtlasPath("Beast", m_data.m_iconId);
        }
    }
    private void UpdataLevel()
    {
        // The level label follows the same create-once, then update-text pattern as the icon.
        if (m_level != null)
        {
            m_level.text = m_data.m_skillLevel.ToString() + LanUtil.getValue(266045);
        }
        else
        {
            m_level = UICreate.createLabelType(gameObject, m_data.m_skillLevel.ToString() + LanUtil.getValue(266045), 124, 0, -55, 1, 1);
        }
    }
    private void OnClickGet(GameObject obj)
    {
        // m_data is sent as it is, so it is null if no valid BeastSkillData has arrived yet.
        AppFacade.getInstance().SendNotification("gOpenBeastSkill", m_data);
    }
}
