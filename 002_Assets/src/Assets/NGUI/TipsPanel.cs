/*
 * Singleton scrollable tip window. ShowWindow stores the text, size, font size, position and
 * colour choice, and OnStart, which runs after show, builds the title and body from those fields.
 * The body sits in its own soft-clipped, vertically draggable UIPanel, so long text scrolls inside
 * the window. A click on the parent object closes it once, and destroy resets the stored text and
 * base size for the next use.
 */
using UnityEngine;

public class TipsPanel : Window
{
    private UILabel titleLabel;
    private UILabel infoLabel;

    private string titleStr;
    private string contentStr;
    
    private UIEventListener listener;

    private static TipsPanel instance;

    private int width;
    private int height;

    private int fontSize;

    private Vector3 location;

    private bool isNeedColor;

    public UILabel.Effect effectStyle = UILabel.Effect.Shadow;

    public static TipsPanel getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<TipsPanel>();
            go.name = "TipsPanel";
        }
        return instance;
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        updateReaderQ(3510);

        // The stored position is applied only when both x and y are non-zero; a tip at x 0 or y 0
        // keeps the default layout.
        if (location.x != 0 && location.y != 0)
            setLocation(location.x, location.y, -10);
    }
    protected override void OnStart()
    {
		base.OnStart();
        // The close button is hidden; the window is closed through the click listener on the
        // parent.
        btnClose.gameObject.SetActive(false);
		base.setBGStyle("cellbg1");
        setSize(width, height);
        InitUI();

        if (gameObject.transform.parent != null)
        {
            // Replaces any earlier onClick on the parent rather than adding to it.
            listener = UIEventListener.Get(gameObject.transform.parent.gameObject);
            listener.onClick = onClick;
        }

        // Repeated at 0.05, 0.08 and 0.1 seconds, and each call resets the whole parent local
        // position to (0,0,-500), not only its z.
        Invoke("changeZ", 0.05f);
        Invoke("changeZ", 0.08f);
        Invoke("changeZ", 0.1f);
    }

    private void changeZ()
    {
        getParent().transform.localPosition = new Vector3(0,0,-500);
    }

    private void onClick(GameObject go)
    {
        // The listener is unhooked first, so only the first click after showing closes the window.
        listener.onClick = null;
        if (isShow)
        {
            destroy();
        }
    }

    private void InitUI()
    {
        titleLabel = UICreate.createBlackLabel(content.gameObject, titleStr, 135, 25, 100, 30, 20);
		titleLabel.pivot=UIWidget.Pivot.Center;
		titleLabel.fontSize = 22;
        titleLabel.name = "title";
        titleLabel.transform.localPosition = new Vector3(width / 2, 25, 0);

        infoLabel = UICreate.createLabel(content.gameObject, contentStr, 25, 0, width - 30, 30, 20);
		infoLabel.overflowMethod=UILabel.Overflow.ResizeHeight;
        infoLabel.pivot = UIWidget.Pivot.TopLeft;
        infoLabel.effectStyle = effectStyle;
        // Reset to Shadow after use, so a custom effectStyle lasts for one showing only.
        effectStyle = UILabel.Effect.Shadow;

        infoLabel.alignment = NGUIText.Alignment.Left;
        if (isNeedColor)
        {
			
            // With isNeedColor, the chosen effect is overridden by black text with no effect.
            infoLabel.color = Color.black;
            infoLabel.effectStyle = UILabel.Effect.None;
        }
  
        infoLabel.spacingY = 8;
        infoLabel.fontSize = fontSize;

        infoLabel.name = "InfoLabel";

        infoLabel.width = width - 35;

        // Without a title the body moves up to y 25, taking the title's place.
        infoLabel.transform.localPosition = new Vector3(25, titleStr == "" ? 25 : 0,0);
		
        infoLabel.gameObject.AddComponent<HreflLabel>();

        panel = infoLabel.gameObject.AddComponent<UIPanel>();
        panel.depth = getParentDepth() + 5;
		panel.clipping = UIDrawCall.Clipping.SoftClip;
        // The clip area leaves out a header of 70 units, or 40 when there is no title, and uses
        // integer division. Example: height 230 with a title gives y = -115 + 35 + 2 = -78 and hh
        // = 160; with width 350 the clip is 315 wide and centred at x 157.
        float y = -height / 2 + (titleStr == "" ? 40 : 70) / 2 + 2;
        float hh = height - (titleStr == "" ? 40 : 70);
        panel.baseClipRegion = new Vector4(infoLabel.width / 2, y, infoLabel.width, hh);
		panel.clipOffset = Vector2.zero;
        dragPanel = infoLabel.gameObject.AddComponent<UIDraggablePanel>();
        dragPanel.scale = Vector3.up;
        // Dragging is off when the text fits, so short tips do not move.
        dragPanel.disableDragIfFits = true;
        infoLabel.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = dragPanel;
	}

	/// <summary>
	/// Shows the window.标题，显示内容，窗口宽度，窗口高度
	/// </summary>
    public void ShowWindow(string content, string title = "", int w = 350, int h = 230, int fontSize = 20, int x = 0, int y = 0, bool isNeedColor = true)
    {
        show();
        titleStr = title;
        contentStr = content;

        width = w;
        height = h;
        this.fontSize = fontSize;

        location = new Vector3(x, y);
        this.isNeedColor = isNeedColor;
    }

    private UIDraggablePanel dragPanel;

    private UIPanel panel;

    public override void destroy()
    {
		base.destroy();
        if (titleLabel != null)
        {
            titleLabel.text = "";
            titleLabel = null;
        }
        if (infoLabel != null)
        {
            infoLabel.text = "";
            infoLabel = null;
        }

        titleStr = "";
        // Resets the base w and h fields, not the width and height given to ShowWindow.
        w = 350;
        h = 230;

        contentStr = "";
    }
}
