/*
 * Builds an NGUI detail panel for a shared gift-bag item and shows the bag's contents in a grid.
 * initComponet creates the labels, separators and item slot. setDatas decodes the Proto10002
 * message, fills the widgets and stacks them downward through containMAXHeight, then reports the
 * height to the FlauntWindow. Data that arrives before the widgets exist is parked and replayed by
 * initComponet, and getHeight returns the laid-out height.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlauntGift : BasePanel
{
	public bool isCreate=false;
	private bool isWaiting=false;
	private UILabel itemNameText;
	private UILabel itemLvlText;
	private UILabel itemDesText;
	private UILabel itemPriceText;
	private UILabel itemlistDes;
	
	private ToolImage itemImage;
	private ToolImage tempitemImage;
	
	private UISprite moneySprite;
	private UISprite separatorSprite1;
	private UISprite separatorSprite2;
	private UISprite separatorSprite3;
	
	/// <summary>
	/// Running downward y of the next free row, starting just above the description label at
	/// -111.8; getHeight returns its absolute value.
	/// </summary>
	public int containMAXHeight = -110;
	private int thisID=0;
	private FlauntVO thisvo=null;

	private GameObject go;
	
	private List<object> giftList ;

	private FlauntWindow flawin ;

	// Use this for initialization
	void Start ()
	{
		initComponet ();
	}
	
	public void initComponet ()
	{
		#region 图片名称
		itemNameText = UICreate.createLabel (this.gameObject,"", 0, 0,100,30,20);
		itemNameText.name = "itemNameText";
		itemNameText.transform.localPosition = new Vector3(114,-15,0);

		itemNameText.pivot = UIWidget.Pivot.Center;
		itemNameText.alignment = NGUIText.Alignment.Center;
		#endregion
		
		#region  级别
		itemLvlText = UICreate.createLabel (this.gameObject,"", 0, 0,100,30,20);
		itemLvlText.name = "itemLvlText";
		itemLvlText.transform.localPosition = new Vector3(84,-50,0);
		#endregion

		#region 描述
		itemDesText = UICreate.createLabel(this.gameObject,"", 0, 0 ,100,30,20);
		itemDesText.name = "itemDesText";
		itemDesText.pivot=UIWidget.Pivot.TopLeft;
		itemDesText.lineWidth=180;
		itemDesText.transform.localPosition = new Vector3(12,-111.8f,0);
		#endregion
		
		#region 获得途径
		itemlistDes = UICreate.createLabel(this.gameObject,LanUtil.getValue(107497),0, 0 ,100,30,20);
		itemlistDes.pivot=UIWidget.Pivot.TopLeft;
		itemlistDes.name = "itemlistDes";
		itemlistDes.lineWidth=180;
		
		itemlistDes.transform.localPosition = new Vector3(22,-111.8f,0);
		#endregion
		
		#region 物品
		go = UICreate.createGameObject(this.gameObject, 0, 0, 0);
		itemImage = go.AddComponent<ToolImage>();//自定义的物品数据结构，一格
		itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		itemImage.setLocation(41 , -62, -1);
		go.name="items";
		itemImage.showItemCount=false;
		itemImage.enable = false;
		
		UICreate.createImageGrid(this.gameObject,itemImage.transform.localPosition.x,itemImage.transform.localPosition.y);
		#endregion
		#region 物品价钱
		itemPriceText = UICreate.createLabel(this.gameObject,LanUtil.getValue(105501)+"23450" , 0, 0 ,100,30,20);
		itemPriceText.pivot=UIWidget.Pivot.TopLeft;
		itemPriceText.transform.localPosition = new Vector3(0,0,0);
		itemPriceText.name = "itemPriceText";
		itemImage.showItemCount=false;
		
		
		
		moneySprite=UICreate.createMoneyIcon(this.gameObject,1,0,0,-0.01f,0);
		#endregion
		
		#region 界线
		separatorSprite1 = UICreate.createUISprite(this.gameObject,"cutoffRule" , 0, 0,null,null);
		separatorSprite1.transform.localPosition =  new Vector3(109 ,-101.6f,0);
		separatorSprite1.transform.localScale = new Vector3(1,1,1);
		
		separatorSprite1.SetDimensions(200,2);
		
		separatorSprite2 = UICreate.createUISprite(this.gameObject,"cutoffRule" , 0, 0,null,null);
		separatorSprite2.transform.localScale = new Vector3(1,1,1);
		
		separatorSprite2.SetDimensions(200,2);
		
		separatorSprite3 = UICreate.createUISprite(this.gameObject,"cutoffRule" , 0, 0,null,null);
		separatorSprite3.transform.localScale = new Vector3(1,1,1);
		
		separatorSprite3.SetDimensions(200,2);
		#endregion
		
		isCreate = true;
		
		if(isWaiting)
		{
			isWaiting = false;
			setDatas(thisvo,flawin);
		}
	}
	
	/// <summary>
	/// Ignores anything that is not a FlauntVO. It defers until initComponet has run; otherwise it
	/// decodes and lays out at once.
	/// </summary>
	public void setDatas (object data,FlauntWindow fw)
	{
		FlauntVO tempvo = data as FlauntVO;
		
		if(tempvo==null)
			return ;

		thisvo = tempvo;
		flawin =fw;

		if(!isCreate)
		{
			isWaiting = true;
		}
		else
		{
			// item_id picks the item definition and bind_status overrides its bind value.
			Proto.Proto10002 cmd = AssemblyCSharp.MsgUtil.unSerialize(tempvo.msg, typeof(Proto.Proto10002)) as Proto.Proto10002;
			thisID = cmd.item_id;
			ToolVO tempvovo = new ToolVO(); 
			
			tempvovo = MoreUtil.PackVo(thisID.ToString());
			
			tempvovo.bind =cmd.bind_status;
			
			itemNameText.text = ToolUtil.getItemNameWithColor(tempvovo);
			itemLvlText.text = LanUtil.getValue("100546") + tempvovo.use_lvl;
			itemDesText.text = tempvovo.des;
			
			if(tempvovo.price>0)
			{
				itemPriceText.text =LanUtil.getValue(105501) + tempvovo.price;
				moneySprite.spriteName = "money_"+tempvovo.sellMoneyType ;
				moneySprite.gameObject.SetActive(true);
			}
			else
			{
				
				itemPriceText.text =LanUtil.getValue(105502);
				moneySprite.gameObject.SetActive(false);
			}
			
			itemImage.Value = tempvovo;

			// Description height comes from the label's widget bounds times its y scale. For
			// example, a height of 30 moves the row from -110 to -150, and separator 3 sits at
			// -149.5.
			var temph= NGUIMath.CalculateRelativeWidgetBounds(itemDesText.transform).size.y*itemDesText.transform.localScale.y;
			containMAXHeight-=(int)temph+10;
			separatorSprite3.transform.localPosition =  new Vector3(109 ,containMAXHeight+0.5f,0);
			
			containMAXHeight-=10;
			itemlistDes.transform.localPosition = new Vector3(22,containMAXHeight,0);

			containMAXHeight-=50;

			// Gift contents are read from the itemGiftbag config at "<item id>.itemList"; each
			// entry holds item id, count and bind at indexes 0, 1 and 2.
			giftList =JsonUtil.getMiniObject(AssemblyCSharp.ConfigManager.getInstance().getMiniJson("itemGiftbag"),tempvovo.id+".itemList") as  List<object>;

			int length = giftList.Count;

			// Each entry gets its own item slot under this panel; the go field is overwritten on
			// every pass.
			for(int i = 0;i<length;i++){
				go = UICreate.createGameObject(this.gameObject, 0, 0, 0);
				tempitemImage = go.AddComponent<ToolImage>();//自定义的物品数据结构，一格
				tempitemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
				tempitemImage.setLocation(41 , -62, -1);
				go.name="items";

				ToolVO giftToolVO = MoreUtil.getVoById(JsonUtil.getInt(giftList,i+".0").ToString());
				giftToolVO.counts = JsonUtil.getInt(giftList,i+".1");
				giftToolVO.bind = JsonUtil.getInt(giftList,i+".2");
				tempitemImage.Value = giftToolVO;

				// Grid of three per row, 55 units apart starting at x 55: entry 4 lands at x 110,
				// one row (55 units) below the current row.
				tempitemImage.setLocation(i%3*55+55,-i/3*55+containMAXHeight,0);
			}

			// Reserves 50 units per started row: 4 entries need ceil(4/3) = 2 rows, so 100 units.
			containMAXHeight-=Mathf.CeilToInt(length/3f)*50;

			separatorSprite2.transform.localPosition =  new Vector3(109 ,containMAXHeight+0.5f,0);
			
			// The price row and a 20 unit bottom margin close the layout. Continuing the example,
			// the row goes -210, -310, -320 and ends at -340, so the window background is sized
			// 340.
			containMAXHeight-=10;
			itemPriceText.transform.localPosition = new Vector3(120,containMAXHeight+2,0);
			moneySprite.transform.localPosition =  new Vector3(175,containMAXHeight-5,0);
			
			containMAXHeight-=20;

			flawin.setBGsize(DataUtils.absInt(containMAXHeight));

			// The window reference is dropped once the size has been reported.
			flawin=null;
		}
	}

	public override int getHeight ()
	{
		return DataUtils.absInt(containMAXHeight) ;
	}
}
