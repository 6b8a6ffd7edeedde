/*
 * Shows a confirm popup with a "do not show again" check box, keyed by an id string such as the
 * constants below. showPopup skips the window and calls the OK callback at once when tipsDic2
 * holds true for that id. Otherwise it shows one shared window and pushes the text and callbacks
 * into it. Pressing OK stores the check box state under the id before calling back, so a ticked
 * box stops later popups with that id for as long as the static dictionary lives.
 */
using UnityEngine;
using System.Collections.Generic;

public class NoMoreTipsWindow : Window
{
    public const string PLANEATTAINEDSOUL = "planeAttainedSoul";
    public const string INTENSIFY_EQUIP = "intensifyEquip";
    public const string OnKeyIntensify = "OnKeyIntensify";
    public const string INHERIT_EQUIP = "InheritEquip";
    public const string WASH_EQUIP = "washEquip";
    public const string VOLUME_WASH_EQUIP = "volumeWashEquip";
    public const string DIVINE_NOTICE = "divineNotice";
    public const string WORLD_MINI_MAP = "worldMiniMap";
    public const string WELFARE_EXPRESTORE = "welfareExpRestore";
    public const string FACTION_WAR_EXIT_SCENE = "factionWarExitScene";
    public const string FUBEN_REVEIVE = "bubenReveive";
    public const string PK_MODE = "pkMode";
    public const string DIVINE_REFRESH = "divineRefresh";
    public const string PACK_COPPER_NOT_ENOUGH = "pack_copper_not_enough";
    public const string SACRIFICE_BIND_GOLD_NOTENOUGH = "SacrificeBindGoldNotEnough";
    public const string WINGLVLUP = "WingLvlUp";
    public const string TRIAL_TASK = "TrialTask";
    public const string AREA_LEFTTIME = "arealefttime";
    public const string AREA_COOLTIME = "cooltime";
    public const string TALISMAN_UPGRADE = "talismanUpgrade";
    public const string TALISMAN_SOUL ="talismanSoul";
    private static NoMoreTipsWindow instance;
    public delegate void OKCallback();

    public delegate void CancelCallback2();

    protected static Button _btnCancel;
    protected static Button _btnOk;
    private static UILabel _txtInfo;

    private static CheckBox _checkBox;

    private static bool _boxShow;

    protected static OKCallback _okCallBack;
    protected static CancelCallback2 _cancelCallBack;
    /// <summary>
    /// Must be true before the window is built for the cancel button to appear; destroy resets it
    /// to false.
    /// </summary>
    public static bool canCancel = false;
    /// <summary>
    /// Maps each id to whether the box was ticked when OK was pressed; only onBtnOk writes to it.
    /// </summary>
    public static Dictionary<string, bool> tipsDic2 = new Dictionary<string, bool>();
    private static string currID = "";
    private static string des = "";
    private static string boxStr = LanUtil.getValue("100205");
    private static UILabel titlelabel;
    private static string titleStr = "";
    protected override void OnStart()
    {
        z = -100;
        name = "NoMoreTipsWindow";
        setSize (350, 220);
        setBGStyle("cellbg1");
        init();
        isDispose = false;
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        updateReaderQ(3510);
        setLocation(-w / 2, h / 2, -400);
    }
    /// <summary>
    /// Reads the static des, titleStr, boxStr, _boxShow and canCancel, so a window built after
    /// showPopup set them still shows the right text.
    /// </summary>
    private void init()
	{
        _txtInfo = UICreate.createBlackLabel(content, "label", 0, 0, 100, 30,20);
        _txtInfo.text = des;
        _txtInfo.name = "_txtInfoLabel";
        _txtInfo.pivot = UIWidget.Pivot.Center;
        _txtInfo.alignment = NGUIText.Alignment.Center;
        _txtInfo.fontSize = 22;
        _txtInfo.multiLine = true;
        _txtInfo.overflowMethod = UILabel.Overflow.ShrinkContent;
        _txtInfo.spacingY = 15;
        _txtInfo.SetDimensions(310, 100);
        _txtInfo.transform.localPosition = new Vector3(175, -40, 0);
        _checkBox = UICreate.createCheckBox(content, "checkbox",0,0);
        _checkBox.setLocation(52, -85, 0);
        _checkBox.transform.localScale = new Vector3(120, 22,0);
        _checkBox.setText(boxStr);
        _checkBox.gameObject.SetActive(_boxShow);
        _btnCancel = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        _btnCancel.setText(LanUtil.getValue("100204"));
        _btnCancel.setLocation(240, -133, -10);
        _btnCancel.setSize(104, 52);
        _btnCancel.isClickSound = true;
        _btnCancel.onClick = onBtnCancel;
        _btnCancel.gameObject.SetActive(canCancel);
        _btnOk = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        _btnOk.setText(LanUtil.getValue("100203"));
        _btnOk.setLocation(175, -133, -10);
        _btnOk.setSize(104, 52);
        _btnOk.isClickSound = true;
        _btnOk.onClick = onBtnOk;

        titlelabel = UICreate.createBlackLabel(content, "", 175, 23, 100, 30,20);
        titlelabel.fontSize = 24;
        titlelabel.name = "Titlelabel";
        titlelabel.text = titleStr;
        titlelabel.pivot = UIWidget.Pivot.Center;
        titlelabel.alignment = NGUIText.Alignment.Center;
        titlelabel.transform.localPosition = new Vector3(175, 23, 0);
    }


