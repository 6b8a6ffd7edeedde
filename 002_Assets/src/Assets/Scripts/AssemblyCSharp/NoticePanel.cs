using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class NoticePanel : MonoBehaviour
{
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

	public static int m_depth = 1400;

	private Dictionary<string, object> noticeInfo;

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
		panel.renderQueue = UIPanel.RenderQueue.StartAt;
		panel.startingRenderQueue = 6000;
		panel.sortingOrder = 0;
		BoxCollider boxCollider = base.gameObject.AddComponent<BoxCollider>();
		boxCollider.size = new Vector3((float)Screen.width, (float)Screen.height, 1f);
		dialogBg = UICreate.createUISprite(base.gameObject, "window_bg3", 0f, 0f, null, MyUISettings.atlas4);
		((UIWidget)dialogBg).SetDimensions(850, 572);
		((UIWidget)dialogBg).depth = -1;
		titleBg = UICreate.createUISprite(base.gameObject, "window_title1", 0f, 0f, null, MyUISettings.atlas4);
		((UIWidget)titleBg).SetDimensions(980, 45);
		((UIWidget)titleBg).depth = 0;
		((Component)titleBg).transform.localPosition = new Vector3(0f, 275f, 0f);
		UISprite titleLabBg = UICreate.createUISprite(((Component)titleBg).gameObject, "window_title1_1", 0f, 2f, null, MyUISettings.atlas4);
		((UIWidget)titleLabBg).SetDimensions(472, 40);
		((UIWidget)titleLabBg).depth = 3;
		UISprite titleLeftSprite = UICreate.createUISprite(((Component)titleBg).gameObject, "window_tittle_left", -435f, -135f, null, MyUISettings.atlas4);
		((UIWidget)titleLeftSprite).SetDimensions(45, 280);
		((UIWidget)titleLeftSprite).depth = 5;
		UISprite titleRightSprite = UICreate.createUISprite(((Component)titleBg).gameObject, "window_tittle_right", 435f, -62f, null, MyUISettings.atlas4);
		((UIWidget)titleRightSprite).SetDimensions(11, 122);
		((UIWidget)titleRightSprite).depth = 6;
		UISprite bottomSprite = UICreate.createUISprite(((Component)titleBg).gameObject, "window_title2", 0f, -567f, null, MyUISettings.atlas4);
		((UIWidget)bottomSprite).SetDimensions(870, 20);
		((UIWidget)bottomSprite).depth = 7;
		titleLab = UICreate.createLabel(((Component)titleLabBg).gameObject, "[3c646e]" + LanUtil.getValue(107215), 0, 0, 100, 30, 20);
		((UIWidget)titleLab).depth = 10;
		titleLab.fontSize = 28;
		((UIWidget)titleLab).pivot = UIWidget.Pivot.Center;
		((Component)titleLab).transform.localPosition = new Vector3(0f, 2f, 0f);
		titleLab.text = "[3c646e]공지사항";
		titleLab.effectStyle = UILabel.Effect.None;
		contentBg = UICreate.createUISprite(base.gameObject, "window_board", 0f, -9f, null, MyUISettings.atlas4);
		((UIWidget)contentBg).SetDimensions(806, 532);
		((UIWidget)contentBg).depth = 0;
		((Component)contentBg).transform.localPosition=new Vector3(0f,-9f,0f);
		buttonBg = UICreate.createUISprite(base.gameObject, "window_jiange", -99f, -9f, null, MyUISettings.atlas4);
		((UIWidget)buttonBg).SetDimensions(20, 530);
		((UIWidget)buttonBg).depth = 0;
		((Component)buttonBg).transform.localPosition=new Vector3(-200f,-9f,0f);
		serverContainer = UICreate.createScrollContainer(base.gameObject);
		serverContainer.setSize(211, 496);
		serverContainer.setLocation(-341f, 244f, 0f);
		serverContainer.dragable = true;
		serverContainer.setDepth(m_depth + 1);
		serverContainer.onComplete = initbtn;
		closeBtn = UICreate.createUISprite(base.gameObject, "btn_close", 435f, 232f, onBtnClick, MyUISettings.atlas);
		((Object)((Component)closeBtn).gameObject).name = "close";
		((UIWidget)closeBtn).depth = 8;
	}

	private void initbtn(GameObject go)
	{
		creteButton();
	}

	public static void Show()
	{
		instance = UICreate.create<NoticePanel>(DataUtils.TopCamera, 0f, 0f, 0f);
		((Component)instance).gameObject.transform.localPosition = new Vector3(0f, 0f, -300f);
		instance.noticeInfo = ServerConfig.showNoticeData as Dictionary<string, object>;
	}

	private void creteButton()
	{
		if (buttonGameobject != null)
		{
			UnityEngine.Object.Destroy(buttonGameobject);
		}
		noticeInfo = ServerConfig.showNoticeData as Dictionary<string, object>;
		noticetitle = (noticeInfo["title"] as List<object>);
		noticecontent = (noticeInfo["content"] as List<object>);
		if (noticetitle != null && noticetitle.Count > 6)
		{
			ParticleSystemClipper particleSystemClipper = ((Component)serverContainer.content).gameObject.AddComponent<ParticleSystemClipper>();
			particleSystemClipper.isNew = true;
			buttonGameobject = UICreate.createGameObject(((Component)serverContainer.content).gameObject, -57f, -32f, 0f);
		}
		else
		{
			ParticleSystemClipper particleSystemClipper = ((Component)serverContainer.content).gameObject.GetComponent<ParticleSystemClipper>();
			if (particleSystemClipper != null)
			{
				UnityEngine.Object.Destroy(particleSystemClipper);
			}
			buttonGameobject = UICreate.createGameObject(base.gameObject, -398f, 185f, 0f);
		}
		UIGrid grid = buttonGameobject.AddComponent<UIGrid>();
		grid.maxPerLine = 1;
		grid.cellWidth = 280f;
		grid.cellHeight = 78f;
		serverContainer.content.clipOffset = new Vector2(-5f, -34f);
		serverContainer.content.clipRange = new Vector4(58f, -221f, 228f, 526f);
		((Component)serverContainer.dragPanel).transform.localPosition = new Vector3(0f, 0f, 0f);
		((Collider)((Component)serverContainer.content).GetComponent<BoxCollider>()).enabled = false;
		buttonGameobject.GetComponent<UIGrid>().repositionNow = true;
		bool b;
		string selectedZone = (!PlayerPrefs.HasKey("selectZone")) ? string.Empty : PlayerPrefs.GetString("selectZone");
		if (selectedZone == "0")
		{
			b = false;
			selectedZone = string.Empty;
		}
		zoneLabel.Clear();
		zoneBg.Clear();
		if (noticetitle == null || noticetitle.Count == 0)
		{
		}
		else
		{
			for (int i = 0; i < noticetitle.Count; i++)
			{
				UISprite tabBg = UICreate.createUISprite(buttonGameobject, "btn8", -100f, 0f, onSelect, MyUISettings.atlas);
				((Object)((Component)tabBg).gameObject).name = i.ToString();
				((UIWidget)tabBg).SetDimensions(226, 75);
				((UIWidget)tabBg).pivot = UIWidget.Pivot.Left;
				((Component)tabBg).GetComponent<BoxCollider>().center = new Vector2(100f, 0f);
				((Component)tabBg).gameObject.AddComponent<UIDragPanelContents>();
				((UIWidget)tabBg).depth = 4;
				UILabel tabLabel = UICreate.createNormalLabel(((Component)tabBg).gameObject, noticetitle[i].ToString(), 0, 0, 209, 55, 24);
				tabLabel.effectStyle = UILabel.Effect.None;
				((UIWidget)tabLabel).pivot = UIWidget.Pivot.Center;
				((Component)tabLabel).transform.localPosition = new Vector3(100f, 0f, 0f);
				((UIWidget)tabLabel).color = new Color(60f / 255f, 100f / 255f, 110f / 255f);
				((UIWidget)tabLabel).depth = 5;
				zoneBg.Add(tabBg);
				zoneLabel.Add(tabLabel);
			}
			zoneBg[0].spriteName = "btn7";
			((UIWidget)zoneLabel[0]).color = new Color(0.50980395f, 70f / 255f, 10f / 255f);
			((UIWidget)zoneBg[0]).SetDimensions(226, 75);
			BelowParent = new GameObject();
			((Object)BelowParent).name = "BelowParent";
			BelowParent.transform.parent = Parent;
			BelowParent.transform.localPosition = new Vector3(13f, 0f, 0f);
			BelowParent.transform.localScale = Vector3.one;
			initsjContent(BelowParent.transform);
		}
	}

	private void onSelect(GameObject g)
	{
		for (int i = 0; i < zoneBg.Count; i++)
		{
			if (((Component)zoneBg[i]).gameObject == g)
			{
				zoneBg[i].spriteName = "btn7";
				((UIWidget)zoneLabel[i]).color = new Color(0.50980395f, 70f / 255f, 10f / 255f);
				((UIWidget)zoneBg[i]).SetDimensions(226, 75);
				myScrollView.ResetPosition();
				contentTxt.text = noticecontent[i].ToString();
				if (((UIWidget)contentTxt).height >= 520)
				{
					((Collider)widgetCollider).enabled = true;
				}
				else
				{
					((Collider)widgetCollider).enabled = false;
				}
			}
			else
			{
				((UIWidget)zoneLabel[i]).color = new Color(60f / 255f, 100f / 255f, 110f / 255f);
				zoneBg[i].spriteName = "btn8";
				((UIWidget)zoneBg[i]).SetDimensions(226, 75);
			}
			((UIWidget)zoneBg[i]).MakePixelPerfect();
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
			m_depth = 1400;
			UnityEngine.Object.Destroy(instance.gameObject);
			instance = null;
		}
	}

	public GameObject initsjContent(Transform parent)
	{
		GameObject contentRoot = new GameObject();
		((Object)contentRoot).name = "sjgo";
		contentRoot.transform.parent = parent;
		contentRoot.transform.localScale = Vector3.one;
		contentRoot.transform.localPosition = new Vector3(0f, 0f, 0f);
		GameObject scrollRoot = UICreate.createGameObject(contentRoot, 0f, 0f, 0f);
		myScrollView = NGUITools.AddChild<UIScrollView>(scrollRoot.gameObject);
		UIPanel scrollPanel = ((Component)myScrollView).GetComponent<UIPanel>();
		scrollPanel.depth = 1401;
		scrollPanel.clipping = UIDrawCall.Clipping.SoftClip;
		scrollPanel.baseClipRegion = new Vector4(93f, -24f, 592f, 488f);
		myScrollView.movement = UIScrollView.Movement.Vertical;
		widget = UICreate.createGameObject(((Component)myScrollView).gameObject, 0f, 0f, 0f);
		contentTxt = UICreate.createLabel(widget.gameObject, ContentStr, 0, 0, 100, 30, 20);
		((UIWidget)contentTxt).pivot = UIWidget.Pivot.TopLeft;
		((Object)contentTxt).name = "contentTxt";
		((UIWidget)contentTxt).depth = 2;
		contentTxt.fontSize = 22;
		contentTxt.effectStyle = UILabel.Effect.None;
		((UIWidget)contentTxt).color = new Color(60f / 255f, 100f / 255f, 110f / 255f, 1f);
		contentTxt.overflowMethod = UILabel.Overflow.ResizeHeight;
		((UIWidget)contentTxt).width = 560;
		contentTxt.spacingY = 4;
		((Component)contentTxt).transform.localPosition = new Vector3(-182f, 206f, 0f);
		contentTxt.text = noticecontent[0].ToString();
		widgetCollider = widget.AddComponent<BoxCollider>();
		widgetCollider.center = new Vector2(100f, -534f);
		widgetCollider.size = new Vector2(606f, 10000f);
		((Component)widget.transform).gameObject.AddComponent<UIDragScrollView>();
		if (((UIWidget)contentTxt).height >= 520)
		{
			((Collider)widgetCollider).enabled = true;
		}
		else
		{
			((Collider)widgetCollider).enabled = false;
		}
		return contentRoot;
	}
}
