/*
 * A small suit-intro dialog with a localized title and body text. Its only exit is an OK button
 * that destroys it.
 */
using AssemblyCSharp;
using UnityEngine;

public class SuitintroductionPanel : SubWindow
{
    protected override void OnStart()
    {
        // Depth is set before the UI is built.
        this.z = -550;
        this.InitUI();
    }

    public override void destroy()
    {
        // Unused assets are unloaded before the base teardown.
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        setSize(490, 280);
        // The standard close button is hidden, so OKbtn is the only way to close the dialog.
        this.btnClose.gameObject.SetActive(false);
        // Two lookups: the text found for 310302 is itself used as the key for the title.
        this.abt = LanUtil.getValue(LanUtil.getValue(310302));
        updateReaderQ(3450);
        Button button = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310108)), 253, -175, 154, 56, 28);
        button.name = "OKbtn";
        button.setDepth(2);
        button.setSize(150, 50);
        button.onClick = new UIEventListener.VoidDelegate(this.OnBtnClick);
        UISprite board = UICreate.createUISprite(content, "board10", 246f, -46f, null, null);
        board.SetDimensions(460, 195);
        UILabel introLabel = UICreate.createLabelType(base.gameObject, "", 101020, 20, -24, 450, 24, 20);
        introLabel.pivot = UIWidget.Pivot.TopLeft;
        // ResizeHeight lets the label grow downward from its top-left pivot to fit the text.
        introLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        introLabel.transform.localPosition = new Vector3(20f, -24f);
        introLabel.depth = 2;
        introLabel.spacingY = 7;
        introLabel.text = LanUtil.getValue(310303);
    }

    private void OnBtnClick(GameObject go)
    {
        this.destroy();
    }
}
