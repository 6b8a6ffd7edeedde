// Stand-in for NGUI: value controls (UIProgressBar, UISlider, UIScrollBar, UIInput, UICheckbox).
using System.Collections.Generic;
using UnityEngine;

// A bar from 0 to 1: keeps its value, fills its foreground and calls onChange when the value changes.
public class UIProgressBar : UIWidgetContainer
{
	public enum FillDirection { LeftToRight, TopToBottom }
	public delegate void OnDragFinished();

	public UIWidget foregroundWidget, backgroundWidget;
	public Transform thumb;
	public FillDirection fillDirection = FillDirection.LeftToRight;
	public int numberOfSteps;
	public float alpha = 1f;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public OnDragFinished onDragFinished;
	protected float mValue = 1f;

	public float value
	{
		get { return numberOfSteps > 1 ? Mathf.RoundToInt(mValue * (numberOfSteps - 1)) / (float)(numberOfSteps - 1) : mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			ForceUpdate();
			EventDelegate.Execute(onChange);
		}
	}

	public virtual void ForceUpdate()
	{
		UIBasicSprite sp = foregroundWidget as UIBasicSprite;
		if (sp != null && sp.type == UIBasicSprite.Type.Filled) sp.fillAmount = value;
	}
}

public class UISlider : UIProgressBar
{
	public float sliderValue { set { this.value = value; } }
}

public class UIScrollBar : UIProgressBar
{
	public float barSize = 1f;
}

// A text field: keeps its value, shows it on its label and calls onChange.
public class UIInput : UIWidgetContainer
{
	public enum InputType { Standard }
	public enum KeyboardType { Default }
	public delegate char OnValidate(string text, int charIndex, char addedChar);

	public UILabel label;
	public InputType inputType = InputType.Standard;
	public KeyboardType keyboardType = KeyboardType.Default;
	public int characterLimit, maxBytes;
	public Color activeTextColor = Color.white, caretColor = Color.white, selectionColor = Color.white;
	public OnValidate onValidate;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			while (maxBytes > 0 && System.Text.Encoding.UTF8.GetByteCount(v) > maxBytes) v = v.Substring(0, v.Length - 1);
			if (mValue == v) return;
			mValue = v;
			if (label != null) label.text = v;
			EventDelegate.Execute(onChange);
		}
	}
}

// The older check box: keeps its state, shows its check sprite and calls onStateChange.
public class UICheckbox : UIWidgetContainer
{
	public delegate void OnStateChange(bool state);

	public UISprite checkSprite;
	public OnStateChange onStateChange;
	bool mChecked = true;

	public bool isChecked
	{
		get { return mChecked; }
		set
		{
			if (mChecked == value) return;
			mChecked = value;
			if (checkSprite != null) checkSprite.alpha = value ? 1f : 0f;
			if (onStateChange != null) onStateChange(value);
		}
	}

	void OnClick() { if (enabled) isChecked = !isChecked; }
}

// The base of widgets and of the components that hold them; the widget pivots are named here.
public class UIWidgetContainer : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
}
