/*
 * Main window for the peak battle mode. OnStart hides content and loads a full-size background
 * image, and initUI runs only when that image finishes loading. initUI builds three tab buttons
 * and the SchemePanel. All three tabs share onChange, which marks the clicked tab selected and the
 * other two unselected by editing the first two children of each tab. destroy also asks
 * LoadManager to remove the peakVS resource.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 巅峰之战窗口
/// </summary>
public class PeakVSWindow : Window
{
    private AtlasButton btnSelft;
    private AtlasButton btnOther;
    private AtlasButton btnScheme;
    private MyTeamPanel myTeamPanel;
    private OtherTeamPanel otherTeamPanel;
    private SchemePanel schemePanel;

    protected override void OnStart()
    {
        setSize(1100, 621);
        content.gameObject.SetActive(false);
        SimpleBg img = UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath("peakVS/window_bg.png"), 550, -310);
        img.depth = -1;
        // initUI is deferred to the load callback, and the string it receives there is not read.
        img.loadOverFun = initUI;
    }

    private void initUI(string str)
    {
        // The close button is moved to x 1080, near the right edge of the 1100-wide window.
        btnClose.gameObject.SetActive(true);
        btnClose.transform.localPosition = new Vector3(1080, -33, 0);

        // All three tabs start as tab_1, 147 wide, at x 104, 257 and 409, so they are about 153
        // apart, six pixels more than their width.
        btnSelft = UICreate.createAtlasBtn(content, UrlManager.ModuleAtlasPath("peakVS", "tab_1"), "", 104, -30, 147, 48);
        UILabel lblSelect = UICreate.createNormalLabel(btnSelft.gameObject, LanUtil.getValue(310712), -45, 2, 150, 30, 23);
        lblSelect.depth = 3;
        btnSelft.onClick = onChange;

        btnOther = UICreate.createAtlasBtn(content, UrlManager.ModuleAtlasPath("peakVS", "tab_1"), "", 257, -30, 147, 48);
        UILabel lblUnSelect = UICreate.createNormalLabel(btnOther.gameObject, LanUtil.getValue(310713), -45, 2, 150, 30, 23);
        lblUnSelect.depth = 3;
        // needStyle is cleared on the second and third tabs but left unchanged on the first.
        btnOther.needStyle = false;
        btnOther.onClick = onChange;

        btnScheme = UICreate.createAtlasBtn(content, UrlManager.ModuleAtlasPath("peakVS", "tab_1"), "", 409, -30, 147, 48);
        UILabel lblUnSelect2 = UICreate.createNormalLabel(btnScheme.gameObject, LanUtil.getValue(310714), -45, 2, 150, 30, 23);
        lblUnSelect2.depth = 3;
        btnScheme.needStyle = false;
        btnScheme.onClick = onChange;

        schemePanel = UICreate.create<SchemePanel>(content, 550, -301);
    }

    /// <summary>
    /// Example: clicking btnOther selects it, then deselects btnSelft and btnScheme. Each branch
    /// compares against one specific button, so exactly one branch runs for a tab click.
    /// </summary>
    private void onChange(GameObject g)
    {
        setSelected(g, true);
        if (g == btnSelft.gameObject)
        {
            setSelected(btnOther.gameObject, false);
            setSelected(btnScheme.gameObject, false);
        }
        if (g == btnOther.gameObject)
        {
            setSelected(btnSelft.gameObject, false);
            setSelected(btnScheme.gameObject, false);
        }
        if (g == btnScheme.gameObject)
        {
            setSelected(btnOther.gameObject, false);
            setSelected(btnSelft.gameObject, false);
        }
    }

    /// <summary>
    /// Assumes child 0 of the tab carries a UILabel and child 1 a UIAtlasSimpleBg. If either is
    /// missing, GetComponent returns null and the property access throws.
    /// </summary>
    private void setSelected(GameObject target, bool s)
    {
        if (s)
        {
            // Selected state: the font grows from 23 to 25, the label moves to (-49, 7), and the
            // background switches to tab_2 at its native pixel size, raised 3 pixels.
            target.transform.GetChild(0).GetComponent<UILabel>().fontSize = 25;
            target.transform.GetChild(0).GetComponent<UILabel>().transform.localPosition = new Vector3(-49, 7);
            target.transform.GetChild(1).GetComponent<UIAtlasSimpleBg>().spriteName = "tab_2";
            target.transform.GetChild(1).GetComponent<UIAtlasSimpleBg>().MakePixelPerfect();
            target.transform.GetChild(1).GetComponent<UIAtlasSimpleBg>().transform.localPosition = new Vector3(0, 3);
        }
        else
        {
            // Unselected state: font 23 at (-45, 2), which matches the labels as created in
            // initUI, with tab_1 back at the origin.
            target.transform.GetChild(0).GetComponent<UILabel>().fontSize = 23;
            target.transform.GetChild(0).GetComponent<UILabel>().transform.localPosition = new Vector3(-45, 2);
            target.transform.GetChild(1).GetComponent<UIAtlasSimpleBg>().spriteName = "tab_1";
            target.transform.GetChild(1).GetComponent<UIAtlasSimpleBg>().MakePixelPerfect();
            target.transform.GetChild(1).GetComponent<UIAtlasSimpleBg>().transform.localPosition = Vector3.zero;
        }
    }

    public override void destroy()
    {
        base.destroy();
        // After the base teardown, the peakVS entry is removed from LoadManager using its
        // ModelPath key.
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("peakVS", "uiatlas"));
    }
}
