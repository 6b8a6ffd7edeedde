/*
 * Lazily created VIP renewal popup that lists the VIP card offers from BuyVipWindow.chargeVipInfo
 * in a scrolling list. Each offer gets one row with an icon, colored name, duration text, price
 * and buy button. OnStart refreshes the card data before building rows, and OnLaterStart may add a
 * guide effect on a row button. A buy click maps the button name to NotVIPPanel.index, calls
 * NotVIPPanel.BuyVip and closes the window.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;


public class VipRenewalWindow : SubWindow {
	
	private static VipRenewalWindow instance;
	private DragList dragList;
	private Button normalBtn;
	public static int BuyType=0;//1,供用户点击直接购买，2供钻石不足时购买
	private UIEffect effectselected;
	
	protected override void OnStart ()
	{
		setSize(760,440);
		
		// Runs before initUI, which reads BuyVipWindow.chargeVipInfo.
		BuyVipWindow.SetVIPCardMsg();

		z = -400;

		initUI ();
		
	}	
	
    protected override void OnLaterStart()
    {
        base.OnLaterStart();

        titlenameUILabel.text = LanUtil.getValue("109421");
		// normalBtn is only assigned from the third row on, so the effect needs at least three
		// offers.
		if(BuyVipWindow.showEffect)
		{
			effectselected = UICreate.createEffect(normalBtn.gameObject,UrlManager.ModelPath("GUI_xinshou_zhiyin","effects"),0,0,0,setRenderQ,true);
		}
    }

	private void setRenderQ(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform,3910);
	}
	
	public override void destroy ()
	{
		base.destroy ();	
	}
	
	private void initUI()
	{
		UISprite board9 = UICreate.createUISprite(content,"board9",380,-120);
		board9.width=725;
		board9.height=350;
		
		dragList = new DragList(board9.gameObject, new Vector4(0,0,720,400), DragList.Horizontal ,"dragList");
		dragList.isHorizontalPage = false;
		dragList.depth = getParentDepth()+1;
		dragList.setLocation(0,113,0);
		dragList.myDragScrollList.GetComponent<UIPanel>().baseClipRegion = new Vector4(0,-115,720,350);
		UIDraggablePanel scrolle = dragList.myDragScrollList.GetComponent<UIDraggablePanel>();
		
		// One tile per line with 112-unit cells, so rows stack down the list while each background
		// is 102 units high.
		dragList.getTileList.maxPerLine=1;
		dragList.getTileList.cellWidth=0;
		dragList.getTileList.cellHeight=112;
		
		int i=0;
		for(i =0; i< BuyVipWindow.chargeVipInfo.Count;i++)
		{
			UISprite bg = UICreate.createUISprite(dragList.getTileList.gameObject,"board6",0,0);
			bg.gameObject.AddComponent<UIDragPanelContents>();
			bg.depth=-1;
			bg.SetDimensions(700,102);
			
			BoxCollider clickArea = bg.gameObject.AddComponent<BoxCollider>();
			clickArea.isTrigger = true;
			clickArea.size = new Vector2(bg.width,bg.height);
			
			//物品图片
			GameObject toolsBox_666= UICreate.createGameObject(bg.gameObject ,-299,0,0);
			ToolImage toolImage=toolsBox_666.gameObject.AddComponent<ToolImage>();
			toolImage.showItemCount=false;
			toolImage.showBind=true;
			toolImage.Value=MoreUtil.PackVo(BuyVipWindow.chargeVipInfo[i].iconId);
			
			UILabel name = UICreate.createLabel(bg.gameObject,BuyVipWindow.chargeVipInfo[i].name+"[-]",-243,26,100,30,23);
			UILabel timeLy = UICreate.createLabel(bg.gameObject,"",-243,-2,100,30,19);
			timeLy.depth=3;
			
			UISprite goldimg = UICreate.createUISprite(bg.gameObject,"money_3",-225,-30);
			UILabel gold = UICreate.createLabel(goldimg.gameObject,"[ffe600]"+BuyVipWindow.chargeVipInfo[i].money,27,0,100,30,20);
			
			Button buyBtn = UICreate.createButton(bg.gameObject,LanUtil.getValue("106001"),255,0,154,56,28);
			buyBtn.onClick = RenewalClick;
			// The names Btn1, Btn2 and so on are what RenewalClick switches on.
			buyBtn.name = "Btn"+(i+1);
			
			// Rows 0 and 1 get their own color and duration text. Every later row shares the third
			// style and becomes normalBtn, so the last such row wins.
			if(i == 0)
			{
				string nameStr = "[ff0000]"+name.text;
				name.text = nameStr;
				timeLy.text = LanUtil.getValue("109417");
			}
			else if(i==1)
			{
				string nameStr = "[ff00ff]"+name.text;
				name.text = nameStr;
				timeLy.text = LanUtil.getValue("109418");
			}
			else
			{
				string nameStr = "[00BEF0]"+name.text;
				name.text = nameStr;
				timeLy.text = LanUtil.getValue("109419");
				normalBtn = buyBtn;
			}
			toolImage.setDepth(2);
		}	

		UISprite tipIcon = UICreate.createUISprite(content,"yiwen",41,-330);
		UICreate.createLabel(tipIcon.gameObject,LanUtil.getValue("109420"),35,0,100,30,20);
	}

	void RenewalClick(GameObject go)
	{
		// Only Btn1 to Btn3 set an index; any other name leaves NotVIPPanel.index as it was before
		// BuyVip runs.
		switch(go.name)
		{
			case "Btn1":
				NotVIPPanel.index = 0;
			break;
			case "Btn2":
				NotVIPPanel.index = 1;
			break;
			case "Btn3":
				NotVIPPanel.index = 2;
			break;
		}
		NotVIPPanel.BuyVip()	;
		destroy();
	}
	
	public void showWindow()
	{
		show();
	}
	
	public static VipRenewalWindow getInstance()
	{
		if(instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<VipRenewalWindow>();
			// The GameObject is named MallPresentWindow, not after this class.
			go.name = "MallPresentWindow";
		}
		return instance;
	}
}
