/*
 * Builds a fixed top bar on its own GameObject when Unity calls Start: a centered head image, two
 * sprites named "5" and "7" at x -21 and 21 on either side of it, and six MemberCell components.
 * The fields keep references to these widgets but are only assigned here.
 */
using AssemblyCSharp;
using UnityEngine;

namespace AssemblyCSharp
{
    /// <summary>
    /// 巅峰之战主界面topbar
    /// </summary>
    public class PeakVsTopbar : MonoBehaviour
    {
        private UISprite num1;
        private UISprite num2;

        private MemberCell cell1;
        private MemberCell cell2;
        private MemberCell cell3;
        private MemberCell cell4;
        private MemberCell cell5;
        private MemberCell cell6;

        void Start()
        {
            initUI();
        }
    
        private void initUI()
        {
            UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS2", "head"), 0, -3);
            num1 = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS2", "5"), -21, -3);
            num2 = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS2", "7"), 21, -3);

            // The x offsets mirror each other (-480/480, -311/311, -141/141), which leaves a gap
            // around the head image at x 0.
            cell1 = UICreate.create<MemberCell>(this.gameObject, -480, 0);
            cell2 = UICreate.create<MemberCell>(this.gameObject, -311, 0);
            cell3 = UICreate.create<MemberCell>(this.gameObject, -141, 0);
            cell4 = UICreate.create<MemberCell>(this.gameObject, 141, 0);
            cell5 = UICreate.create<MemberCell>(this.gameObject, 311, 0);
            cell6 = UICreate.create<MemberCell>(this.gameObject, 480, 0);
        }
    }
}
