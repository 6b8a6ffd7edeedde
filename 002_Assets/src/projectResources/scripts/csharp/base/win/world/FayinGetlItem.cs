/*
 * Builds a general item tooltip panel: a quality-coloured name, icon, optional use level,
 * description and optional source text. The text sits in a clipped, vertically scrolling area. It
 * uses the same deferred set-up as other tips: setDatas before initComponet only stores data and
 * sets isWaiting, and initComponet replays it. setDatas stacks the labels down from
 * containMAXHeight, then sizes the background and clip region. Content is capped at 300 pixels;
 * beyond that the scroll bar, a drag collider and UIDragScrollView are enabled.
 */
using UnityEngine;

/**
 * 获取
 */
public class FayinGetlItem : BasePanel {
	public bool isCreate = false;
	public int containMAXHeight = 0;		//容器的最大高度
	private bool isWaiting = false;			//有数据到，但是还未创建，在面板创建完，重新赋值
	private UILabel itemNameText;			//物品名称
	private UILabel itemLvlText;			//物品等级
	private UILabel itemDesText;			//物品描述
	private UILabel gainDes;				//获取描述
	private ToolImage itemImage;			//物品图片
	private UISprite separatorSprite1;
	private UISprite separatorSprite2;
	private GameObject go;
	private UISprite bgSprite;
	private UISprite barForeg;				//滚动条的滚动块
	private UISprite barBG;					//滚动条的背景
	private UIScrollView myScrollView;		//主滚动区域
	private UIScrollBar bar;				//滚动条
	private GameObject widget;				//scrollView的包含容器，添加拖动组件
	private ToolVO tempData = null;
	private ItemDetailWindow flawin;

	void Start () {
		bgSprite = Base_ItemDetailWindow.bg_Click;
		this.transform.parent = bgSprite.transform;
		this.gameObject.AddComponent<UIPanel>().depth = Base_ItemDetailWindow.depth + 4;
		this.gameObject.name = "Tips";
		initComponet ();
	}

