/*
 * Builds a party member status widget under its own GameObject when Unity calls Start. initUI runs
 * once and adds a background frame, a career icon, an HP bar, an MP bar and labels for name, HP
 * and MP. The bars and labels are stored in fields so other code in the class can update them.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    class MemberCell : MonoBehaviour
    {
        UILabel lblName;
        UILabel lblHp;
        UILabel lblMp;
        UISprite head;
        UIAtlasSimpleBg hpBar;
        UIAtlasSimpleBg mpBar;

        void Start()
        {
            initUI();
        }

        void initUI()
        {
            //背景框
            UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS2", "head_info"), 0, 0, 1, 1, 0);
            //职业图标
            head = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS2", "career_3"), -33, 0, 1, 1, 0);
            //血条
            hpBar = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS2", "hp"), 38, -1, 70, 8, 0);
            // With a left pivot the bar's left edge stays fixed, so scaling X shrinks it toward
            // the left; X scale 0.5 shows the bar half full.
            hpBar.pivot = UIWidget.Pivot.Left;
            // Depth 1 draws the bar above the depth-0 frame created first.
            hpBar.depth = 1;
            hpBar.SetLocScale(0.5f, 1, 1);

            //蓝条
            mpBar = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS2", "mp"), 35, -12, 70, 8, 0);
            mpBar.depth = 1;
            mpBar.pivot = UIWidget.Pivot.Left;
            // X scale 0 gives the MP bar no visible width at start; with the left pivot it grows
            // from its left edge as the scale rises toward 1.
            mpBar.SetLocScale(0, 1, 1);

            lblName = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310711), 2, 24, 150, 20, 18);
            lblHp = UICreate.createNormalLabel(gameObject, "10%", 23, 7, 100, 20, 17);
            lblMp = UICreate.createNormalLabel(gameObject, "10%", 24, -6, 100, 20, 17);
        }

    }
}
