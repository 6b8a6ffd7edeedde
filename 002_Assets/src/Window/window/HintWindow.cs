/*
 * Builds a tip popup in Start: a sliced background sprite at depth -1 under a child named content,
 * then OnStart for subclasses, then OnLaterStart, which sizes the background to w by h, hides it
 * when hideBg is set and routes clicks on the parent to onMaskClick.
 */
using UnityEngine;

/// <summary>
/// 提示窗口: 居中的内容区 content 和一张可藏 (hideBg) 的底图 bg; 点窗口外 (模态遮罩) 即关闭, isAnyKey 为 false 时不关
/// </summary>
public class HintWindow : Popup
{
	protected GameObject content;
	protected UISprite bg;
	public bool hideBg = false;
	public bool isAnyKey = true;

	void Start ()
	{
		resetReaderQ ();
		bg = UICreate.createUISprite (gameObject, "tips");
		bg.type = UIBasicSprite.Type.Sliced;
		bg.depth = -1;
		content = UICreate.createGameObject (gameObject);
		content.name = "content";
		OnStart ();
		OnLaterStart ();
		transform.localScale = Vector3.one;
	}

	protected virtual void OnStart ()
	{
	}

	protected override void OnLaterStart ()
	{
		base.OnLaterStart ();
		// A width of 0 or 1 leaves the sprite at its own size.
		if (w > 1)
			bg.SetDimensions (w, h);
		bg.gameObject.SetActive (!hideBg);
		if (getParent () != null)
			UIEventListener.Get (getParent ().gameObject).onClick = onMaskClick;
	}

	private void onMaskClick (GameObject go)
	{
		if (isAnyKey && isShow)
			onClose (go);
	}

	public void setSize (int w, int h)
	{
		this.w = w;
		this.h = h;
		if (bg != null)
			bg.SetDimensions (w, h);
	}

	public void setbg (string spriteName)
	{
		setBGStyle (spriteName);
	}

	public void setBGStyle (string spriteName)
	{
		// bg is created only in Start, so this needs Start to have run first.
		bg.atlas = UIUtil.GetAtlas (spriteName);
		bg.spriteName = spriteName;
	}

	public virtual void onClose (GameObject go)
	{
		destroy ();
	}
}
