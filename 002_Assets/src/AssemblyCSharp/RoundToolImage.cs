/*
 * Adds a round backdrop to an item cell; the empty and locked states both go through setRound with
 * different compound images.
 */
using UnityEngine;

/// <summary>
/// 合成界面的圆形物品格: 物品图下加一个圆底 (Round_BG), 空位或上锁时显示, 点它回调
/// </summary>
public class RoundToolImage : ToolImage
{
	public UIAtlasImage Round_BG;

	// 空位: 圆底, 点击回调 (name 为被点的对象名)
	public void SetUINone (UIEventListener.VoidDelegate onClick, string name)
	{
		setRound ("hc_quan2", onClick, name);
	}

	// 上锁: 锁住的圆底
	public void SetLock (UIEventListener.VoidDelegate onClick, string name)
	{
		setRound ("hc_quan3", onClick, name);
	}

	private void setRound (string spriteName, UIEventListener.VoidDelegate onClick, string name)
	{
		// The backdrop is made once, 90 by 90, and reused; later calls only swap its image, name
		// and click handler.
		if (Round_BG == null)
			Round_BG = UICreate.createUIAtlasImage (gameObject, "", 0, 0, 90, 90);
		Round_BG.Url = UrlManager.ModuleAtlasPath ("compound", spriteName);
		Round_BG.name = name;
		Round_BG.onClick = onClick;
	}
}
