/*
 * Shows one second-level trading menu entry as a board with the item's icon and name. Clicking
 * either the board or the icon records the first- and second-level menu ids on
 * TradingMarketPanel.instance and calls its TwoMenuClick.
 */
using UnityEngine;

public class AuctionTwoMenuCell : MonoBehaviour {
	private TwoAuctionMenu menuData;
	
	private ToolImage image;
	private UILabel typeName;
	private int oneMenuId;

	// Use this for initialization
	void Start () {
	
	}
	public void SetUI(int oneID,TwoAuctionMenu menuCell)
	{
		oneMenuId=oneID;
		menuData=menuCell;
		//底板
		UISprite rootBg = UICreate.createUISprite(this.gameObject,"board4_1",0,0,TwoMenuClick);
		rootBg.SetDimensions(355, 112);
		// The drag scroll view on the board, and the one on the icon, let a drag over the cell
		// scroll its list.
		rootBg.gameObject.AddComponent<UIDragScrollView>();
		//图片
		GameObject itemData=UICreate.createGameObject(rootBg.gameObject,-121,0,0);
		image=itemData.AddComponent<ToolImage>();
		itemData.AddComponent<UIDragScrollView>();
		//材料名字
		typeName= UICreate.createLabel(rootBg.gameObject,"[3c646e]"+menuCell.name, -65,  0,  100,  30, 24);
		typeName.effectStyle=UILabel.Effect.None;
		
		//显示
		image.Value=menuCell.Item;
		rootBg.depth=-1;
		image.showItemCount=false;
		image.onClick=TwoMenuClick;
		this.name=menuCell.id.ToString();

		
	}
	/*点击2级菜单*/
	private void TwoMenuClick(GameObject go)
	{
		TradingMarketPanel.instance.CurrentData.mainMenu=oneMenuId;
		TradingMarketPanel.instance.CurrentData.childMenu=menuData.id;
		// isShow_SaiXuan is true only when the item id starts with the character 1. It is set
		// before TwoMenuClick runs, so that call sees the new value.
		if(image.Value.id[0]=='1')
			TradingMarketPanel.instance.isShow_SaiXuan=true;
		else
			TradingMarketPanel.instance.isShow_SaiXuan=false;
		TradingMarketPanel.instance.TwoMenuClick();
		
	}
}
