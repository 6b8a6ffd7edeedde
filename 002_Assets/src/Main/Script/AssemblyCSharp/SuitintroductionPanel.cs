using AssemblyCSharp;
using UnityEngine;

public class SuitintroductionPanel : SubWindow
{
    protected override void OnStart()
    {
        this.z = -550;
        this.InitUI();
    }

    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        setSize(490, 280);
        this.btnClose.gameObject.SetActive(false);
        this.abt = LanUtil.getValue(LanUtil.getValue(310302));
        updateReaderQ(3450);
        Button button = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310108)), 253, -175, 154, 56, 28);
        button.name = "OKbtn";
        button.setDepth(2);
        button.setSize(150, 50);
        button.onClick = new UIEventListener.VoidDelegate(this.OnBtnClick);
        UISprite uISprite = UICreate.createUISprite(content, "board10", 246f, -46f, null, null);
        uISprite.SetDimensions(460, 195);
        UILabel uILabel = UICreate.createLabelType(base.gameObject, "", 101020, 20, -24, 450, 24, 20);
        uILabel.pivot = UIWidget.Pivot.TopLeft;
        uILabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        uILabel.transform.localPosition = new Vector3(20f, -24f);
        uILabel.depth = 2;
        uILabel.spacingY = 7;
        uILabel.text = LanUtil.getValue(310303);
    }

    private void OnBtnClick(GameObject go)
    {
        this.destroy();
    }
}
