/*
 * Start sets the 1136 by 640 size, then builds content and the close button, then calls OnStart
 * and OnLaterStart, then resets the scale. Subclasses can use content and btnClose in OnStart and
 * can restyle the close button or the background.
 */
using UnityEngine;

/// <summary>
/// 全屏窗口 (1136 x 640): 居中的内容区 content, 右上角的关闭按钮, 可换的整屏底图
/// </summary>
public class FullWindow : Popup
{
	protected GameObject content;
	protected CustomInlayButton btnClose;
	protected UIAtlasSimpleBg bg;

	void Start ()
	{
		resetReaderQ ();
		w = 1136;
		h = 640;
		content = UICreate.createGameObject (gameObject);
		content.name = "content";
		// The close button sits 40 units in from the top-right: with w 1136 and h 640 that is x
		// 528, y 280.
		btnClose = UICreate.createCustomInlayButton (gameObject, "btnClose", "btn_close", "", "", w / 2 - 40, h / 2 - 40, OnClose);
		// OnStart runs after content and btnClose are created, so an override can place widgets in
		// content or restyle the button.
		OnStart ();
		OnLaterStart ();
		transform.localScale = Vector3.one;
	}

	protected virtual void OnStart ()
	{
	}

	public virtual void OnClose (GameObject go)
	{
		destroy ();
	}

	// 换关闭按钮的位置和图
	protected void changeBtnCloseStyle (int x, int y, string normalPath, string clickPath, string disablePath, string atlasName, int depth = 0)
	{
		btnClose.setSpriteName (normalPath, clickPath, disablePath, atlasName);
		btnClose.setLocation (x, y);
		btnClose.setDepth (depth);
	}

	// 换整屏底图 (模块图集 atlasName 里的 spriteName)
	protected void changeBg (string atlasName, string spriteName)
	{
		if (bg == null)
			bg = UICreate.createUIAtlasSimpleBg (gameObject, "", 0, 0, w, h);
		bg.Url = UrlManager.ModuleAtlasPath (atlasName, spriteName);
		bg.setDepth (-5);
	}
}
