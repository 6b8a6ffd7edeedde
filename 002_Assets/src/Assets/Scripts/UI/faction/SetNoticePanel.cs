/*
 * A sub-window for editing the faction notice. InitUI builds a 500x320 window with a text area and
 * confirm and cancel buttons. Confirm sends the text through the ssetNotice notification and then
 * closes; cancel only closes. destroy unloads unused assets before base teardown.
 */
using AssemblyCSharp;
using UnityEngine;

public class SetNoticePanel : NewSubWindow
{
    private Button ConfirmBtn;

    private TextArea NoticeInput;
    private string position = "-1";

    protected override void OnStart()
    {
        z = -550;
        InitUI();
    }

    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        setSize(500, 320);
        title = LanUtil.getValue(108224);

		UISprite boy = UICreate.createUISprite(content, "board2", 250f, -140f, null, null);
		boy.SetDimensions(460, 210);
        ConfirmBtn = UICreate.createButton(content, LanUtil.getValue("108119"), 328, -280,
            154, 56, 28);
        ConfirmBtn.name = "ConfirmBtn";
        ConfirmBtn.setDepth(2);
        ConfirmBtn.onClick = OnBtnClick;
	    ConfirmBtn.styleName = "ButtonSure";
        Button CancelBtn = UICreate.createButton(content, LanUtil.getValue(108225), 155, -280,
            154, 56, 28);
        CancelBtn.name = "CancelBtn";
        CancelBtn.setDepth(2);
        CancelBtn.onClick = OnBtnClick;
	    CancelBtn.styleName = "ButtonCancel";

        // The text area is attached to the window's own GameObject, not to content, and then moved
        // to (20, -40).
        NoticeInput = UICreate.createArea(gameObject, 0, 0, 450, 30);
        NoticeInput.name = "NoticeInput";
        NoticeInput.SetoverflowMethod(UILabel.Overflow.ResizeHeight);
        NoticeInput.chatLabelPivot(UIWidget.Pivot.TopLeft);
        NoticeInput.setText(LanUtil.getValue("108121"));
	NoticeInput.setLocation(20,-40);
        NoticeInput.setDepth(3);

        // This second setText replaces the text 108121 set above, so 108226 is the text shown when
        // the window opens.
        NoticeInput.setText(LanUtil.getValue(108226));

        NoticeInput.maxBytes = 90;
        NoticeInput.ishowbg = false;
        NoticeInput.SetLabPos(new Vector3(10, -10, 0));
    }

    private void OnBtnClick(GameObject go)
    {
        // Any sender other than ConfirmBtn, which here is CancelBtn, only closes the window.
        if (go.transform.name == "ConfirmBtn")
        {
            AppFacade.getInstance().SendNotification("ssetNotice", NoticeInput.getText());
            destroy();
        }
        else
        {
            destroy();
        }
    }
}
