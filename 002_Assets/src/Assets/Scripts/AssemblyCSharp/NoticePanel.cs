/*
 * Shows a modal notice board with a column of title tabs on the left and a scrolling text area on
 * the right. Show creates the panel under the top camera. Start builds the frame and a scroll
 * container whose onComplete callback runs creteButton, which reads the "title" and "content"
 * lists from ServerConfig.showNoticeData, makes one tab per title and calls initsjContent to show
 * the first content entry. onSelect highlights the pressed tab and swaps in the matching content,
 * and destory tears the single shared instance down.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class NoticePanel : MonoBehaviour
{
	/// <summary>
	/// The one live panel: set on construction and again by Show, cleared by destory.
	/// </summary>
	private static NoticePanel instance;

	private UISprite dialogBg;

	private UISprite titleBg;

	private UISprite contentBg;

	private UISprite closeBtn;

	private UISprite okBtn;

	private UISprite buttonBg;

	private UILabel contentTxt;

	private UILabel titleLab;

	private UILabel btnLab;

	private GameObject BelowParent;

	private Transform Parent;

	private DragList m_draglist;

	private UIScrollView myScrollView;

	private BoxCollider widgetCollider;

	private GameObject buttonGameobject;

	private GameObject widget;

	private string ContentStr;

	/// <summary>
	/// Base panel depth; the scroll container sits one above it, and destory puts it back to 1400.
	/// </summary>
	public static int m_depth = 1400;

	private Dictionary<string, object> noticeInfo;

	/// <summary>
	/// Parallel lists: the title at index i labels tab i, and the content at index i is shown when
	/// that tab is picked, so content needs at least as many entries as titles.
	/// </summary>
	public List<object> noticetitle;

	public List<object> noticecontent;

	private ScrollContainer serverContainer;

	private TileList lstServer;

	private List<UISprite> zoneBg = new List<UISprite>();

	private List<UILabel> zoneLabel = new List<UILabel>();

	public NoticePanel()
	{
		instance = this;
	}

	private void Start()
	{
		base.name = "NoticePanel";
		Parent = base.gameObject.transform;
		UIPanel panel = base.gameObject.AddComponent<UIPanel>();
		panel.depth = m_depth;
		// A render queue starting at 6000 puts this panel's draw calls after widgets on lower
		// queues.
		panel.renderQueue = UIPanel.RenderQueue.StartAt;
		panel.startingRenderQueue = 6000;
		panel.sortingOrder = 0;
		BoxCollider boxCollider = base.gameObject.AddComponent<BoxCollider>();
		// The collider is sized to the screen, so presses anywhere on screen land on this panel.
		boxCollider.size = new Vector3(Screen.width, Screen.height, 1f);
		dialogBg = UICreate.createUISprite(base.gameObject, "window_bg3", 0f, 0f, null, MyUISettings.atlas4);
		dialogBg.SetDimensions(850, 572);
		dialogBg.depth = -1;
		titleBg = UICreate.createUISprite(base.gameObject, "window_title1", 0f, 0f, null, MyUISettings.atlas4);
		titleBg.SetDimensions(980, 45);
		titleBg.depth = 0;
		titleBg.transform.localPosition = new Vector3(0f, 275f, 0f);
		UISprite titleLabBg = UICreate.createUISprite(titleBg.gameObject, "window_title1_1", 0f, 2f, null, MyUISettings.atlas4);
		titleLabBg.SetDimensions(472, 40);
		titleLabBg.depth = 3;
		UISprite titleLeftSprite = UICreate.createUISprite(titleBg.gameObject, "window_tittle_left", -435f, -135f, null, MyUISettings.atlas4);
		titleLeftSprite.SetDimensions(45, 280);
		titleLeftSprite.depth = 5;
		UISprite titleRightSprite = UICreate.createUISprite(titleBg.gameObject, "window_tittle_right", 435f, -62f, null, MyUISettings.atlas4);
		titleRightSprite.SetDimensions(11, 122);
		titleRightSprite.depth = 6;
		UISprite bottomSprite = UICreate.createUISprite(titleBg.gameObject, "window_title2", 0f, -567f, null, MyUISettings.atlas4);
		bottomSprite.SetDimensions(870, 20);
		bottomSprite.depth = 7;
		titleLab = UICreate.createLabel(titleLabBg.gameObject, "[3c646e]" + LanUtil.getValue(107215), 0, 0, 100, 30, 20);
		titleLab.depth = 10;
		titleLab.fontSize = 28;
		titleLab.pivot = UIWidget.Pivot.Center;
		titleLab.transform.localPosition = new Vector3(0f, 2f, 0f);
		titleLab.text = "[3c646e]공지사항";
		titleLab.effectStyle = UILabel.Effect.None;
		contentBg = UICreate.createUISprite(base.gameObject, "window_board", 0f, -9f, null, MyUISettings.atlas4);
		contentBg.SetDimensions(806, 532);
		contentBg.depth = 0;
		contentBg.transform.localPosition=new Vector3(0f,-9f,0f);
		buttonBg = UICreate.createUISprite(base.gameObject, "window_jiange", -99f, -9f, null, MyUISettings.atlas4);
		buttonBg.SetDimensions(20, 530);
		buttonBg.depth = 0;
		buttonBg.transform.localPosition=new Vector3(-200f,-9f,0f);
		serverContainer = UICreate.createScrollContainer(base.gameObject);
		serverContainer.setSize(211, 496);
		serverContainer.setLocation(-341f, 244f, 0f);
		serverContainer.dragable = true;
		serverContainer.setDepth(m_depth + 1);
		// Tabs are built only once the container reports completion, since creteButton places them
		// inside its content.
		serverContainer.onComplete = initbtn;
		closeBtn = UICreate.createUISprite(base.gameObject, "btn_close", 435f, 232f, onBtnClick, MyUISettings.atlas);
		closeBtn.gameObject.name = "close";
		closeBtn.depth = 8;
	}

	private void initbtn(GameObject go)
	{
		creteButton();
	}

	public static void Show()
	{
		instance = UICreate.create<NoticePanel>(DataUtils.TopCamera, 0f, 0f, 0f);
		// The new panel sits at z -300 under the top camera; creteButton reads noticeInfo again
		// when it builds the tabs.
		instance.gameObject.transform.localPosition = new Vector3(0f, 0f, -300f);
		instance.noticeInfo = ServerConfig.showNoticeData as Dictionary<string, object>;
	}

	private void creteButton()
	{
		// A rebuild removes the previous tab root first, so tabs are not duplicated.
		if (buttonGameobject != null)
		{
			UnityEngine.Object.Destroy(buttonGameobject);
		}
		noticeInfo = ServerConfig.showNoticeData as Dictionary<string, object>;
		// Both keys must exist, because indexing a missing key throws; a value that is not a
		// List<object> becomes null.
		noticetitle = (noticeInfo["title"] as List<object>);
		noticecontent = (noticeInfo["content"] as List<object>);
		// More than six titles go into the draggable container, with a ParticleSystemClipper on
		// its content; six or fewer sit directly on the panel, and any clipper left from an
		// earlier build is removed.
		if (noticetitle != null && noticetitle.Count > 6)
		{
			ParticleSystemClipper particleSystemClipper = serverContainer.content.gameObject.AddComponent<ParticleSystemClipper>();
			particleSystemClipper.isNew = true;
			buttonGameobject = UICreate.createGameObject(serverContainer.content.gameObject, -57f, -32f, 0f);
		}
		else
		{
			ParticleSystemClipper particleSystemClipper = serverContainer.content.gameObject.GetComponent<ParticleSystemClipper>();
			if (particleSystemClipper != null)
			{
				UnityEngine.Object.Destroy(particleSystemClipper);
			}
			buttonGameobject = UICreate.createGameObject(base.gameObject, -398f, 185f, 0f);
		}
		UIGrid grid = buttonGameobject.AddComponent<UIGrid>();
		// One tab per row, 78 units apart, so six tabs take 468 units of height.
		grid.maxPerLine = 1;
		grid.cellWidth = 280f;
		grid.cellHeight = 78f;
		serverContainer.content.clipOffset = new Vector2(-5f, -34f);
		serverContainer.content.clipRange = new Vector4(58f, -221f, 228f, 526f);
		serverContainer.dragPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		serverContainer.content.GetComponent<BoxCollider>().enabled = false;
		// Asks the grid to lay out its children on its next update, after the tabs below are
		// added.
		buttonGameobject.GetComponent<UIGrid>().repositionNow = true;
		bool b;
		string selectedZone = (!PlayerPrefs.HasKey("selectZone")) ? string.Empty : PlayerPrefs.GetString("selectZone");
		// A stored "0" is treated the same as no saved value.
		if (selectedZone == "0")
		{
			b = false;
			selectedZone = string.Empty;
		}
		// The tab lists are cleared so their indexes match the tabs built in this pass.
		zoneLabel.Clear();
		zoneBg.Clear();
		// With no titles, neither tabs nor a content area are built.
		if (noticetitle == null || noticetitle.Count == 0)
		{
		}
		else
		{
			for (int i = 0; i < noticetitle.Count; i++)
			{
				UISprite tabBg = UICreate.createUISprite(buttonGameobject, "btn8", -100f, 0f, onSelect, MyUISettings.atlas);
				tabBg.gameObject.name = i.ToString();
				tabBg.SetDimensions(226, 75);
				tabBg.pivot = UIWidget.Pivot.Left;
				// With a left pivot the sprite extends right of its origin, so the collider is
				// shifted 100 units right to cover it.
				tabBg.GetComponent<BoxCollider>().center = new Vector2(100f, 0f);
				// Lets a drag that starts on a tab move the scroll container.
				tabBg.gameObject.AddComponent<UIDragPanelContents>();
				tabBg.depth = 4;
				UILabel tabLabel = UICreate.createNormalLabel(tabBg.gameObject, noticetitle[i].ToString(), 0, 0, 209, 55, 24);
				tabLabel.effectStyle = UILabel.Effect.None;
				tabLabel.pivot = UIWidget.Pivot.Center;
				tabLabel.transform.localPosition = new Vector3(100f, 0f, 0f);
				tabLabel.color = new Color(60f / 255f, 100f / 255f, 110f / 255f);
				tabLabel.depth = 5;
				zoneBg.Add(tabBg);
				zoneLabel.Add(tabLabel);
			}
			// The first tab starts highlighted because initsjContent shows content[0].
			zoneBg[0].spriteName = "btn7";
			zoneLabel[0].color = new Color(0.50980395f, 70f / 255f, 10f / 255f);
			zoneBg[0].SetDimensions(226, 75);
			BelowParent = new GameObject();
			BelowParent.name = "BelowParent";
			BelowParent.transform.parent = Parent;
			BelowParent.transform.localPosition = new Vector3(13f, 0f, 0f);
			BelowParent.transform.localScale = Vector3.one;
			initsjContent(BelowParent.transform);
		}
	}

	private void onSelect(GameObject g)
	{
		// The pressed tab gets btn7 and the highlight colour, and every other tab returns to btn8,
		// so exactly one tab looks selected.
		for (int i = 0; i < zoneBg.Count; i++)
		{
			if (zoneBg[i].gameObject == g)
			{
				zoneBg[i].spriteName = "btn7";
				zoneLabel[i].color = new Color(0.50980395f, 70f / 255f, 10f / 255f);
				zoneBg[i].SetDimensions(226, 75);
				// The scroll view is reset before the text changes, so a new notice starts at its
				// top.
				myScrollView.ResetPosition();
				contentTxt.text = noticecontent[i].ToString();
				// The label grows to fit its text; at 520 units or more the drag collider is
				// enabled so the text can be scrolled, while shorter text stays fixed.
				if (contentTxt.height >= 520)
				{
					widgetCollider.enabled = true;
				}
				else
				{
					widgetCollider.enabled = false;
				}
			}
			else
			{
				zoneLabel[i].color = new Color(60f / 255f, 100f / 255f, 110f / 255f);
				zoneBg[i].spriteName = "btn8";
				zoneBg[i].SetDimensions(226, 75);
			}
			zoneBg[i].MakePixelPerfect();
		}
	}

	private void onBtnClick(GameObject go)
	{
		destory();
	}

	public static void destory()
	{
		if (instance != null)
		{
			// Resetting m_depth means the next panel starts again at the base depth.
			m_depth = 1400;
			UnityEngine.Object.Destroy(instance.gameObject);
			instance = null;
		}
	}

	/// <summary>
	/// Builds the clipped, vertically scrolling text area under parent and returns its root; it
	/// reads noticecontent[0], so content must have at least one entry.
	/// </summary>
	public GameObject initsjContent(Transform parent)
	{
		GameObject contentRoot = new GameObject();
		contentRoot.name = "sjgo";
		contentRoot.transform.parent = parent;
		contentRoot.transform.localScale = Vector3.one;
		contentRoot.transform.localPosition = new Vector3(0f, 0f, 0f);
		GameObject scrollRoot = UICreate.createGameObject(contentRoot, 0f, 0f, 0f);
		myScrollView = NGUITools.AddChild<UIScrollView>(scrollRoot.gameObject);
		UIPanel scrollPanel = myScrollView.GetComponent<UIPanel>();
		scrollPanel.depth = 1401;
		scrollPanel.clipping = UIDrawCall.Clipping.SoftClip;
		// Soft clipping to a 592 by 488 region centred at (93, -24) bounds the visible part of the
		// text.
		scrollPanel.baseClipRegion = new Vector4(93f, -24f, 592f, 488f);
		myScrollView.movement = UIScrollView.Movement.Vertical;
		widget = UICreate.createGameObject(myScrollView.gameObject, 0f, 0f, 0f);
		contentTxt = UICreate.createLabel(widget.gameObject, ContentStr, 0, 0, 100, 30, 20);
		contentTxt.pivot = UIWidget.Pivot.TopLeft;
		contentTxt.name = "contentTxt";
		contentTxt.depth = 2;
		contentTxt.fontSize = 22;
		contentTxt.effectStyle = UILabel.Effect.None;
		contentTxt.color = new Color(60f / 255f, 100f / 255f, 110f / 255f, 1f);
		// ResizeHeight keeps the width at 560 and grows the label downward from its top-left pivot
		// as text is added.
		contentTxt.overflowMethod = UILabel.Overflow.ResizeHeight;
		contentTxt.width = 560;
		contentTxt.spacingY = 4;
		contentTxt.transform.localPosition = new Vector3(-182f, 206f, 0f);
		contentTxt.text = noticecontent[0].ToString();
		widgetCollider = widget.AddComponent<BoxCollider>();
		// A 10000-unit-tall collider under the UIDragScrollView catches drags over the whole text
		// column.
		widgetCollider.center = new Vector2(100f, -534f);
		widgetCollider.size = new Vector2(606f, 10000f);
		widget.transform.gameObject.AddComponent<UIDragScrollView>();
		if (contentTxt.height >= 520)
		{
			widgetCollider.enabled = true;
		}
		else
		{
			widgetCollider.enabled = false;
		}
		return contentRoot;
	}
}
