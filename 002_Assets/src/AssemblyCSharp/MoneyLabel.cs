/*
 * Shows a currency icon with an amount label to its right, both created in Awake, so the setters
 * need Awake first. The icon is pivoted on its left edge at the origin, which lets changeMoney
 * place the label just past the icon's width.
 */
using UnityEngine;

/// <summary>
/// 钱数: 钱币图标 (money_类型) 加右边的数额文字
/// </summary>
public class MoneyLabel : MonoBehaviour
{
	private UISprite icon;
	private UILabel label;

	void Awake ()
	{
		icon = NGUITools.AddWidget<UISprite> (gameObject);
		icon.name = "moneyIcon";
		icon.atlas = MyUISettings.atlas;
		icon.pivot = UIWidget.Pivot.Left;
		label = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
		label.name = "moneyLabel";
	}

	// 换钱的类型 (图标)
	public void changeMoney (int moneyType)
	{
		icon.spriteName = "money_" + moneyType;
		icon.MakePixelPerfect ();
		// With a 30-pixel icon the label starts at x 34, leaving a 4-pixel gap; changeMoneySize
		// scales the icon but does not move the label.
		setLabelX (icon.width + 4);
	}

	public void changeMoneySize (Vector3 scale)
	{
		icon.transform.localScale = scale;
	}

	public void setIconVisible (bool visible)
	{
		icon.gameObject.SetActive (visible);
	}

	public void setText (string txt)
	{
		label.text = txt;
	}

	public void setLabelX (int x)
	{
		label.transform.localPosition = new Vector3 (x, 0, 0);
	}

	public void setfontSize (int size)
	{
		label.fontSize = size;
	}

	public void setLabelColor (Color c)
	{
		label.color = c;
	}

	public void setLabelEffct (UILabel.Effect effect)
	{
		label.effectStyle = effect;
	}

	public void setDepth (int d)
	{
		icon.depth = d;
		label.depth = d + 1;
	}

	public void setLocation (float x, float y, float z = 0)
	{
		transform.localPosition = new Vector3 (x, y, z);
	}
}
