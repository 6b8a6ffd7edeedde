/*
 * Shows one shared popup with a title, a multi-line description and an OK button. GetInstance
 * creates the component on a new GameObject on the first call and returns that same instance
 * afterwards. ShowWindow also keeps the texts in static fields, because the labels exist only
 * after InitUI runs from OnStart, and InitUI reads those fields. OK runs the static callback, if
 * there is one, and then closes the window.
 */
using UnityEngine;
using ProtoBuf;

public class SacrificeIntroPanel : Window {

    public static string         descString = "";
	public static string         titleString = "";
    public static string         OK_STR = LanUtil.getValue(102218);
    

	public delegate void OnButtonDidClickEventHandler();
	/// <summary>
	/// Static and replaced on every ShowWindow call; it is null when no callback is passed.
	/// </summary>
	public static OnButtonDidClickEventHandler okButtonDelegate;

    private static SacrificeIntroPanel instance;

    public UILabel titleLabel;
    public UILabel desLabel;
    public Button      okBtn;

    protected override void OnStart ()
    {
        InitUI();
    }

    void InitUI() {

        setSize(400, 371);
        setBGStyle("cellbg1");
        updateReaderQ(3400);
        // Hides the frame's close button, so the OK button is the window's own way to close it.
        btnClose.gameObject.SetActive(false);

        gameObject.name               = "SacrificeIntroPanel";

        desLabel                    = UICreate.createBlackLabel(content, "label",  0, 0, 100, 30, 20);
        desLabel.effectStyle        = UILabel.Effect.None;
        desLabel.text               = descString;
        desLabel.name               = "desLabel";
        desLabel.pivot              = UIWidget.Pivot.Center;
        desLabel.alignment          = NGUIText.Alignment.Left;
        desLabel.fontSize           = 19;
        desLabel.multiLine          = true;
        desLabel.spacingY           = 15;
        // ClampContent keeps the 364x238 area fixed and drops text that does not fit.
        desLabel.overflowMethod     = UILabel.Overflow.ClampContent;
        desLabel.SetDimensions(364, 238);
        desLabel.transform.localPosition  = new Vector3(202, -127, 0);

        titleLabel                  = UICreate.createBlackLabel(content, "", 150, 23, 100, 30, 20);
        titleLabel.name             = "Titlelabel";
        titleLabel.fontSize         = 26;
        titleLabel.text             = titleString;
        titleLabel.pivot            = UIWidget.Pivot.Center;
        titleLabel.alignment        = NGUIText.Alignment.Center;
        titleLabel.transform.localPosition = new Vector3(w / 2, 15, 0);

        okBtn              = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        // The button text comes from the shared MyAlert.OK_STR and falls back to entry 110364 when
        // that is empty, so a value set there for another alert shows here too.
        okBtn.setText(string.IsNullOrEmpty(MyAlert.OK_STR) ? LanUtil.getValue(110364) : MyAlert.OK_STR);
        okBtn.setLocation(w / 2, -280, -10);
        okBtn.setSize(154,56);
        okBtn.isClickSound = true;
        okBtn.onClick = OnOkButtonDidClick;
    }

    void OnOkButtonDidClick(GameObject obj) {

        if (okButtonDelegate != null) {
            okButtonDelegate();
        }
        destroy();
    }

    public override void destroy ()
    {
        base.destroy();
    }

    /// <summary>
    /// 显示窗口
    /// </summary>
    /// <param name="title">标题</param>
    /// <param name="desc">内容</param>
    public void ShowWindow(string title = "", string desc = "", OnButtonDidClickEventHandler _callback = null) {
        // show() runs first, and the labels may still be null at that point. The texts therefore
        // go to the static fields and only to labels that already exist.
        show();

        titleString = title;
        descString = desc;

        if(titleLabel != null) titleLabel.text = title;
        if(desLabel != null) desLabel.text = desc;
        okButtonDelegate = _callback;

    }

  

    /// <summary>
    /// 获取单例
    /// </summary>
    /// <returns></returns>
    public static SacrificeIntroPanel GetInstance() {

        if (instance == null) {
            GameObject go = new GameObject();
            instance    = go.AddComponent<SacrificeIntroPanel>();
            go.name   = "SacrificeIntroPanel";
        }

        return instance;
    }
}