    /// <summary>
    /// The setter shows or hides an existing check box at once; destroy sets it back to true.
    /// </summary>
    public static bool boxShow
    {
        get { return _boxShow; }
        set
        {
            _boxShow = value;
            if (_checkBox != null) _checkBox.gameObject.SetActive(_boxShow);
        }
    }

    private void onBtnCancel(GameObject gameObject)
    {
        if (_cancelCallBack != null)
        {
            _cancelCallBack();
        }
        destroy();
    }

    /// <summary>
    /// Records the check box only when an OK callback exists, and Cancel records nothing, so only
    /// an OK with the box ticked suppresses that id.
    /// </summary>
    private void onBtnOk(GameObject gameObject)
    {
        if (_okCallBack != null)
        {
            tipsDic2[currID] = _checkBox.Selected;
            _okCallBack();
        }

        destroy();
    }

    public static void showPopup(string id, string str, OKCallback okFunction,
        CancelCallback2 cancelFunction = null, string checkBoxStr = null,string title = "")
    {
        // An entry that is true means no window is shown and OK runs immediately. A false or
        // missing entry shows the window.
        if (tipsDic2.ContainsKey(id) &&tipsDic2[id] == true)
        {
            okFunction();
            return;
        }

        if (instance == null)
        {
            GameObject gameObject = new GameObject();
            instance = gameObject.AddComponent<NoMoreTipsWindow>();
            gameObject.name = "NoMoreTipsWindow";
        }
        // Shows first, then pushes the texts into labels that already exist; a new window reads
        // them from the statics in init instead.
        instance.callShow();
        des = str;
        titleStr = title;
        if (_txtInfo != null) _txtInfo.text = des;
        // Passing null keeps the previous box text, which destroy resets to text 100205.
        if (checkBoxStr != null) boxStr = checkBoxStr;
        if (_checkBox != null) _checkBox.setText(boxStr);
        _okCallBack = okFunction;
        _cancelCallBack = cancelFunction;
        currID = id;
        if (titlelabel != null) titlelabel.text = titleStr;
    }

    public void callShow()
    {
        show();
    }

    public override void show()
    {
        base.show();
        setLocation(-w / 2, h / 2, -400);
    }

    /// <summary>
    /// Changes the check box caption, not the message, and needs the window to be built.
    /// </summary>
    public void setDesText(string str)
    {
        _checkBox.setText(str);
    }

    /// <summary>
    /// Destroys the GameObject while instance still holds the reference. Unity reports that
    /// reference as null, so showPopup builds a new window next time.
    /// </summary>
    public override void destroy()
    {
        NoMoreTipsWindow.boxShow = true;
        NoMoreTipsWindow.canCancel = false;
        _checkBox.Selected = false;
        _okCallBack = null;
        _cancelCallBack = null;
        boxStr = LanUtil.getValue("100205");
        GameObject.Destroy(instance.gameObject);
        base.destroy();
    }
}
