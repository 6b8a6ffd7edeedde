/*
 * A checkbox built in Awake from a background sprite, a label and a BoxCollider. A click flips the
 * selection, or only ever selects when the box belongs to a named ButtonGroup. Each change of
 * Selected redraws the skin and fires onStateChange and onSelect. Setters that change text, size
 * or style call updateView so the collider keeps covering box and label.
 */
using UnityEngine;

/// <summary>
/// 复选框: 框图 (Style 的 styleName 样式, 选中与否换皮肤) 加文字; 点击切换选中, 同组 (groupName) 的为单选;
/// 状态变了调 onStateChange / onSelect, 点击后调 onClick
/// </summary>
public class CheckBox : MonoBehaviour
{
	public delegate void OnSelectHandler (CheckBox box, bool state);

	public UIEventListener.VoidDelegate onClick;
	public UICheckbox.OnStateChange onStateChange;
	public OnSelectHandler onSelect;
	public UISprite bg;
	public UILabel label;

	private string _styleName = "CheckBox";
	private bool _selected = false;
	private bool _isGray = false;
	private bool _isLabelLeft = false;
	private string _groupName;
	private BoxCollider box;

	void Awake ()
	{
		bg = NGUITools.AddWidget<UISprite> (gameObject);
		bg.name = "Background";
		bg.atlas = MyUISettings.atlas;
		label = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
		label.name = "Label";
		box = gameObject.AddComponent<BoxCollider> ();
		UIEventListener.Get (gameObject).onClick = onChange;
		setDepth (3);
		updateView ();
	}

	private void onChange (GameObject go)
	{
		// A gray box ignores clicks entirely: no toggle, no onClick and no sound.
		if (_isGray)
			return;
		// In a group, clicking an already selected box leaves it selected, but onClick and the
		// sound still run.
		if (_groupName == null) {
			Selected = !_selected;
		} else if (!_selected) {
			ButtonGroup.getGroup (_groupName).reset ();
			Selected = true;
		}
		if (onClick != null)
			onClick (go);
		AudioUtil.playClickBtnSound ();
	}

	// 按状态换框的皮肤, 文字放框的右边 (isLabelLeft 时放左边), 碰撞区盖住框和文字
	private void updateView ()
	{
		// The skin key comes from two flags: selected picks the selected skins, and gray picks the
		// disabled variant of either.
		bg.spriteName = Style.getValue (_styleName, _selected ? (_isGray ? "selectedDisabledSkin" : "selectedUpSkin") : (_isGray ? "disabledSkin" : "upSkin"));
		bg.MakePixelPerfect ();
		// Example: a background 20 wide and a label 100 wide give x = 15. Then w = 125, and the
		// collider centre sits at (125 - 20) / 2 = 52.5 on the label's side.
		float x = bg.width / 2f + 5;
		label.pivot = _isLabelLeft ? UIWidget.Pivot.Right : UIWidget.Pivot.Left;
		label.transform.localPosition = new Vector3 (_isLabelLeft ? -x : x, 0, 0);
		float w = bg.width + 5 + label.width;
		box.size = new Vector3 (w, Mathf.Max (bg.height, label.height), 0);
		box.center = new Vector3 ((_isLabelLeft ? -1 : 1) * (w - bg.width) / 2f, 0, 0);
	}

	public bool Selected {
		get { return _selected; }
		set {
			// Setting the same value again fires no callbacks and does not redraw.
			if (_selected == value)
				return;
			_selected = value;
			updateView ();
			if (onStateChange != null)
				onStateChange (value);
			if (onSelect != null)
				onSelect (this, value);
		}
	}

	public string groupName {
		get { return _groupName; }
		set {
			if (_groupName == value)
				return;
			// Changing group removes the box from the old group before adding it to the new one.
			// Null means no group.
			if (_groupName != null)
				ButtonGroup.getGroup (_groupName).reomve (this);
			_groupName = value;
			if (_groupName != null)
				ButtonGroup.getGroup (_groupName).add (this);
		}
	}

	public string styleName {
		get { return _styleName; }
		set { ChangeStyleName (value); }
	}

	public void ChangeStyleName (string style)
	{
		_styleName = style;
		updateView ();
	}

	public bool isLabelLeft {
		get { return _isLabelLeft; }
		set { _isLabelLeft = value; updateView (); }
	}

	public int fontSize {
		get { return label.fontSize; }
		set { setFonsize (value); }
	}

	public void setFonsize (int size)
	{
		label.fontSize = size;
		updateView ();
	}

	public void setText (string txt)
	{
		label.text = txt;
		updateView ();
	}

	public void SetTextSize (int w, int h)
	{
		label.overflowMethod = UILabel.Overflow.ShrinkContent;
		label.SetDimensions (w, h);
		updateView ();
	}

	public void setLabelColor (Color c)
	{
		label.color = c;
	}

	public void setLabelEffect (UILabel.Effect effect)
	{
		label.effectStyle = effect;
	}

	// 置灰: 换禁用皮肤, 点击不再切换
	public void SetGray (bool gray)
	{
		_isGray = gray;
		updateView ();
	}

	public void setDepth (int d)
	{
		bg.depth = d;
		label.depth = d + 1;
	}

	public void setLocation (float x, float y, float z = 0)
	{
		transform.localPosition = new Vector3 (x, y, z);
	}

	void OnDestroy ()
	{
		// Setting groupName to null takes the box out of its group when it is destroyed.
		groupName = null;
	}
}
