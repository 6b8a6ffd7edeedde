/*
 * Builds one reward box slot for the WritheEggWindow: a clickable box sprite with a count label,
 * an optional VIP ribbon and a red dot, plus a hidden tips popup that lists the prizes and holds a
 * claim button. SetUIData must run first, because it creates every widget that ChangeName and
 * ChangeBtnState later change. ChangeName turns data.state (0, 1 or 2) into a box tint, red-dot
 * visibility and the shake flag, then refreshes the button. Update shakes the cell every frame
 * while that flag is set. Clicking the box opens the tips; the claim button passes its GameObject
 * on to WritheEggWindow.GetWritheEggAwardClick.
 */
using UnityEngine;
using System.Collections;

public class WritheEggBoxCell : MonoBehaviour {
	/// <summary>
	/// Slot position given to SetUIData; it becomes part of the state-0 button name together with
	/// data.index.
	/// </summary>
	[HideInInspector] public int index ;
	public WritheEggAwardVO data;
	/// <summary>
	/// Only ChangeName sets this, and only state 1 turns it on; Update reads it every frame.
	/// </summary>
	private bool shake = false;
	private UISprite boxBtn;
	private UILabel writheEggCountTxt;
	private UISprite redPoint;
	private Button_State btnGet;
	/// <summary>
	/// Parented to the window's GameObject rather than to this cell, so the popup is laid out in
	/// window space at (500, -280).
	/// </summary>
	private UISprite tipsBG;

	void Start () {
	}

	/// <summary>
	/// x is the left edge of the box inside the slot, because the pivot is set to Left just below.
	/// </summary>
	public void SetUIData(WritheEggAwardVO _data,string boxName,float x,int index){
		data = _data;								//扭蛋数据
		this.index = index ;
		boxBtn = UICreate.createUISprite (gameObject, boxName, 0f, 0f);
		boxBtn.pivot = UIWidget.Pivot.Left;
		boxBtn.transform.localPosition=new Vector2(x, 2);						//扭蛋盒子的槽位置
		// The depth is based on the window background, so the box draws above it; the ribbon (+1),
		// ribbon text (+2) and red dot (+2) are then stacked on the box depth.
		boxBtn.depth=WritheEggWindow.instance.currentBG.depth+3;				//遮罩层级
		boxBtn.SetDimensions(60,62);											//设置宽高

		BoxCollider box = boxBtn.gameObject.AddComponent<BoxCollider> ();
		box.size = new Vector2 (boxBtn.width, boxBtn.height);
		// The pivot is Left, so the collider centre moves right by half the width: with a width of
		// 60 the centre is at x = 30, and the collider covers 0..60 to match the sprite.
		box.center = new Vector2 (boxBtn.width / 2f, 0);
		UIEventListener.Get (boxBtn.gameObject).onClick = this.ShowTips;
		// The label sits 40 below the box and shows data.totalCount formatted into the text for
		// key 287013; state 2 in ChangeName later replaces this text.
		writheEggCountTxt = UICreate.createLabel (boxBtn.gameObject, string.Format (LanUtil.getValue (287013), data.totalCount),0,-40,100,30,20);

		//放置VIP标识
		if (data.vip > 0) {
			UISprite vipBg = UICreate.createUISprite (boxBtn.gameObject, "Bfnd_piaodai", 22f, 2f, null, WritheEggWindow.instance.writheAtlas);
			vipBg.depth = boxBtn.depth + 1;
			UILabel vipLevelTxt = UICreate.createLabel (vipBg.gameObject, "VIP" + data.vip, -17, -5, 100, 30, 15);
			vipLevelTxt.depth = vipBg.depth + 1;
			// Rotates the VIP text 45 degrees around Z.
			vipLevelTxt.transform.localEulerAngles = new Vector3 (0, 0, 45);	
		}
		//红点
		redPoint =UICreate.createUISprite(boxBtn.gameObject,"hongdian",45f,15f);
		redPoint.depth=boxBtn.depth+2;


		// CreateTips reads data and index, so it must run after both are assigned above; the popup
		// is built once here and then hidden until ShowTips.
		CreateTips ();
		tipsBG.gameObject.SetActive (false);
		
	}

	//弹出提示框
	void ShowTips(GameObject go){
		tipsBG.gameObject.SetActive (true);
	}

