/*
 * Builds the extreme-VIP info window: a fixed 1000 by 570 layout of atlas images, a description
 * line with a copy button, and a scroll area whose text is added once the area is ready. Atlas
 * images are collected in cleanList so that destroy can release them, along with the close button
 * and the two module atlases, before the base window is torn down. The copy button puts a
 * configured text on the clipboard and shows a notice. Closing sends a menuOpen notification for
 * ExtremeVIP instead of using the base close button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class ExtremeVIPWindow : Window
{
	public TabbedPane tab;

	UISprite tipsSprite;

	bool isHasTips;
	bool isCreateSwornUI = false;

	private CustomInlayButton closeBtn;

	protected override void OnStart()
	{
		initUI ();
	}
	/// <summary>
	/// Images in this list are cleaned in destroy before the atlas resources are removed.
	/// </summary>
	private List<UIAtlasSimpleBg> cleanList = new List<UIAtlasSimpleBg>();//外挂图片释放资源列表
	private ScrollContainer scontainer;

	private void initUI()
	{
		setSize (1000, 570);

		// The base close button is hidden and replaced by a custom one at the top-right corner,
		// drawn at depth 10 so it sits above the images.
		btnClose.gameObject.SetActive(false);

		closeBtn = UICreate.createCustomInlayButton(content, "closeBtn", "closebtn_up", "closebtn_press", "", 996, -11, OnCloseClick, "MyUISettings", false);
		closeBtn.setDepth(10);

		//tit外接图片标题
		UIAtlasSimpleBg title = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("extremeVIP", "title"), 503, -17,1,1,0);
		title.depth = 1;
		cleanList.Add(title);


		//lab1外接图片标题
		UIAtlasSimpleBg lab1 = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("extremeVIP", "tail"),  987, -86,1,1,0);
		cleanList.Add(lab1);

		//topb外接图片背景
		UIAtlasSimpleBg topb = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("extremeVIP", "top_bg"), 501, -101,1,1,0);
		cleanList.Add(topb);

		//pic外接图片背景图
		UIAtlasSimpleBg pic = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("extremeVIP", "girls"), 732, -350,1,1,0);
		pic.depth = 2;
		cleanList.Add(pic);

		//lab11外接图片标题
		UIAtlasSimpleBg lab11 = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("extremeVIP", "special_server"),  251, -196,1,1,0);
		lab11.depth = 4;
		cleanList.Add(lab11);

		//lab111外接图片标题
		UIAtlasSimpleBg lab111 = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("extremeVIP", "customer_server"),  737, -195,1,1,0);
		lab111.depth = 3;
		cleanList.Add(lab111);

		//bg1外接图片标题
		UIAtlasSimpleBg bg1 = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("vip", "awardBg"), 727, -340,473,340,0);
		bg1.depth = 1;
		cleanList.Add(bg1);

		UIAtlasSimpleBg bg11 = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("vip", "redtitle"), 256, -195,380,33,0);
		bg11.depth = 3;
		cleanList.Add(bg11);

		UIAtlasSimpleBg bg111 = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("vip", "redtitle"), 732, -195,380,33,0);
		bg111.depth = 2;
		cleanList.Add(bg111);

		UIAtlasSimpleBg bg3 = UICreate.createUIAtlasSimpleBg (content,UrlManager.ModuleAtlasPath("vip", "baseboard2"), 500, -340,939,352,0);

		//bg2物品底
		UISprite bg2 = UICreate.createUISprite (content, "defaultBaseboard7", 260, -339, null, null);
		bg2.SetDimensions(450, 340);

		//str1描述字
		UILabel str1 = UICreate.createLabel(content, String.Format(LanUtil.getValue(110568),  LanUtil.getValue(110569)), 562, -497, 100, 30,  20);
		str1.effectStyle = UILabel.Effect.None;
		str1.color = Color.black;
		str1.depth = 2;

		// The copy button is a container holding its background and label, so one collider and one
		// UIButton cover both.
		GameObject gobg = UICreate.createGameObject(content, 868, -494, 0);
		//bg 背景框
		UISprite bg = UICreate.createUISprite (gobg, "chatInput", 0, 0, null, null);
		bg.SetDimensions(50, 26);

		UILabel str2 = UICreate.createLabel(gobg, LanUtil.getValue(110571), -17, -1, 100, 30, 20);
		str2.fontSize = 17;
		str2.effectStyle = UILabel.Effect.None;
		str2.depth = 2;

		BoxCollider col = gobg.AddComponent<BoxCollider>(); // 设置响应范围
		// The collider is 10 wider and 10 taller than the background, giving a 60 by 36 click area
		// around the 50 by 26 frame.
		col.size = new Vector3(bg.width + 10, bg.height + 10);
		
		//按钮监听
		UIEventListener.Get (gobg).onClick = onBtnClick;
		
		//按钮特殊样式设置
		UIButton btn = gobg.AddComponent<UIButton>();
		// The button tints only the background sprite: white normally, green on hover, and grey
		// when pressed or disabled.
		btn.tweenTarget = bg.gameObject ;
		btn.normalSprite = "Button_defaultImage";
		btn.defaultColor = new Color(1, 1 , 1 , 1);
		btn.hover = new Color(132.0f/255.0f,248.0f/255.0f,116.0f/255.0f,1);
		btn.pressed = new Color(128.0f/255.0f,128.0f/255.0f, 128.0f/255.0f, 1);
		btn.disabledColor = new Color(128.0f/255.0f,128.0f/255.0f, 128.0f/255.0f, 1);

		scontainer = UICreate.createScrollContainer(content);
		scontainer.dragable = true;
		scontainer.setLocation(44, -215, 0);
		scontainer.setSize(434, 278);
		// The detail text is added only when the container reports completion, through addDetail.
		scontainer.onComplete = addDetail;
		// Placed two above the window's depth so it draws over the images.
		scontainer.setDepth(getParentDepth() + 2);
	}

	private void addDetail(GameObject go)
	{
		// The label is anchored top-left at the content origin and sized 436 by 411 with clamped
		// content, so any text beyond that box is cut off.
		UILabel lbl = UICreate.createLabel (scontainer.content.gameObject, LanUtil.getValue(110567), 0, 0, 100, 30, 20);
		lbl.overflowMethod = UILabel.Overflow.ClampContent;
		lbl.pivot = UIWidget.Pivot.TopLeft;
		lbl.transform.localPosition = new Vector3(0, 0);
		lbl.alignment = NGUIText.Alignment.Left;
		lbl.spacingY= 5;
		lbl.effectStyle = UILabel.Effect.None;
		lbl.depth = 4;
		lbl.fontSize = 22;
		lbl.SetDimensions (436, 411);
	}

	//关闭
	void OnCloseClick(GameObject go)
	{
		// Closing goes through the menu notification with ModuleParam arguments 0 and 2 instead of
		// closing the window directly.
		AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam("ExtremeVIP", 0, 2, null, null));
	}
	
	void onBtnClick(GameObject go) 
	{
		//复制功能
		SDKInterface.copyToClipboard(LanUtil.getValue(110569));
		OperateAlert.getInstance().show(LanUtil.getValue(110570));
	}

	/// <summary>
	/// Resources are released in order: close button, images, then both atlases, with base.destroy
	/// last.
	/// </summary>
	public override void destroy()
	{
		//释放外接图片资源
		if(closeBtn != null)
		{
			closeBtn.dispose();
		}

		for (int i = 0; i < cleanList.Count; i++)
		{
			// Null entries are skipped, and the list is cleared afterwards, so a second destroy
			// finds nothing to clean.
			if (cleanList[i] != null)
				cleanList[i].Clean();
		}

		cleanList.Clear();

		LoadManager.getInstance().removeResource(UrlManager.ModelPath("extremeVIP", "uiatlas"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("vip", "uiatlas"));
		base.destroy();
	}
}
