/*
 * Swaps the target sprite's name on hover and press. When no target is set, Start uses a UISprite
 * found on this object or its children. Releasing a press always restores normalSprite.
 */
using UnityEngine;

/// <summary>
/// Image button.
/// </summary>
//用来替换图片按钮
public class ImageButtonTest : MonoBehaviour
{
	public UISprite target;
	
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	
	void Start ()
	{
		if (target == null ) target = GetComponentInChildren<UISprite>();
	}
	
	void OnHover (bool isOver)
	{
		if (target != null)
		{
			target.spriteName = isOver ? hoverSprite : normalSprite;
		}
	}
	
	void OnPress (bool pressed)
	{
		if (target != null)
		{
			target.spriteName = pressed ? pressedSprite : normalSprite;
		}
	}
}
