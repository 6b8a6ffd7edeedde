/*
 * Panel that builds a background image and a horizontal drag list of FestivalBuffCell rows in
 * initUI. RefreshUi then fills the list from TaskDailyManager's festival data, so initUI must run
 * first.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Linq;

public class FestivalBuff : BasePanel
{
    UIAtlas uiAtlas;
    DragList m_dragList;

    public void initUI(UIAtlas a, int depth)
    {
        // With a null atlas nothing is built and m_dragList stays null.
        if (a == null)
        {
            return;
        }
        this.uiAtlas = a;

        Image bg = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/richang_jrhd.png"), 434, -237, 838, 300);
        bg.setEnable(false,false);
        bg.setDepth(1);

        m_dragList = new DragList(gameObject, new Vector4(203, -151, 831, 420), DragList.Horizontal, "dragList");
        m_dragList.setLocation(203 + 25, -151, 0);

        m_dragList.setCell<FestivalBuffCell>(113, 412, 2, 1, 0, 0);
        m_dragList.setBarVisible(false);
        m_dragList.depth = depth;
    }

    internal void RefreshUi()
    {
        // Empty data leaves the list showing whatever it held before.
        if (TaskDailyManager.GetInstance().m_festivalData.Count == 0)
        {
        }
        else
        {
            m_dragList.setListData(TaskDailyManager.GetInstance().m_festivalData.ToList<object>());
        }
    }
}