	/** 实例化组件*/
	public void initComponet()
	{
		//物品名称
		itemNameText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
		itemNameText.alignment = NGUIText.Alignment.Center;
		itemNameText.pivot = UIWidget.Pivot.Left;
		itemNameText.transform.localPosition = new Vector3 (111, -29, 0);
		itemNameText.fontSize = 20;
		itemNameText.name = "itemNameText";
		itemNameText.depth = 1;
		//物品图片
		go = UICreate.createGameObject(this.gameObject, 0, 0, 0);
		itemImage = go.AddComponent<ToolImage>();
		itemImage.setSize (PackUtil.packImageWidth, PackUtil.packImageHeight);
		itemImage.setLocation(56, -50, 0);
		go.name = "itemImage";
		itemImage.setPackImageDepth (2);
		itemImage.showItemCount = false;
		itemImage.enable = false;
		itemLvlText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
		itemLvlText.transform.localPosition = new Vector3 (111, -63, 0);
		itemLvlText.name = "itemLvlText";
		itemLvlText.depth = 2;
		itemLvlText.fontSize = 18;

		//分割线1
		separatorSprite1 = UICreate.createUISprite (gameObject, "tipsj", 0, 0);
		separatorSprite1.name = "separatorSprite1";
		separatorSprite1.pivot = UIWidget.Pivot.TopLeft;
		separatorSprite1.transform.localPosition = new Vector3 (29, -70, 0);
		separatorSprite1.SetDimensions (253, 34);
		//创建skroll
		UIWidget content = NGUITools.AddChild<UIWidget>(this.gameObject);
		content.name = "content";
		content.pivot = UIWidget.Pivot.TopLeft;
		content.transform.localPosition = new Vector2 (0, -125);

		myScrollView = NGUITools.AddChild<UIScrollView>(content.gameObject);
		UIPanel panel = myScrollView.GetComponent<UIPanel>();
		// Fixed depth, not derived from the window depth like the tip panel's own.
		panel.depth = 505;
		panel.clipping = UIDrawCall.Clipping.SoftClip;
		myScrollView.movement = UIScrollView.Movement.Vertical;
		myScrollView.showScrollBars = UIScrollView.ShowCondition.WhenDragging;
		barBG = UICreate.createUISprite (gameObject, "ScrollBar_verticalBGImage", 0, 0);
		bar = barBG.gameObject.AddComponent<UIScrollBar>();
		barForeg	=	UICreate.createUISprite (barBG.gameObject, "ScrollBar_thumbVertical_defaultImage", 0, 0);
		bar.backgroundWidget = barBG;
		bar.foregroundWidget = barForeg;
		bar.fillDirection = UIProgressBar.FillDirection.TopToBottom;
		myScrollView.verticalScrollBar  = bar;
		barBG.transform.localPosition = new Vector2 (300, -280);
		barBG.depth = panel.depth + 10;
		// Container whose children scroll; setDatas later gives it the BoxCollider and drag
		// component.
		widget = UICreate.createGameObject(myScrollView.gameObject, 0, 0, 0);
		widget.transform.localPosition = new Vector2 (10, 0);
		barBG.SetDimensions (3,330);
		barForeg.SetDimensions (3,330);
		// Hidden until setDatas finds content taller than 300.
		bar.gameObject.SetActive (false);

		// 物品描述
		itemDesText = UICreate.createLabel(widget, "", 0, 0, 100, 30, 20);
		itemDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
		itemDesText.pivot = UIWidget.Pivot.TopLeft;
		itemDesText.name = "itemDesText";
		itemDesText.SetDimensions (285, 20);
		itemDesText.spacingY = 4;
		itemDesText.fontSize = 18;
		// Parented to the description label, so it moves with that label.
		UISprite line1 = UICreate.createUISprite (itemDesText.gameObject, "tipsline", 0, 0);
		line1.name = "lineOne";
		line1.pivot = UIWidget.Pivot.TopLeft;
		line1.SetDimensions (255, 2);
		line1.transform.localPosition = new Vector2 (15,-48);
		//物品获取来源
		gainDes = UICreate.createLabel(widget,LanUtil.getValue(110045) , 0, 0, 100, 30, 20);
		gainDes.pivot = UIWidget.Pivot.TopLeft;
		gainDes.name = "gainDes";
		gainDes.spacingY = 7;
		gainDes.overflowMethod = UILabel.Overflow.ResizeHeight;
		gainDes.SetDimensions (285, 20);
		gainDes.color = Color.white;
		// Shown only when setDatas gets non-empty source text.
		gainDes.gameObject.SetActive (false);
		gainDes.fontSize = 18;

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
			itemImage.Value = tempData;
			// Wraps the name in an NGUI colour tag chosen from QuasInt by the item's colour index;
			// "[-]" ends the colour.
			itemNameText.text = "["+ToolUtil.QuasInt[tempData.color]+"]"+tempData.name+"[-]";
			if(tempData.use_lvl>0){
				itemLvlText.text = LanUtil.getValue(105131) + data.use_lvl;
				itemLvlText.gameObject.SetActive(true);
			}else{
				itemLvlText.gameObject.SetActive(false);
			}
			// The trailing newline adds one blank line below the text, which is counted in the
			// measured height.
			itemDesText.text = tempData.des+"\n";
			// The description top sits at containMAXHeight, which is 0 on the first call; each
			// shown label then lowers the offset by its measured height.
			itemDesText.transform.localPosition = new Vector3 (0, containMAXHeight,0);
			containMAXHeight -= itemDesText.height;
			if (tempData.gainDes != null && tempData.gainDes != "") {
				gainDes.gameObject.SetActive(true);
				gainDes.text = tempData.gainDes+"\n";
				gainDes.transform.localPosition = new Vector3 (0, containMAXHeight,0);
				containMAXHeight -= gainDes.height;
			}
			UIPanel panel = myScrollView.GetComponent<UIPanel>();
			// For content at -350 the background is 500 and the clip region is 300 high, centred
			// at y -150. For -200 the background is 320 (content plus 120 for the header) and the
			// clip region is 200 high, centred at -100.
			if(Mathf.Abs(containMAXHeight)>300){
				flawin.setBGsize(DataUtils.absInt(500), 0);
				panel.baseClipRegion = new Vector4(150,-300/2,bgSprite.width-5,300);
			}else{
				flawin.setBGsize(DataUtils.absInt(Mathf.Abs(containMAXHeight)+120), 0);
				panel.baseClipRegion = new Vector4(150,-Mathf.Abs(containMAXHeight)/2,bgSprite.width-5,Mathf.Abs(containMAXHeight));
			}
			// Released once laid out, so a later call must pass the data and window again.
			flawin = null;
			tempData = null;
			myScrollView.transform.localPosition =Vector2.zero;
			if(Mathf.Abs(containMAXHeight)>300){
				bar.gameObject.SetActive (true);
				// The collider spans the content width minus 20 and its full height. It is centred
				// at half the negative offset, so it reaches from the top down, and the drag
				// component lets dragging the text scroll the view.
				BoxCollider bc = widget.AddComponent<BoxCollider>();  
		        bc.center = new Vector2((bgSprite.width-20)/2,containMAXHeight/2);  
		        bc.size = new Vector2(bgSprite.width-20,Mathf.Abs(containMAXHeight));  
		        widget.transform.gameObject.AddComponent<UIDragScrollView>();  
			}
			// Resetting around the re-zeroed position starts the view at the top of the new
			// content.
			myScrollView.ResetPosition();
			myScrollView.transform.localPosition =Vector2.zero;
			myScrollView.ResetPosition();
		}
	}
	
	//点击事件实现
	void ButtonPress(GameObject go,bool state)
	{
			if (state)
			{
					go.GetComponent<UISprite>().color = new Color(1,1,0.5f);
			}
			else
			{
					go.GetComponent<UISprite>().color = Color.white;
			}
	}

	/// <summary>
	/// Absolute value of the stacked content height, without the header or the cap.
	/// </summary>
	public override int getHeight ()
	{
		return DataUtils.absInt(containMAXHeight);
	}

}
