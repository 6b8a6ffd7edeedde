/*
 * Shows an incoming fate request and sends the player's answer. OnStart hides the frame and loads
 * the marry atlas; InitUI runs as the load callback and builds the background, three marked notice
 * lines, two texts filled with the requester's name, and agree and refuse buttons. Every button
 * routes to OnBtnClick, which picks its action from the clicked object's name: closing destroys
 * the window, while agree or refuse first send a reply built from MarryManager's FateInfo. destroy
 * unloads unused assets and releases the marry resource.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class MarryFateWindow:Window
{
	public UIAtlas marryAtlas;

	private MarrymainMediator mediator;
	private UISprite closebtn;				//关闭按钮
	private PackImage bigreward;
	private DragList itemdragList;
	private UILabel valuelabel;
	private UILabel Pricelabel;
	private UILabel statelabel;
	private UILabel Timelabel;
	private int marrystate;
	private long time;
	private DragList NamedragList;
	private int needmoney;
	private UIEffect Effect1;
	private UIEffect Effect2;
	private List<GameObject> btnlist;  //按钮列表




	protected override void OnStart() {
		setSize(0, 0);
		frameGo.gameObject.SetActive (false);
		// The UI is built only after the atlas has loaded, because the close sprite and the
		// marryAtlas field need it.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("marry","").Replace("?",""), InitUI,null,null,null,2);
	}

	public override void destroy()
	{	

		LoadManager.UnloadUnusedAssets ();
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("marry", "uiatlas"));

		base.destroy();
	}

	private void InitUI(LoadParam param){
		marryAtlas = param.uiatlas;

		//背景
		Image image = UICreate.createImage (content, UrlManager.GetImagesPath("marry/hysj_bg2.png"),0,30,919,523);
		image.setEnable (true, false);
		image.isChangeColor = false;
		image.setDepth(1);

		//关闭按钮
		UISprite selcloseSprite = UICreate.createUISprite(content, "board9", 0, 0, OnBtnClick,null);//关闭按钮透明图片
		selcloseSprite.SetDimensions (1500, 1500);
		selcloseSprite.depth = 0;
		selcloseSprite.name = "CloseBtn";
		closebtn = UICreate.createUISprite(content, "yyc_close", 386, 265, OnBtnClick, marryAtlas);	//关闭按钮
		closebtn.depth = 3;
		closebtn.name = "CloseBtn";

		UILabel notice=UICreate.createLabelType(content, "", 107022, 10 + 12, -(580 / 2 - 10), 555, 100, 20);
		notice.name="Notice";
		notice.pivot = UIWidget.Pivot.TopLeft;
		notice.overflowMethod = UILabel.Overflow.ResizeHeight;
		notice.spacingY = 6;
		notice.transform.localPosition = new Vector3 (-216, 200);
		notice.depth = 4;

		UISprite sprite1 = UICreate.createUISprite(content, "dian_biaoshi1", -206, 80, null,null);
		sprite1.depth = 4;
		UISprite sprite2 = UICreate.createUISprite(content, "dian_biaoshi1", -206, 50, null,null);
		sprite2.depth = 4;
		UISprite sprite3 = UICreate.createUISprite(content, "dian_biaoshi1", -206, 20, null,null);
		sprite3.depth = 4;

		UILabel notice1 = UICreate.createLabelType(content,"",101020,-192,80,1,1,20);
		notice1.depth=4;
		notice1.pivot=UIWidget.Pivot.Left;
		notice1.text=LanUtil.getValue (286066);

		notice1 = UICreate.createLabelType(content,"",101020,-192,50,1,1,20);
		notice1.depth=4;
		notice1.pivot=UIWidget.Pivot.Left;
		notice1.text=LanUtil.getValue (286067);

		notice1 = UICreate.createLabelType(content,"",101020,-192,20,1,1,20);
		notice1.depth=4;
		notice1.pivot=UIWidget.Pivot.Left;
		notice1.text=LanUtil.getValue (286068);

		UILabel notice2=UICreate.createLabelType(content, "", 107022, 10 + 12, -(580 / 2 - 10), 555, 100, 20);
		notice2.name="Notice1";
		notice2.pivot = UIWidget.Pivot.TopLeft;
		notice2.overflowMethod = UILabel.Overflow.ResizeHeight;
		notice2.spacingY = 6;
		notice2.transform.localPosition = new Vector3 (-216, -20);
		notice2.depth = 4;
		btnlist = new List<GameObject> ();

		//按钮赞同
		Button agreebtn = UICreate.createButton(content, LanUtil.getValue("286071"), 120,-168,154,56,28);
		agreebtn.name = "Agreebtn";
		agreebtn.SetStyleName("ButtonCheng");
		agreebtn.onClick = OnBtnClick;
		agreebtn.setSize (150,58);
		agreebtn.setDepth (2);
		//按钮拒绝
		Button refusebtn = UICreate.createButton(content, LanUtil.getValue("286070"),-80,-168,154,56,28);
		refusebtn.name = "Refusebtn";
		refusebtn.SetStyleName("ButtonCheng");
		refusebtn.onClick = OnBtnClick;
		refusebtn.setSize (150,58);
		refusebtn.setDepth (2);

		// Without FateInfo both name texts stay empty.
		if (MarryManager.GetInstance ().FateInfo != null) {
			notice.text =string.Format(LanUtil.getValue(286065),MarryManager.GetInstance().FateInfo.name);
			notice2.text =string.Format(LanUtil.getValue(286069),MarryManager.GetInstance().FateInfo.name);
		}
	}
		
	private void OnBtnClick(GameObject go){
		// Routing is by object name, so the two close sprites, Agreebtn and Refusebtn must keep
		// these names.
		if (go.transform.name == "CloseBtn") {
			destroy ();
			return;
		}

		msg.FateInfo info = new  msg.FateInfo();
		info.objId=MarryManager.GetInstance().FateInfo.objId;
		// Agreebtn sends opt 0; any other name that reaches here, i.e. Refusebtn, sends 1.
		info.opt=go.transform.name=="Agreebtn"?0:1;

		AppFacade.getInstance().SendNotification("S_replyFate",info);
		// After replying, the window also sends RnotifyFateRecommand with false and then closes
		// itself.
		AppFacade.getInstance().SendNotification("RnotifyFateRecommand",false);
		destroy ();

	}
}
