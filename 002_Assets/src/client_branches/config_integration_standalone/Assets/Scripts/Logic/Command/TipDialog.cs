/*
 * Modal prompt dialog kept as a single static instance. Show closes any open dialog, creates a new
 * one under the top camera and stores its text, button labels and callbacks on it. Unity runs
 * Start before the object's first update, so the UI built there reads those stored fields. Any
 * click on a button or on the close icon plays the click sound, runs that button's callback if it
 * has one, resets the static style and destroys the dialog.
 */
using UnityEngine;
using Ionic.Zlib;

public class TipDialog : MonoBehaviour
{
    public const int WIN_UPDATE_RESOURCE_BG = 1;
    public const int WIN_UPDATE_RESOURCE = 2;
    public static class STYLE { public const int TWO_BUTTON = 2; }  // Show 的 btnNum

    private const int DIALOG_W = 490;
    private const int DIALOG_H = 340;

    /// <summary>
    /// This is static, so it holds the t of the most recent Show call even after the dialog closes.
    /// </summary>
    public static int type;
    private int btnNum = 0;
    private static TipDialog instance;

    private UISprite dialogBg;
    private UILabel tipLbl;
    private Button btn1;
    private Button btn2;
    private UISprite btnClose;   

    private VoidCallback btnCallBack1;
    private VoidCallback btnCallBack2;

    private string dialogTip;
    private string btnLabel1;
    private string btnLabel2;
    /// <summary>
    /// Start reads this static value: set it to 1 before the dialog's Start runs to get the close
    /// icon and the centred tip. Every click resets it to 0.
    /// </summary>
    public static int style = 0;

    void Start()
    {
        name = "TipDialog";
        // A high depth and a fixed starting render queue of 4010 set where this panel draws
        // relative to other NGUI panels.
        UIPanel panel = gameObject.AddComponent<UIPanel>();
        panel.depth = 1500;
        panel.renderQueue = UIPanel.RenderQueue.StartAt;
        panel.startingRenderQueue = 4010;

        // A collider the size of the screen catches touches so they do not reach objects behind
        // the dialog.
        BoxCollider box = gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(Screen.width, Screen.height, 1);


        dialogBg = UICreate.createUISprite(gameObject, "window_bg2", 0, -13, null, MyUISettings.atlasAutoUpdate);
        dialogBg.SetDimensions(DIALOG_W, 314);
        dialogBg.depth = -1;

        //标题
        UISprite title = UICreate.createUISprite(gameObject, "window_title1", 0, 142, null, MyUISettings.atlasAutoUpdate);
        title.depth = 1;
        title.SetDimensions(554, 40);
        UISprite title2 = UICreate.createUISprite(gameObject, "window_title2", 0, -179, null, MyUISettings.atlasAutoUpdate);
        title2.depth = 1;
        title2.SetDimensions(515, 20);


        UISprite board = UICreate.createUISprite(gameObject, "board2", 0, 0, null, MyUISettings.atlasAutoUpdate);
        board.SetDimensions(DIALOG_W - 40, DIALOG_H - 140);

        //提示
        UILabel lable = UICreate.createNormalLabel(gameObject, "[46505a]" + Lang.getValue("107479"), -59, 128, 100, 30);
        lable.SetDimensions(200, 50);
        lable.fontSize = 24;
        lable.depth = 2;
        lable.effectStyle = UILabel.Effect.None;
        // Labels without a bitmap font get the Heiti font when it is available and the asset font
        // otherwise. The tip label and the buttons use the same fallback.
        if (lable.bitmapFont == null)
        {
            if (MyUISettings.HeitiFont != null)
            {
                lable.ambigiousFont = MyUISettings.HeitiFont;
            }
            else
            {
                lable.ambigiousFont = MyUISettings.assetFont;
            }
        }


        //tip
        tipLbl = UICreate.createLabel(gameObject, dialogTip);
        tipLbl.pivot = UIWidget.Pivot.TopLeft;
        tipLbl.color = new Color(60 / 255f, 100 / 255f, 110 / 255f, 1f);
        tipLbl.SetDimensions(DIALOG_W - 80, DIALOG_H);
        tipLbl.overflowMethod = UILabel.Overflow.ResizeHeight;
        tipLbl.fontSize = 24;
        tipLbl.spacingY = 5;
        tipLbl.effectStyle = UILabel.Effect.None;

        tipLbl.transform.localPosition = new Vector3(-203, 64, 0);
        tipLbl.depth = 1;

        if (tipLbl.bitmapFont == null)
        {
            if (MyUISettings.HeitiFont != null)
            {
                tipLbl.ambigiousFont = MyUISettings.HeitiFont;
            }
            else
            {
                tipLbl.ambigiousFont = MyUISettings.assetFont;
            }
        }

        // With two buttons the offset is -100, so button 1 sits at x = 100 and button 2 at x =
        // -100. With one button it stays at x = 0.
        int offset = btnNum == 2 ? - 100 : 0;
        btn1 = UICreate.createButton(gameObject, "[82460a]" + btnLabel1, 153, 54, 154, 56, 28);
        btn1.name = "Button1";
		btn1.styleName = "ButtonAuto";
        btn1.transform.localPosition = new Vector3(- offset, -135, 0);
        btn1.effectStyle(UILabel.Effect.None, Color.white);
        btn1.setDepth(2);
        btn1.onClick = OnButtonClick;
        btn1.atlas = MyUISettings.atlasAutoUpdate;
        

        if (btnNum == 2)
        {
            btn2 = UICreate.createButton(gameObject, "[3c646e]" + btnLabel2, 153, 54, 154, 56, 28);
            btn2.onClick = OnButtonClick;
            btn2.effectStyle(UILabel.Effect.None,Color.white);
            btn2.name = "Button2";
            btn2.styleName = "ButtonAutoTipno";
            btn2.setDepth(2);
            btn2.transform.localPosition = new Vector3(offset, -135, 0);
            btn2.atlas = MyUISettings.atlasAutoUpdate;
        }

        if (style == 1)
        {
            // Style 1 moves the tip to the centre and adds a close icon at (215, 140), which is
            // half the dialog size minus 30 on each axis. Its name "close" matches no case in
            // OnButtonClick, so it only closes the dialog.
            tipLbl.transform.localPosition = new Vector3(0, 80, 0);
            btnClose = UICreate.createUISprite(gameObject, "close_press", DIALOG_W / 2 - 30, DIALOG_H / 2 - 30, OnButtonClick, MyUISettings.atlasAutoUpdate);
            btnClose.gameObject.name = "close";
            btnClose.depth = 2;
        }

        // The button labels may not exist yet right after creation, so setFont is retried every
        // 0.1 s until it can set them.
        InvokeRepeating("setFont", 0.1f, 0.1f);
    }

