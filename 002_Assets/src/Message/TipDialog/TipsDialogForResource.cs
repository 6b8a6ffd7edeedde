/*
 * Shows a single modal resource-update dialog with one or two buttons. Show destroys any previous
 * dialog, creates this component under the "Anchor" object and fills its text, labels and
 * callbacks. Unity's Start then runs later and builds the widgets from those fields, so anything
 * Start reads, including the static style, must be set before that frame. A click runs the
 * matching callback, resets style and destroys the dialog. Only one instance is tracked at a time
 * through the static instance field.
 */
using UnityEngine;

public class TipsDialogForResource : MonoBehaviour
{
    public const int WIN_UPDATE_RESOURCE_BG = 1;
    public const int WIN_UPDATE_RESOURCE = 2;
    private const int DIALOG_W = 490;
    private const int DIALOG_H = 340;
    private static TipsDialogForResource instance;
    public static int style = 0;

    private UISprite dialogBg;
    private UILabel tipLbl;
    private Button btn1;
    private Button btn2;
    private VoidCallback btnCallBack1;
    private VoidCallback btnCallBack2;
    private string dialogTip;
    private string btnLabel1;
    private string btnLabel2;
    public static int type;
    private UISprite btnClose;
    private int btnNum = 0;

    void Start()
    {
        this.name = "TipsDialogForResource";

        UIPanel pl = gameObject.AddComponent<UIPanel>();
        pl.depth = 1500;
        pl.renderQueue = UIPanel.RenderQueue.StartAt;
        pl.startingRenderQueue = 4010;
        // A collider the size of the screen covers the whole view while the dialog is open.
        BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.size = new Vector3(Screen.width, Screen.height, 1f);

        dialogBg = UICreate.createUISprite(gameObject, "window_bg", 0, 0, null,MyUISettings.atlasAutoUpdate);
        dialogBg.SetDimensions(DIALOG_W, DIALOG_H);
        dialogBg.depth = 0;

        tipLbl = UICreate.createLabel(gameObject, dialogTip, 0, 0, 100, 30, 20);
        tipLbl.pivot = UIWidget.Pivot.Top;
        tipLbl.SetDimensions(430, DIALOG_H);
        tipLbl.overflowMethod = UILabel.Overflow.ResizeHeight;
        tipLbl.fontSize = 30;
        tipLbl.spacingY = 5;
        tipLbl.transform.localPosition = new Vector3(0, 64, 0);
        tipLbl.depth = 1;
        // Without a bitmap font, the first loaded Font is used. Because the code indexes the first
        // result, at least one Font must be loaded.
        if (tipLbl.bitmapFont == null)
        {
            Object[] objects = Resources.FindObjectsOfTypeAll(typeof(Font));
            tipLbl.ambigiousFont = objects[0] as Font;
        }

        // With two buttons, Button1 sits at x -70 and Button2 at +70. With one button, Button1 is
        // centred.
        int offset = btnNum == 2 ? -70 : 0;
        btn1 = UICreate.createButton(gameObject, btnLabel1, 0, 0, 154, 56, 28);

        btn1.name = "Button1";
        btn1.transform.localPosition = new Vector3(offset, -131, 0);
        btn1.setDepth(2);
        btn1.onClick = this.OnButtonClick;
        btn1.atlas = MyUISettings.atlasAutoUpdate;

        if (btnNum == 2)
        {
            btn2 = UICreate.createButton(gameObject, btnLabel2, 0, 0, 154, 56, 28);
            btn2.onClick = this.OnButtonClick;
            btn2.name = "Button2";
            btn2.setDepth(2);
            btn2.transform.localPosition = new Vector3(-offset, -131, 0);
            btn2.atlas = MyUISettings.atlasAutoUpdate;
        }

        // Style 1 moves the text up and adds a close sprite. Its name "close" matches no case in
        // OnButtonClick, so tapping it only closes the dialog.
        if (style == 1)
        {
            tipLbl.transform.localPosition = new Vector3(0, 80, 0);
            btnClose = UICreate.createUISprite(gameObject, "close_press", 215, 140, OnButtonClick,MyUISettings.atlasAutoUpdate);
            btnClose.gameObject.name = "close";
            btnClose.depth = 2;
        }
        pl.startingRenderQueue = 3580;
        // Button labels may not exist yet, so fonts are fixed every 0.1 s. Polling stops once
        // Button1's label is found, and Button2 is handled on the same tick if it is present.
        InvokeRepeating("setFont", 0.1f, 0.1f);
    }

    private void setFont()
    {
        if (btn1 != null && btn1.label != null)
        {
            if (btn1.label.bitmapFont == null)
            {
                Object[] objects = Resources.FindObjectsOfTypeAll(typeof(Font));
                btn1.label.ambigiousFont = objects[0] as Font;
            }
            CancelInvoke("setFont");
        }

        if (btn2 != null && btn2.label != null)
        {
            if (btn2.label.bitmapFont == null)
            {
                Object[] objects = Resources.FindObjectsOfTypeAll(typeof(Font));
                btn2.label.ambigiousFont = objects[0] as Font;
            }
        }
    }

    /// <summary>
    /// The click is routed by GameObject name. Any click, matched or not, resets style to 0 and
    /// destroys the dialog.
    /// </summary>
    private void OnButtonClick(GameObject go)
    {
        AudioUtil.playClickBtnSound();
        switch (go.name)
        {
            case "Button1":
            if (btnCallBack1 != null) btnCallBack1();
            break;

            case "Button2":
            if (btnCallBack2 != null) btnCallBack2();
            break;
        }
        style = 0;
        destory();
    }

    /// <summary>
    /// Two buttons are shown when a second callback is given or btnNum is 2. Otherwise only Button1
    /// appears. The label strings default to empty, and t is stored in the static type.
    /// </summary>
    public static void Show(string tip, VoidCallback btnCallBack1, VoidCallback btnCallBack2 = null, string btnLbl1 = "", string btnLbl2 = "", int btnNum = 0, int t = 0)
    {
        ActivityIndicatorPrefab.Hide();
        destory();
        instance = UICreate.create<TipsDialogForResource>(GameObject.Find("Anchor"),0,0,0);
        instance.gameObject.transform.localPosition = new Vector3(0, 0, -320);
        instance.dialogTip = tip;
        instance.btnLabel1 = btnLbl1;
        instance.btnLabel2 = btnLbl2;
        instance.btnCallBack1 = btnCallBack1;
        instance.btnCallBack2 = btnCallBack2;
        type = t;
        if (btnCallBack2 != null || btnNum == 2) instance.btnNum = 2;
    }

    /// <summary>
    /// This returns true from Show until destory clears the instance.
    /// </summary>
    public static bool IsOpen()
    {
        if (instance != null)
        {
            return true;
        }
        return false;

    }

    /// <summary>
    /// Unity destroys the object at the end of the frame. The reference is cleared at once, so a
    /// Show straight after it builds a fresh dialog.
    /// </summary>
    public static void destory()
    {
        if (instance != null)
        {
            Destroy(instance.gameObject);
            instance = null;
        }
    }
}
