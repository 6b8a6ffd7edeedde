/*
 * Draws one reward in a resource cell's grid: an icon from the dailyTask module atlas and a count
 * label. Init creates both widgets on first use and afterwards only updates them, so the same item
 * can be refilled with another reward. Null data leaves the previous content.
 */
using UnityEngine;


public class TaskDailyResourceItem : MonoBehaviour
{

   
    private UIAtlasImage m_iconSpr;
    private UILabel m_countLabel;

    public void Init(TaskResourceData.ResourItemData data)
    {
        if (m_countLabel == null)
        {
            m_countLabel = UICreate.createLabelType(gameObject, "", 116, 6, -5, 120, 30, 18);
        }
        if (data != null)
        {
            ToolVO vo = MoreUtil.getVoById(data.m_id);
            m_countLabel.text = TaskDailyManager.GetInstance().GetPanelShowNum(data.m_count);
            // The suffix text is appended to every count except those of these two ids.
            if (data.m_id != "3990040000004")
            {
                if (data.m_id != "3990040000001")
                {
                    m_countLabel.text = m_countLabel.text + LanUtil.getValue("103024");
                }
            }
            if (m_iconSpr == null)
            {
                m_iconSpr = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("dailyTask", data.m_id.ToString()), 0, 0, 36, 36);
            }
            else
            {
                m_iconSpr.Url = UrlManager.ModuleAtlasPath("dailyTask", data.m_id.ToString()) ;
            }
            m_iconSpr.enable = false;
            m_iconSpr.transform.localPosition = new Vector3(-15, -2.6f);
            m_iconSpr.setDepth(3);
        }
    }
}