	void CreateTips(){
		tipsBG = UICreate.createUISprite (WritheEggWindow.instance.gameObject, "tips", 500f, -280f);
		tipsBG.SetDimensions (305, 220);
		// The collider (1500 x 1000) is far larger than the 305 x 220 sprite, so a click almost
		// anywhere lands on tipsBG, whose onClick closes the popup.
		tipsBG.gameObject.AddComponent <BoxCollider> ().size = new Vector3 (1500, 1000, 0);
		UIPanel p = tipsBG.gameObject.AddComponent<UIPanel> ();
		p.depth = WritheEggWindow.instance.getParentDepth () + 2;
		// Gives the popup its own panel with a fixed starting render queue of 3300, instead of a
		// queue worked out from panel order.
		p.renderQueue = UIPanel.RenderQueue.StartAt;
		p.startingRenderQueue = 3300;
		UIEventListener.Get (tipsBG.gameObject).onClick = this.CloseTips;	
		//关闭提示框
		UISprite btn_close = UICreate.createUISprite (tipsBG.gameObject, "btn_close", 140f, 100f,CloseTips);
		btn_close.depth = tipsBG.depth + 2;
		btn_close.SetDimensions (40, 40);
		//提示文本
		UILabel label = UICreate.createLabel (tipsBG.gameObject,Lang.getValue(LanUtil.getValue(310635)), 0, 0, 100, 30, 25);
		label.depth = tipsBG.depth + 2;
		label.pivot = UIWidget.Pivot.Center;
		label.transform.localPosition = new Vector3 (0,80);
		UISprite line = UICreate.createUISprite (tipsBG.gameObject, "tipsj",0f, 75f);
		line.depth = tipsBG.depth + 1;
		line.SetDimensions(280,30);
		
		// A horizontal scroll view, soft-clipped to 250 x 100, holds a grid with 90 px cells;
		// prizes outside the clip are reached by dragging, because each ToolImage gets a
		// UIDragScrollView.
		UIScrollView table = UICreate.create<UIScrollView> (tipsBG.gameObject, 0f, 5f,0f);
		table.panel.depth = WritheEggWindow.instance.getParentDepth () + 3;
		table.movement = UIScrollView.Movement.Horizontal;
		table.panel.baseClipRegion = new Vector4(0, 0, 250, 100) ;
		table.panel.clipping=UIDrawCall.Clipping.SoftClip;
		UIGrid g = UICreate.create<UIGrid> (table.gameObject, 0f, 0f, 0f);
		int X = 0;
		//根据道具数量判断放置位置
		if (data.prizeList.Count == 2) {
			X= -44;
		}else if (data.prizeList.Count >= 3){
			X = -75;
		}
		g.transform.localPosition = new Vector3 (X, 0f, 0);
		g.cellHeight = 90f;
		g.cellWidth = 90f;
		//显示道具信息
		for (int i = 0; i < data.prizeList.Count; i++) {
			ToolImage tool = UICreate.create<ToolImage> (g.gameObject, 0f, 0f, 0f);
			tool.cellType = PackConfig.cellClickType.DEFAULT;
			tool.gameObject.AddComponent<UIDragScrollView>();
			tool.Value = data.prizeList[i];
		}
		bool isGray = false;
		string oblectName = "";
		string btnName = "";
		//按扭状态判断
		switch (data.state) {
		case 0:				//未充值状态
			oblectName="NoGet"+index+"_"+data.index;
			// The button text comes from a two-step lookup: the key's value is itself used as a
			// key.
			btnName = LanUtil.getValue(LanUtil.getValue(310065));
			isGray = true;
			break;
		case 1:				//充值成功可扭蛋
			oblectName=data.index.ToString();
			btnName = LanUtil.getValue(LanUtil.getValue(310146));
			isGray = true;
			break;
		case 2:				//已领取状态
			oblectName="OkGet";
			btnName = LanUtil.getValue(LanUtil.getValue(310063));
			isGray = false;
			break;
		}
		btnGet = UICreate.createButton_State (tipsBG.gameObject, btnName, 0, -75, 112, 54, 22, isGray);
		btnGet.gameObject.name =oblectName;
		btnGet.SetStyleName ("ButtonCheng");
		btnGet.setDepth (tipsBG.depth + 1);
		btnGet.onClick = this.GetWritheEggAwardClick;

	}

	//按扭状态改变
	void ChangeBtnState(){
		if (btnGet == null) {
			return;
		}
		switch (data.state) {
		case 0:
			btnGet.gameObject.name ="NoGet"+index+"_"+data.index;
			btnGet.setText (LanUtil.getValue (LanUtil.getValue (310065)));
			btnGet.SetBtnGrayAndLabel (false, true);
			break;
		case 1:
			btnGet.gameObject.name =data.index.ToString();
			btnGet.setText (LanUtil.getValue (LanUtil.getValue (310146)));
			btnGet.SetBtnGrayAndLabel (false, true);
			break;
		case 2:
			btnGet.gameObject.name ="OkGet";
			btnGet.setText (LanUtil.getValue (LanUtil.getValue (310063)));
			btnGet.SetBtnGrayAndLabel (true, true);
			break;
		}
	}

	//状态改变
	public void ChangeName(){   						
		switch (data.state) {
		case 0:
			boxBtn.color=Color.cyan;
			redPoint.gameObject.SetActive(false);
			shake=false;
			break;
		case 1:
			boxBtn.color=Color.white;
			redPoint.gameObject.SetActive(true);
			shake=true;
			break;
		case 2:
			boxBtn.color=Color.cyan;							//设置盒子颜色
			writheEggCountTxt.text=LanUtil.getValue(287017);	//设置文本为领取
			writheEggCountTxt.fontSize=16;					
			redPoint.gameObject.SetActive(false);				//设置红点隐藏
			shake=false;
			break;
		}
		ChangeBtnState ();
	}
	
	//上下抖动
	private void Punch(){
		// iTween.ShakePosition moves the cell by 0.01 on x and y for 0.1 s; Update calls this
		// every frame while shake is true, so a new shake starts each frame.
		Hashtable tweenSetting =iTween.Hash();
				tweenSetting.Add ("x", .01f);
				tweenSetting.Add ("y", .01f);
				tweenSetting.Add ("time", 0.1f);
		iTween.ShakePosition(gameObject,tweenSetting);
	}

	void Update () {
		if (shake==true) {
			Punch();
		}
	}

	//领取扭蛋道具
	void GetWritheEggAwardClick(GameObject go){
		WritheEggWindow.instance.GetWritheEggAwardClick (go);
	}
	//关闭提示框
	void CloseTips(GameObject go){
		tipsBG.gameObject.SetActive (false);
	}

}
