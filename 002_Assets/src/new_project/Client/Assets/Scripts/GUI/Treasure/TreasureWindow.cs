/*
 * Builds the treasure draw window. On start it loads the treasure config and lays out labels,
 * three draw buttons, a frame of edge item slots and three central slots. It then registers a
 * TreasureMediator and sends notifications asking for panel info, records and the open state.
 * Results come back through setData, which fills costs and owned money, and setRecord, which fills
 * the draw log. All draw buttons share one click handler that tells them apart by the GameObject
 * names set in initUI. TreasureUtil supplies the config and the link-marked record lines; destroy
 * cleans the collected backgrounds, unloads atlases, removes the mediator and sends a close
 * notification.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Proto;


public class TreasureWindow : Window {
	private UILabel lblRecord;		//记录
	private UILabel lblCostOnce;	//祈运消耗
	private UILabel lblCostTenTimes;//祈运消耗
	private UILabel lblCostFiftyTimes;//祈运消耗
	private UILabel lblTips;		//抽奖消耗提示
	private UILabel lblBtnOnce;
	private UILabel lblBtnTenTimes;
	private UILabel lblBtnFiftyTimes;
	private UILabel lblOwnGold;//自己的金币
	private UILabel lblOwnKey;//自己的钥匙
	
	
	private Button btnDrawOnce;					//祈运
	private CustomInlayButton btnDrawTenTimes;	//祈运10次
	private CustomInlayButton btnDrawFiftyTimes;	//祈运50次

	private CustomInlayButton closeBtn;
	
	private UISprite moneyIcon;
	private UISprite rightMoneyIcon;
	private UISprite stockIcon;
	
	//抽奖
	private UIAtlasSimpleBg preview;			//查看包括啥
	private UIAtlasSimpleBg tempWareh;			//临时仓库
	private UIAtlasSimpleBg cutoffline;			//	分割线
	private UIAtlasSimpleBg centerFrame;		//中间框
	private UIAtlasSimpleBg key;				//钥匙
	/// <summary>
	/// Static so that the static showNewMark can toggle it without a window instance; it is
	/// assigned in initUI.
	/// </summary>
	private static UIAtlasSimpleBg newMark;						//NEW标记
	private UIAtlasSimpleBg chest;				//宝箱
	private UIAtlasSimpleBg moneyBg1;			//我有
	private UIAtlasSimpleBg moneyBg2;			//我有
	private UIAtlasSimpleBg leftScroll;			//左卷轴
	private UIAtlasSimpleBg rightScroll;		//卷轴
	private UIAtlasSimpleBg title;				// 横幅中间
	private UIAtlasSimpleBg chestRecordBg;		
	private UIAtlasSimpleBg chestRecord;
	private Dictionary<string, object> config;
	/// <summary>
	/// Collects the grid backgrounds made in initEquips; destroy adds the window's other
	/// backgrounds and calls Clean on each non-null entry.
	/// </summary>
	private List<UIAtlasSimpleBg> cleanList = new List<UIAtlasSimpleBg>();
	public static UIEffect centerFrameEffect;
    /// <summary>
    /// Static flag read by onDrawClick: while true, the single-draw button sends sFreeDraw instead
    /// of sDrawOnce.
    /// </summary>
    public static bool freeDraw = false;
	/// <summary>
	/// Twelve (x, y) slots for edge items: five across the top at y -94, one at each end at y -214,
	/// and five across the bottom at y -330, forming a frame around the center.
	/// </summary>
	private int[,] posArr = new int[12, 2] { { 389, -94 }, { 510, -94 }, { 631, -94 }, { 752, -94 }, { 873, -94 }, { 389, -214 }, { 873, -214 }, { 389, -330 }, { 510, -330 }, { 631, -330 }, { 752, -330 }, { 873, -330 } };

    private const int LUCK_MAX = 1000;

	//初始化ui参数
	protected override void OnStart()
	{ 
		// 读取表格配置
		config = TreasureUtil.getConfig();	
		// Config must be loaded first because initEquips, called from initUI, reads its item
		// lists.
		initUI();
		// The mediator is given this window; destroy removes it again by the name
		// TreasureMediator.
		AppFacade.getInstance().RegisterMediator(new TreasureMediator(this));
		this.CheckNewbie();
	}

	protected override void OnLaterStart()
	{
		base.OnLaterStart();
	}

	private void CheckNewbie()
	{
	}

	private void initUI()
	{
		// The window is 1000 by 570, with LUCK_MAX serving as the width.
		this.setSize(LUCK_MAX,570);
		// The default close button is hidden and replaced by closeBtn, which routes through
		// OnCloseClick.
		this.btnClose.gameObject.SetActive(false);
        closeBtn = UICreate.createCustomInlayButton(content, "closeBtn",
            "closebtn_up", "closebtn_press", "", 957, -3, this.OnCloseClick, "MyUISettings");
		closeBtn.setDepth(10);
		key = UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("treasure","mini_key"),638,-511,1,1, 0);
        key.depth =1;
        lblRecord = UICreate.createLabel(content, "", 70, -109, 100, 30, 20);
		lblRecord.name = "lblRecord";
		lblRecord.pivot = UIWidget.Pivot.TopLeft;
		lblRecord.overflowMethod = UILabel.Overflow.ClampContent;
		lblRecord.spacingY = 5;
		lblRecord.SetDimensions(231, 277);
		lblRecord.effectStyle = UILabel.Effect.None;
        lblRecord.depth = 1;
		lblRecord.fontSize = 18;
		// The label's pivot is TopLeft, so it extends right and down from its origin. The collider
		// center (width/2, -height/2) lines the box up with the text area; 231x277 gives a center
		// of (115.5, -138.5).
		BoxCollider recordCollider = lblRecord.gameObject.AddComponent<BoxCollider>();
		recordCollider.size = new Vector3(lblRecord.width, lblRecord.height);
		recordCollider.center = new Vector3(lblRecord.width / 2f, lblRecord.height / -2f);
		// chatLinkEvent sits on the label that will hold the [url=...] markup built by
		// TreasureUtil.record, and the collider above lets the label receive clicks.
		lblRecord.gameObject.AddComponent<chatLinkEvent>().parent = lblRecord.gameObject;

        lblTips = UICreate.createLabel(content, LanUtil.getValue(110054), 334, -514, 100, 30, 20);
		lblTips.name = "lblTips";
		lblTips.effectStyle = UILabel.Effect.None;
		lblTips.color = Color.red;
        lblTips.depth = 2;
		
		//出征一次
        btnDrawOnce = UICreate.createButton(content, "", 414, -443, 154, 56, 28);
		btnDrawOnce.styleName = "Button_yellow";
		btnDrawOnce.setSize(155, 60);
		btnDrawOnce.gameObject.AddComponent<ButtonAvailableUtil>();
		btnDrawOnce.name = "btnDrawOnce";
        btnDrawOnce.setDepth(1);
		// All three draw buttons share onDrawClick, which tells them apart by the name set just
		// above, so these names must match its switch cases.
		btnDrawOnce.onClick = onDrawClick;
        lblBtnOnce = UICreate.createLabel(btnDrawOnce.gameObject, LanUtil.getValue(110414), -64, 0);
		lblBtnOnce.effectStyle = UILabel.Effect.None;
        lblBtnOnce.depth = 2;

		//出征10次
        btnDrawTenTimes = UICreate.createCustomInlayButton(content, "chargeBtn",
			"chargeBtn", "btn_select", "btn_enabled", 629, -444, this.onDrawClick, "firstCharge");
        btnDrawTenTimes.gameObject.AddComponent<ButtonAvailableUtil>();
		btnDrawTenTimes.name = "btnDrawTenTimes";
        btnDrawTenTimes.setDepth(1);
        lblBtnTenTimes = UICreate.createLabel(btnDrawTenTimes.gameObject, LanUtil.getValue(110415), -64, 0);
		lblBtnTenTimes.effectStyle = UILabel.Effect.None;
        lblBtnTenTimes.depth = 2;
		//出征50次
        btnDrawFiftyTimes = UICreate.createCustomInlayButton(content, "chargeBtn",
				"chargeBtn", "btn_select", "btn_enabled", 848, -444, this.onDrawClick, "firstCharge");
        btnDrawFiftyTimes.gameObject.AddComponent<ButtonAvailableUtil>();
		btnDrawFiftyTimes.name = "btnDrawFiftyTimes";
        btnDrawFiftyTimes.setDepth(1);
        lblBtnFiftyTimes = UICreate.createLabel(btnDrawFiftyTimes.gameObject, LanUtil.getValue(110416), -64, 0);
		lblBtnFiftyTimes.effectStyle = UILabel.Effect.None;
        lblBtnFiftyTimes.depth = 2;
		//消耗金币label
        lblCostOnce = UICreate.createLabel(btnDrawOnce.gameObject, "label", 0, 0, 100, 30, 20);
        lblCostOnce.depth = 2;
		lblCostOnce.name = "lblCostOnce";
		lblCostOnce.effectStyle = UILabel.Effect.None;
		// The right pivot at x 33 makes the cost number end to the left of the money icon placed
		// at x 53 on the same button.
		lblCostOnce.pivot = UIWidget.Pivot.Right;
		lblCostOnce.transform.localPosition = new Vector3(33,0);
        lblCostTenTimes = UICreate.createLabel(btnDrawTenTimes.gameObject, "label", 0, 0, 100, 30, 20);
        lblCostTenTimes.depth = 2;
		lblCostTenTimes.name = "lblCostTenTimes";
		lblCostTenTimes.effectStyle = UILabel.Effect.None;
		lblCostTenTimes.pivot = UIWidget.Pivot.Right;
		lblCostTenTimes.transform.localPosition = new Vector3(33,0);
        lblCostFiftyTimes = UICreate.createLabel(btnDrawFiftyTimes.gameObject, "", 0, 0, 100, 30, 20);
        lblCostFiftyTimes.depth = 2;
		lblCostFiftyTimes.name = "lblCostFiftyTimes";
		lblCostFiftyTimes.effectStyle = UILabel.Effect.None;
		lblCostFiftyTimes.pivot = UIWidget.Pivot.Right;
		lblCostFiftyTimes.transform.localPosition = new Vector3(33,0);
	    //自己拥有的金币，和钥匙
        lblOwnKey = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		lblOwnKey.name = "lblOwnKey";
		lblOwnKey.pivot = UIWidget.Pivot.Right;
		lblOwnKey.transform.localPosition = new Vector3(749, -511);
		lblOwnKey.fontSize = 20;
		lblOwnKey.effectStyle = UILabel.Effect.None;

        lblOwnGold = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        lblOwnGold.name = "lblOwnGold";
        lblOwnGold.pivot = UIWidget.Pivot.Right;
        lblOwnGold.transform.localPosition = new Vector3(918, -511);
		lblOwnGold.fontSize = 20;
		lblOwnGold.effectStyle = UILabel.Effect.None;

        moneyIcon = UICreate.createMoneyIcon(btnDrawTenTimes.gameObject, 3, 53, 2, -0.01f);
        moneyIcon.depth = 2;
        moneyIcon.name = "moneyIcon";

        moneyIcon = UICreate.createMoneyIcon(btnDrawFiftyTimes.gameObject, 3, 53, 2, -0.01f);
        moneyIcon.depth = 2;
        moneyIcon.name = "moneyIcon";

        moneyIcon = UICreate.createMoneyIcon(btnDrawOnce.gameObject, 3, 53, 2, -0.01f);
        moneyIcon.depth = 2;
        moneyIcon.name = "moneyIcon";

        moneyIcon = UICreate.createMoneyIcon(content.gameObject, 3, 795, -508, -0.01f);
        moneyIcon.depth = 2;
        moneyIcon.name = "moneyIcon";

        preview = UICreate.createUIAtlasSimpleBg(imageContain, UrlManager.ModuleAtlasPath("treasure", "preview"),
		                                          111, -513);
        preview.depth = 2;
		preview.gameObject.AddComponent<UIButtonScale>();
		BoxCollider previewCollider = preview.gameObject.AddComponent<BoxCollider>();
		previewCollider.size = new Vector3(84, 80);
		// Clicking the 84x80 preview area opens the TreasurePreview module through the menuOpen
		// notification.
		UIEventListener.Get(previewCollider.gameObject).onClick = delegate {
			AppFacade.getInstance ().SendNotification("menuOpen", new ModuleParam("TreasurePreview"));
		};
        tempWareh = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "temp_warehouse"), 255, -509);
        tempWareh.depth = 2;
		tempWareh.gameObject.AddComponent<UIButtonScale>();
        newMark = UICreate.createUIAtlasSimpleBg(tempWareh.gameObject, UrlManager.ModuleAtlasPath("treasure",
            "new_mark"), 19, 22);
		newMark.gameObject.SetActive(false);
        newMark.depth = 3;
		// The NEW mark stays hidden unless tips status entry 1032 exists and is nonzero.
		if(TipsIconVo.tipsStatue.ContainsKey(1032))
		{
			if(TipsIconVo.tipsStatue[1032] != 0)
				showNewMark(true);
			else
				showNewMark(false);
		}
		BoxCollider stockCollider = tempWareh.gameObject.AddComponent<BoxCollider>();
		stockCollider.size = new Vector3(85, 80);
		// Clicking the temporary warehouse opens TreasureStock through the same menuOpen
		// notification.
		UIEventListener.Get(stockCollider.gameObject).onClick = delegate {
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("TreasureStock"));
		};
        cutoffline = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "cut_off_line"), 185, -454);
        cutoffline.depth = 2;
        centerFrame = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "center_frame"), 631, -262);
        centerFrame.depth = 1;
	    // The effect is a child of centerFrame and is kept in a public static field.
	    centerFrameEffect = UICreate.createEffect(centerFrame.gameObject, 
			UrlManager.ModelPath("GUI_CBK_center", "effects"));
        chest = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "chest"), 631, -262, 618, 362);
        chest.depth = 0;
        moneyBg1 = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "bb1"), 690, -560, 130, 26);
        moneyBg2 = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "bb1"), 850, -560, 148, 26);
        leftScroll = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "scroll"), 8, -318, 98, 570);
        rightScroll = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "scroll"), 989, -318, 98, 570);
        // The right scroll reuses the left scroll's sprite, mirrored by a 180-degree turn around
        // Y.
        rightScroll.transform.localEulerAngles = new Vector3(0, 180, 0 );
        title = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "title"), 503, -54);
        chestRecordBg = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "bb2"), 186, -327, 262, 492, 0);
        chestRecord = UICreate.createUIAtlasSimpleBg(imageContain,
            UrlManager.ModuleAtlasPath("treasure", "chest_record"), 186, -118);

		// Item slots are built after the backgrounds and depend on config having been set in
		// OnStart.
		initEquips();
		
        // Once the whole layout exists, this requests panel info, draw records and the open state.
        AppFacade.getInstance().SendNotification("sTreasurePanelInfo");	
		AppFacade.getInstance().SendNotification("sTreasureRecord");
		AppFacade.getInstance().SendNotification("sOpenTreasure");
	}
	
	private void initEquips()
	{
		//需要装备的位置
		List<object> edgList = JsonUtil.getMiniObject(config, "edgeItemList") as List<object>;
		// Both config lists hold item ids. Edge entries beyond twelve are ignored, and
		// centerItemList must reach index 1 + career.
		List<object> corList = JsonUtil.getMiniObject(config, "centerItemList") as List<object>;

		//边缘装备
		GameObject edges = UICreate.createGameObject(content, 0, 0, 0);
		edges.name="edgeitems";
		// Runs min(edgList.Count, 12) times; for example, 15 configured ids fill all 12 positions
		// and the last 3 are skipped.
		for(int i=0; i<edgList.Count && i<posArr.GetLength(0); i++)
		{
			ToolImage itemImage = null;
			itemImage = UICreate.create<ToolImage>(edges, 0, 0, 0);
			itemImage.name="itemImage"+i.ToString("D2");
			itemImage.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
			itemImage.setLocation(posArr[i,0],posArr[i,1],0);
			
			itemImage.ShowSingleGrid = false;
			itemImage.showItemCount = false;
			itemImage.cellType = PackConfig.cellClickType.DEFAULT;
			itemImage.setPackImageDepth(2);

			// Each list entry is looked up as a ToolVO by its string id and shown in the slot.
			ToolVO vo = MoreUtil.getVoById(edgList[i].ToString());
			itemImage.Value = vo;

            UIAtlasSimpleBg gridBg = UICreate.createUIAtlasSimpleBg(itemImage.gameObject, UrlManager.ModuleAtlasPath("treasure", "small_grid"), 0, 0);
            gridBg.depth = 1;
            cleanList.Add(gridBg);
		}

        //中央装备
        GameObject cors = UICreate.createGameObject(content, 0, 0, 0);
        cors.name="centeritems";
        // Builds three fixed 90x90 central slots at x 524, 632 and 740, all at y -212.
        for (int i = 0; i < 3; i++) {
            ToolImage itemImage = null;
            itemImage = UICreate.create<ToolImage>(cors, 0, 0, 0);
			itemImage.name="itemImage"+i.ToString("D2");
            itemImage.setSize(90, 90);
            itemImage.setLocation(524 + 108 * i, -212, 0);

            itemImage.ShowSingleGrid = false;
            itemImage.showItemCount = false;
            itemImage.usePackSize = false;
            itemImage.cellType = PackConfig.cellClickType.DEFAULT;
            itemImage.setPackImageDepth(2);

            itemImage.color = new Color32(0, 0, 0, 0);

	        // Slots 0 and 1 show entries 0 and 1; slot 2 shows entry 1 + career, so career 1 picks
	        // entry 2 and career 3 picks entry 4. The same index picks the overlay sprite
	        // item_<index>.
	        int index = ((i == 2) ? (i - 1 + PlayerData.getInstance().data.career) : i);
            ToolVO vo = MoreUtil.getVoById(corList[index].ToString());
            itemImage.Value = vo;
            UIAtlasSimpleBg itemMark = UICreate.createUIAtlasSimpleBg(itemImage.gameObject,
                                                                       UrlManager.ModuleAtlasPath("treasure", "item_" + index),
                                                                     0, 0, 85, 85);
            itemMark.depth = 3;
            UIAtlasSimpleBg gridBg = UICreate.createUIAtlasSimpleBg(itemImage.gameObject,
                                                                       UrlManager.ModuleAtlasPath("treasure", "big_grid"),
                                                                     0, 0);
            gridBg.depth = 2;
            cleanList.Add(gridBg);
        }
	}
	
	/// <summary>
	/// Schedules setMoneyLabel 0.1 s later via Invoke, then sends the draw notification that
	/// matches the button name. An unknown name sends nothing.
	/// </summary>
	private void onDrawClick(GameObject go)
	{
        ChestOpenWindow.inwindow = true;
        Invoke("setMoneyLabel",0.1f);

		switch (go.name)
		{
		case "btnDrawOnce":			
			//免费状态不显示压岁钱消费
			if(freeDraw)
            {
                freeDraw = false;
				AppFacade.getInstance().SendNotification("sFreeDraw");
			}
			else
			{
				AppFacade.getInstance().SendNotification("sDrawOnce");
			}
			break;
		case "btnDrawTenTimes":
			AppFacade.getInstance().SendNotification("sDrawTenTimes");
			break;
		case "btnDrawFiftyTimes":
			AppFacade.getInstance().SendNotification("sDrawFiftyTimes");
			break;
		default:
			break;
		}
	}

	private void OnCloseClick(GameObject go)
	{
		// Closing goes through the menuOpen notification for the Treasure module instead of
		// destroying the window here.
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Treasure", 0, 2));
	}

	private void setMoneyLabel()
	{
        // The key count is the pack count of that item id; gold is read from the player's money
        // data.
        lblOwnKey.text = PackListUtil.getInstance().getDragInfoVO("204000004", true).counts.ToString();
		lblOwnGold.text = PlayerData.getInstance().data.moneyData.gold.ToString();
	}
	
	/// <summary>
	/// Shows the three costs from the server message and also stores them in the static cost fields
	/// below, then refreshes the owned amounts.
	/// </summary>
	internal void setData(Proto51400902 msg)
	{
		//消耗
		lblCostOnce.text		= (costOnce	    = msg.cost_one).ToString();
		lblCostTenTimes.text	= (costTenTimes	= msg.cost_ten).ToString();
		lblCostFiftyTimes.text	= (costFiftyTimes = msg.cost_fifty).ToString();
		
		//自己的金币和钥匙
		this.setMoneyLabel();
	}

	/// <summary>
	/// Last costs written by setData; as statics, they keep their values after the window is
	/// destroyed.
	/// </summary>
	public static int costOnce;
	public static int costTenTimes;
	public static int costFiftyTimes;

	/// <summary>
	/// Clears the label, then list.Reverse() reorders the caller's list in place. Each entry is
	/// appended with its index in that reversed order, and TreasureUtil.record places that index in
	/// the name link.
	/// </summary>
	public void setRecord(List<ProtoDivineRecord> list)
	{
	
		lblRecord.text = "";
		string recordText = "";
		list.Reverse();
		for (int i = 0; i < list.Count ; i ++ )
		{
			recordText = LanUtil.StringProfile(new string[] { recordText, TreasureUtil.record (list[i], i) });
		}
		lblRecord.text = recordText;
	}

	/// <summary>
	/// Order: dispose the two inlay buttons, Clean every collected background, unload both atlases,
	/// remove the mediator, send sCloseTreasure, and finally call base.destroy.
	/// </summary>
	public override void destroy()
	{
		if (this.btnDrawFiftyTimes != null)
		{
			this.btnDrawFiftyTimes.dispose();
			this.btnDrawFiftyTimes = null;
		}
		
		if (this.btnDrawTenTimes != null)
		{
			this.btnDrawTenTimes.dispose();
			this.btnDrawTenTimes = null;
		}
        cleanList.Add(chest);
        cleanList.Add(key);
        cleanList.Add(moneyBg1);
        cleanList.Add(moneyBg2);
        cleanList.Add(leftScroll);
        cleanList.Add(rightScroll);
        cleanList.Add(title);
        cleanList.Add(chestRecordBg);
        cleanList.Add(preview);
        cleanList.Add(tempWareh);
        cleanList.Add(cutoffline);
        cleanList.Add(centerFrame);
        cleanList.Add(newMark);
        for (int i = 0; i < cleanList.Count; i++)
        {
            if (cleanList[i] != null)
                cleanList[i].Clean();
        }
        cleanList.Clear();

        // Resets the flag that every draw click sets to true.
        ChestOpenWindow.inwindow = false;
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("treasure","uiatlas"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("firstCharge","uiatlas"));

		AppFacade.getInstance().RemoveMediator("TreasureMediator");
		//向服务器发送关闭界面的指令
		AppFacade.getInstance().SendNotification ("sCloseTreasure");
        base.destroy();

	}

	/// <summary>
	/// Does nothing while newMark is null, for example before initUI has run.
	/// </summary>
	public static void showNewMark(bool show)
	{
		if (newMark != null)
			newMark.gameObject.SetActive(show);
	}
}