    /// <summary>
    /// Repeating stops as soon as button 1 has a label. Button 2's font is set only if its label is
    /// also ready in that same call.
    /// </summary>
    private void setFont()
    {
        if (btn1 != null && btn1.label != null)
        {
            if (btn1.label.bitmapFont == null)
            {
                if (MyUISettings.HeitiFont != null)
                {
                    btn1.label.ambigiousFont = MyUISettings.HeitiFont;
                }
                else
                {
                    btn1.label.ambigiousFont = MyUISettings.assetFont;
                }
            }
            CancelInvoke("setFont");
        }

        if (btn2 != null && btn2.label != null)
        {
            if (btn2.label.bitmapFont == null)
            {
                if (MyUISettings.HeitiFont != null)
                {
                    btn2.label.ambigiousFont = MyUISettings.HeitiFont;
                }
                else
                {
                    btn2.label.ambigiousFont = MyUISettings.assetFont;
                }
            }

        }
    }

    void OnButtonClick(GameObject go)
    {

        AudioUtil.playClickBtnSound();

        switch (go.name)
        {
            case "Button1":
                if (btnCallBack1 != null) btnCallBack1.Invoke();
                break;
            case "Button2":
                if (btnCallBack2 != null) btnCallBack2.Invoke();
                break;
        }
        // style is static, so it is cleared here to keep the next dialog from inheriting the close
        // icon.
        style = 0;
        destory();
    }

    /// <summary>
    /// Passing btnLbl1 "Sure" or btnLbl2 "Cancel", including by default, swaps in localized text.
    /// The dialog gets two buttons when a second callback is given or btnNum is 2; any other btnNum
    /// gives one button.
    /// </summary>
    public static void Show(string tip, VoidCallback btnCallBack1, VoidCallback btnCallBack2 = null, string btnLbl1 = "Sure", string btnLbl2 = "Cancel", int btnNum = 0, int t = 0)
    {
        if (btnLbl1 == "Sure") btnLbl1 = Lang.getValue("10008");
        if (btnLbl2 == "Cancel") btnLbl2 = Lang.getValue("10016");
        ActivityIndicatorPrefab.Hide();
        // Only one dialog exists at a time. The previous one is destroyed before the new one is
        // created, and its callbacks are not run.
        destory();
        instance = UICreate.create<TipDialog>(DataUtils.TopCamera, 0, 0, 0);
        instance.gameObject.transform.localPosition = new Vector3(0, 0, -500);
        instance.dialogTip = tip;
        instance.btnLabel1 = btnLbl1;
        instance.btnLabel2 = btnLbl2;
        instance.btnCallBack1 = btnCallBack1;
        instance.btnCallBack2 = btnCallBack2;
        type = t;
        if (btnCallBack2 != null || btnNum == 2) instance.btnNum = 2;
    }

    public static bool IsOpen()
    {
        return instance != null;
    }
    
    /// <summary>
    /// Does nothing when no dialog is open. Otherwise it destroys the dialog object and clears the
    /// instance, so IsOpen then returns false.
    /// </summary>
    public static void destory()
    {
        if (instance != null)
        {
            GameObject.Destroy(instance.gameObject);
            instance = null;
        }
    }
}
