/*
 * Builds a status marker from an NGUI sprite and a centred label created in Awake, so the setters
 * need Awake to have run first. setPos moves both together, and setDepth keeps the label one step
 * above the sprite.
 */
using UnityEngine;

/// <summary>
/// 完成状态的标记: 状态图 (finish_类型, 如已领取/未达成) 加可选的文字
/// </summary>
public class FinishLabel : MonoBehaviour
{
	private UISprite sprite;
	private UILabel label;

	void Awake ()
	{
		sprite = NGUITools.AddWidget<UISprite> (gameObject);
		sprite.name = "finishSprite";
		sprite.atlas = MyUISettings.atlas;
		label = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
		label.pivot = UIWidget.Pivot.Center;
		label.name = "finishLabel";
	}

	// 换状态 (状态图)
	public void changefinish (int type)
	{
		// Type 2, for example, picks "finish_2"; MakePixelPerfect then sizes the sprite to that
		// image.
		sprite.spriteName = "finish_" + type;
		sprite.MakePixelPerfect ();
	}

	public void setText (string txt)
	{
		label.text = txt;
	}

	public void setFontsize (int size)
	{
		label.fontSize = size;
	}

	// 状态图和文字在标记里的位置
	public void setPos (float x, float y)
	{
		sprite.transform.localPosition = new Vector3 (x, y, 0);
		label.transform.localPosition = new Vector3 (x, y, 0);
	}

	public void setScale (float x, float y, float z)
	{
		transform.localScale = new Vector3 (x, y, z);
	}

	public void setDepth (int d)
	{
		sprite.depth = d;
		label.depth = d + 1;
	}

	public void setLocation (float x, float y, float z = 0)
	{
		transform.localPosition = new Vector3 (x, y, z);
	}
}
