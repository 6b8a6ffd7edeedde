/*
 * Builds a tooltip panel for a beast-stone item under the item-detail window's background sprite.
 * It stacks the item name, icon, description, a divider line and source text downward. Start
 * re-parents the object and calls initComponet, which creates the widgets and sets isCreate.
 * setDatas can arrive earlier: it then only stores the data and window and sets isWaiting, and
 * initComponet replays the call once the widgets exist. The layout runs down a negative y offset
 * in containMAXHeight, whose absolute value is passed to setBGsize and returned by getHeight.
 */
using UnityEngine;

/**
 * 兽石提示面板
 */
public class BeastStoneTip : BasePanel {
	public bool isCreate = false;
	public int containMAXHeight = 0;		//容器的最大高度
	private bool isWaiting = false;			//有数据到，但是还未创建，在面板创建完，重新赋值
	private UILabel itemNameText;			//物品名称
	private BeastItemIcon itemImage;		//物品图片
	private UILabel itemDesText;			//物品描述
	private UILabel itemGainText;			//物品获取
	private UISprite separatorSprite1;
	private UISprite line1;
	private GameObject go;
	private UISprite bgSprite;
	private UISprite barForeg;				//滚动条的滚动块
	private UISprite barBG;					//滚动条的背景
	private ToolVO tempData = null;
	private BeastItemData m_itemData = null;
	private BeastManager m_manager = null;
	private ItemDetailWindow flawin;

	void Start () {
		bgSprite = Base_ItemDetailWindow.bg_Click;
		this.transform.parent = bgSprite.transform;
		// Four above the detail window's depth, so the tip draws over that window.
		this.gameObject.AddComponent<UIPanel>().depth = Base_ItemDetailWindow.depth + 4;
		this.gameObject.name = "Tips";
		initComponet ();
	}
	/** 实例化组件*/
	public void initComponet()
	{
		itemNameText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
		itemNameText.alignment = NGUIText.Alignment.Center;
		itemNameText.pivot = UIWidget.Pivot.Left;
		itemNameText.transform.localPosition = new Vector3 (111, -29, 0);
		itemNameText.fontSize = 20;
		itemNameText.name = "itemNameText";
		itemNameText.depth = 1;

		go = UICreate.createGameObject(this.gameObject, 56, -50, 0);
		itemImage = go.AddComponent<BeastItemIcon>();
		go.name = "itemImage";

		separatorSprite1 = UICreate.createUISprite (gameObject, "tipsj", 0, 0);
		separatorSprite1.name = "separatorSprite1";
		separatorSprite1.pivot = UIWidget.Pivot.TopLeft;
		separatorSprite1.transform.localPosition = new Vector3 (29, -70, 0);
		separatorSprite1.SetDimensions (253, 34);
		// 物品描述
		itemDesText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
		// ResizeHeight makes the label grow with wrapped text, so the height setDatas reads
		// afterwards is the real text height.
		itemDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemDesText.pivot = UIWidget.Pivot.TopLeft;
		itemDesText.name = "itemDesText";
		itemDesText.SetDimensions (285, 20);
		itemDesText.spacingY = 4;
		itemDesText.fontSize = 18;
		line1 = UICreate.createUISprite (gameObject, "tipsline", 0, 0);
		line1.name = "lineOne";
		line1.pivot = UIWidget.Pivot.TopLeft;
		line1.SetDimensions (305, 2);
		line1.transform.localPosition = new Vector2 (0, 0);
		//物品获取来源
		itemGainText = UICreate.createLabel(this.gameObject,LanUtil.getValue(110045) , 0, 0, 100, 30, 20);
		itemGainText.pivot = UIWidget.Pivot.TopLeft;
		itemGainText.name = "gainDes";
		itemGainText.spacingY = 7;
		itemGainText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemGainText.SetDimensions (285, 20);
		itemGainText.color = Color.white;
		itemGainText.fontSize = 16;

		//已经创建好面板---------
		isCreate = true;
		//如果有数据没有实例化，那么
		if(isWaiting)
		{
			isWaiting = false;
			setDatas(tempData,flawin);
		}
	}
	/** 设置数据*/
	public void setDatas(ToolVO data,ItemDetailWindow fw)
	{
		if (data == null)
			return;
		tempData = data;
		this.flawin = fw;
		if (!isCreate)
		{
			isWaiting = true;
		}
		else
		{
             m_manager = BeastManager.GetInstance();
			 m_itemData = m_manager.GetBeastItemInfo(data.id);
			// Reset on every call, so repeated calls lay out from the same start. With a 60-high
			// description and 40-high source text: -80, then -120 for the description top, -180,
			// -200 for the source text (line at -196), then -240, and the background gets 240.
			containMAXHeight = -80;
			itemNameText.text = m_itemData.m_colorName;
			itemImage.Init (data.id, 6, 84, 84, m_itemData.m_start, 0, 1, -1, -1, "", null);
			containMAXHeight -= 40;
			itemDesText.text = m_itemData.m_des;
			itemDesText.transform.localPosition = new Vector3 (15, containMAXHeight);
			containMAXHeight -= itemDesText.height;
			
			containMAXHeight -= 20;
			line1.transform.localPosition = new Vector3 (15, containMAXHeight+4);
			itemGainText.text = m_itemData.m_gainDes;
			itemGainText.transform.localPosition = new Vector3 (15, containMAXHeight);
			containMAXHeight -= itemGainText.height;
			
			flawin.setBGsize(DataUtils.absInt(Mathf.Abs(containMAXHeight)), 0);
		}
	}

	/// <summary>
	/// Absolute size of the last layout; 0 until setDatas has run on created widgets.
	/// </summary>
	public override int getHeight ()
	{
		return DataUtils.absInt (containMAXHeight);
	}
}
