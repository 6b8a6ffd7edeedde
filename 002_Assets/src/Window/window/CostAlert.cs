/*
 * A single reusable confirm box. Show and ShowCust save the settings in fields, and refresh copies
 * them to the widgets once OnStart has built them. Button callbacks and texts are set with SetBtn1
 * and SetBtn2. On a click, the checkbox state is saved under the current type in the static
 * selectStates, the box closes if set to, and then the callback runs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 花费确认框: 说明文字, 按钮1 (确定) 和按钮2 (取消), ShowCust 时多一个勾选项;
/// 勾选状态按提示类型记在 selectStates 里
/// </summary>
public class CostAlert : SubWindow
{
	public static CostAlert instance;
	/// <summary>
	/// Static, so a type's checkbox state outlives each box and is read again the next time that
	/// type opens.
	/// </summary>
	public static Dictionary<CostAlertType, bool> selectStates = new Dictionary<CostAlertType, bool> ();

	public int depth;
	private CostAlertType type;
	private string text = "";
	private string checkText;
	private int textHeight = 150;
	private int fontSize = 24;
	/// <summary>
	/// Slot 0 is button 1 and slot 1 is button 2; a null slot means no callback.
	/// </summary>
	private UIEventListener.VoidDelegate[] btnClick = new UIEventListener.VoidDelegate[2];
	private string[] btnText = { LanUtil.getValue (105104), LanUtil.getValue (105105) };
	private bool[] btnClose = { true, true };
	private UIEventListener.VoidDelegate closeClick;
	private UILabel label;
	private Button[] buttons;
	private CheckBox checkBox;

	public static CostAlert GetInstance ()
	{
		if (instance == null) {
			GameObject go = new GameObject ("CostAlert");
			instance = go.AddComponent<CostAlert> ();
		}
		return instance;
	}

	protected override void OnStart ()
	{
		setSize (460, 300);
		label = UICreate.createLabel (content, "", 230, -100, 400, textHeight, fontSize);
		label.pivot = UIWidget.Pivot.Center;
		label.overflowMethod = UILabel.Overflow.ShrinkContent;
		buttons = new Button[2];
		for (int i = 0; i < 2; i++) {
			buttons [i] = UICreate.createButton (content, "", 130 + i * 200, -190);
			// The button's name is its slot number, and onBtnClick parses it back to find which
			// button was clicked.
			buttons [i].name = i.ToString ();
			buttons [i].onClick = onBtnClick;
			buttons [i].setDepth (2);
		}
		checkBox = UICreate.createCheckBox (content, "", 60, -140);
		// refresh is called here because Show or SetBtn may have run before the widgets existed,
		// and refresh does nothing while label is null.
		refresh ();
	}

	// 显示: 类型, 说明文字, 是否带 (无文字的) 勾选项, 文字高, 字号
	public void Show (CostAlertType type, string content, bool showCheck, int height, int fontSize)
	{
		// showCheck true passes an empty check text, which still shows the checkbox; false passes
		// null, which hides it.
		open (type, content, showCheck ? "" : null, height, fontSize, false);
	}

	// 显示带勾选项 (checkText) 的提示, isSelect 为勾选项的初始状态
	public void ShowCust (CostAlertType type, string content, string checkText, int height, bool isSelect)
	{
		open (type, content, checkText, height, fontSize, isSelect);
	}

	private void open (CostAlertType type, string content, string checkText, int height, int fontSize, bool isSelect)
	{
		this.type = type;
		text = content;
		this.checkText = checkText;
		textHeight = height;
		this.fontSize = fontSize;
		if (checkText != null)
			selectStates [type] = isSelect;
		refresh ();
		show ();
	}

	private void refresh ()
	{
		if (label == null)
			return;
		// A depth of 0 or less leaves the parent depth as it is.
		if (depth > 0)
			setParentDepth (depth);
		label.text = text;
		label.fontSize = fontSize;
		label.SetDimensions (400, textHeight);
		for (int i = 0; i < 2; i++) {
			buttons [i].setText (btnText [i]);
			// Button 1 always shows; button 2 shows only when it has a callback.
			buttons [i].gameObject.SetActive (btnClick [i] != null || i == 0);
		}
		checkBox.gameObject.SetActive (checkText != null);
		checkBox.setText (checkText);
		checkBox.Selected = selectStates.ContainsKey (type) && selectStates [type];
	}

	private void onBtnClick (GameObject go)
	{
		int i = int.Parse (go.name);
		// The checkbox state is saved before destroy, while checkBox still exists.
		if (checkText != null)
			selectStates [type] = checkBox.Selected;
		// The box closes before the callback runs, so a callback that opens another box gets a new
		// instance once OnDestroy has cleared this one.
		if (btnClose [i])
			destroy ();
		if (btnClick [i] != null)
			btnClick [i] (go);
	}

	public override void onClose (GameObject go)
	{
		base.onClose (go);
		if (closeClick != null)
			closeClick (go);
	}

	// 按钮1: 回调, 文字 (空则用默认), 点后是否关窗
	public void SetBtn1 (UIEventListener.VoidDelegate onClick, string text = "", bool close = true)
	{
		setBtn (0, onClick, text, close);
	}

	public void SetBtn2 (UIEventListener.VoidDelegate onClick, string text = "", bool close = true)
	{
		setBtn (1, onClick, text, close);
	}

	private void setBtn (int i, UIEventListener.VoidDelegate onClick, string text, bool close)
	{
		btnClick [i] = onClick;
		if (!string.IsNullOrEmpty (text))
			btnText [i] = text;
		btnClose [i] = close;
		refresh ();
	}

	public void SetBtnClose (UIEventListener.VoidDelegate onClick)
	{
		closeClick = onClick;
	}

	public void OnDestroy ()
	{
		if (instance == this)
			instance = null;
	}
}
