/*
 * One cell of the faction shop list. createChildren builds the background, item icon and text
 * labels. setData fills them from a FactionShopListVO, records the entry by id in the shared
 * FactionShopUtil.shopWindowData dictionary, and sends initFactionShopItem with the id, which
 * FactionShopMediator passes to the window's returnInitItem. updateLeftCount later writes the
 * remaining count to the label and to the same dictionary, and isThisId lets callers find the cell
 * for an id.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using AssemblyCSharp;

public class FactionShopListItem : DragListCell {

	private ToolImage itemImage;
	private UILabel itemNameText;
	private UILabel materialText;
	private UILabel leftCountText;
	private Button exchangeBtn;
	private ToolVO toolData;
	private FactionShopListVO itemData;
	private UISprite bgImage;

	public FactionShopListItem()
	{
		
	}
	
	override protected void createChildren()
	{
		onClick=onAllClick;
		base.createChildren ();
		
		bgImage = UICreate.createUISprite(this.gameObject,"defaultBaseboard5",68,-35);
		bgImage.SetDimensions(230,124);
		bgImage.depth=-1;
		GameObject itemImageMC = new GameObject ();
		itemImage=itemImageMC.AddComponent<ToolImage>();
		itemImageMC.name="itemImage";
		itemImageMC.layer=this.gameObject.layer;
		itemImageMC.transform.parent=this.gameObject.transform;



		itemImage.setSize (PackUtil.packImageWidth,PackUtil.packImageHeight);
		itemImage.setLocation (8,-48,0);

		// Lets drags on the icon scroll the surrounding list panel.
		itemImage.gameObject.AddComponent <UIDragPanelContents>();
		itemImage.setDepth(NGUITools.CalculateNextDepth(this.gameObject));

		leftCountText = UICreate.createBlackLabel(this.gameObject,"",50,-65);
		leftCountText.name="leftCountText";
		leftCountText.depth=NGUITools.CalculateNextDepth(this.gameObject);
		leftCountText.fontSize=18;
		leftCountText.color=new Color(1,1,1,1);
	
		materialText = UICreate.createBlackLabel(this.gameObject,"",51,-28);
		materialText.name="materialText";
		materialText.multiLine=true;
		materialText.transform.localPosition=new Vector3(50,-28,0);
		materialText.depth=NGUITools.CalculateNextDepth(this.gameObject);
		materialText.fontSize=18;
		materialText.color=new Color(1,1,1,1);

		itemNameText=UICreate.createBlackLabel(this.gameObject,"",40,0);
		itemNameText.name="itemNameText";
		itemNameText.color=new Color(1,1,1,1);
		itemNameText.depth=NGUITools.CalculateNextDepth(this.gameObject);
	}

	private void onAllClick(GameObject gameObject)
	{
	}

	protected override void setData(object v) {
		this.itemData = v as FactionShopListVO;

		itemImage.cellType = PackConfig.cellClickType.FACTION_SHOP;
		itemImage.showItemCount = false;
		toolData=MoreUtil.PackVo(this.itemData.id);
		toolData.bind=this.itemData.bind;

		// The icon count uses the same rule as the buy window's default: contribution divided by
		// donateCost, or 1 when that is 0.
		if(FactionShopWindow.instance.currentContri/itemData.donateCost>0)toolData.counts=FactionShopWindow.instance.currentContri/itemData.donateCost;else toolData.counts=(int)1;
		
		itemImage.Value = toolData;
		itemNameText.text = toolData.name;
		// The dictionary is created here on first use; updateLeftCount assumes setData has already
		// run so that it exists.
		if(FactionShopUtil.shopWindowData == null){
			FactionShopUtil.shopWindowData = new Dictionary<string,FactionShopListVO>();
		}
		// Keyed by id, so a later cell with the same id replaces the earlier entry instead of
		// adding a duplicate.
		if(FactionShopUtil.shopWindowData.ContainsKey(itemData.id)){
			FactionShopUtil.shopWindowData[itemData.id] = itemData;
		}else{
			FactionShopUtil.shopWindowData.Add(itemData.id,itemData);
		}
		materialText.text="";
		// Material type 4 shows the donate cost, type 5 lists each required item, and any other
		// type shows the price with the currency name indexed by materialType.
		if(itemData.materialType==4)
		{
			materialText.text=LanUtil.getValue(100662)+itemData.donateCost;
		}else if(itemData.materialType==5)
		{
			// Each materialArr entry is an ArrayList of item id and count. Two entries yield two
			// lines such as Ax2 and Bx5, with a newline only between them.
			for(int i=0,j=itemData.materialArr.Count;i<j;i++)
			{
				materialText.text=materialText.text+MoreUtil.PackVo((itemData.materialArr[i] as ArrayList)[0].ToString()).name+"x"+(itemData.materialArr[i] as ArrayList)[1].ToString();
				if(i<j-1)materialText.text+="\n";
			}
		}else{
			materialText.text=itemData.price+""+MoneyConfig.MONEY_TYPE_ARR[itemData.materialType];
		}
		AppFacade.getInstance().SendNotification("initFactionShopItem",itemData.id);
	}

	public void updateLeftCount(int count)
	{
		leftCountText.text=LanUtil.getValue(100655)+count;
		// Writes the count back into the shared entry so other readers of shopWindowData see the
		// remaining times.
		itemData.times = count;
		if(FactionShopUtil.shopWindowData.ContainsKey(itemData.id)){
			FactionShopUtil.shopWindowData[itemData.id] = itemData;
		}else{
			FactionShopUtil.shopWindowData.Add(itemData.id,itemData);
		}
	}
	public bool isThisId(string id)
	{
		if(itemData==null)return false;
		return itemData.id==id;
	}
	
	private void onExchangeClick(GameObject gameObject)
	{
		FactionShopUtil.onItemClick (itemData.id);
	}

	public override void clean ()
	{
	}
}
