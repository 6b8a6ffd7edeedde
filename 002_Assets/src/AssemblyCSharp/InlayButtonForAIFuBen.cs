/*
 * Remembers the last scale given and reapplies it after base createImage, so a scale set before
 * the image exists still takes effect.
 */
using UnityEngine;

/// <summary>
/// 副本界面的彩色按钮: 记住缩放, 图片建好 (建图会重置缩放) 后再缩放, 建好前设的也算
/// </summary>
public class InlayButtonForAIFuBen : CustomInlayButton
{
	private Vector3 scale = Vector3.one;

	protected override void createImage (string spriteName, UIAtlas uiatlas)
	{
		base.createImage (spriteName, uiatlas);
		base.setScale (scale);
	}

	public override void setScale (Vector3 scale)
	{
		this.scale = scale;
		base.setScale (scale);
	}
}
