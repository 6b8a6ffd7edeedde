/*
 * Shows a hint window after automatic soul devouring. It displays SoulManager's count and, when it
 * is positive, its exp, and has one button that closes the window.
 */
using UnityEngine;

/// <summary>
/// 魂灵自动吞噬 魂晶提示弹窗
/// </summary>
public class SoulAutoEatMsgWindow : HintWindow
{
    protected override void OnStart()
    {
        // hideBg is set before initUI builds the content.
        hideBg = true;

        gameObject.name = "SoulAutoEatMsgWindow";

        initUI();
    }

    private void initUI()
    {
        SimpleBg bg = UICreate.createSimpleBg(content,
            UrlManager.GetImagesPath("bg/bg_fqts3.png"),0,0,0,0);
        bg.setSize(850, 356);

        UILabel labCount = UICreate.createLabel(bg.gameObject,
            SoulManager.GetInstance().count.ToString(), -130, -25, 100, 30, 35);
        // After the pivot is centred, the position is set again so the count label is centred on
        // (-130, -25).
        labCount.pivot = UIWidget.Pivot.Center;
        labCount.transform.localPosition = new Vector2(-130, -25);

        // The exp line appears only for a positive exp, formatted into language entry 105220.
        if (SoulManager.GetInstance().exp > 0)
        {
            UILabel labExp = UICreate.createLabel(bg.gameObject,
                string.Format(LanUtil.getValue("105220"), SoulManager.GetInstance().exp),
                0, -60, 100, 30, 20);
            labExp.pivot = UIWidget.Pivot.Center;
            labExp.transform.localPosition = new Vector2(0, 60);
        }
        Button btnCancel = UICreate.createButton(content,
           LanUtil.getValue(105223), 0, -140, 154, 56, 28);
        btnCancel.setDepth(1);
        // The button is the only close path added here; it goes through destroy, which defers to
        // HintWindow.
        btnCancel.onClick = CloseWindow;
    }

    void CloseWindow(GameObject go)
    {
        destroy();
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }

    public override void destroy()
    {
        base.destroy();
    }
}
