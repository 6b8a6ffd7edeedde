/*
 * A clickable sub-category button shown under an auction main category. SetData stores its main
 * type and display text, and Start then builds the background, label, collider and click listener.
 * A click deselects the previously chosen sub item and highlights this one. It then writes the
 * main and sub type into AuctionPanel's static fields before raising ClickAuctionSubType.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// AuctionSubItem.cs
/// 2014年4月18日
/// 拍卖行二级菜单
/// </summary>
public class AuctionSubItem:MonoBehaviour
{
	private UIAtlasSimpleBg rootBg;
	private UILabel nameLabel;
	/// <summary>
	/// Display text for the label. It hides the inherited name, so gameObject.name still holds the
	/// key the sub type is parsed from.
	/// </summary>
	private string name;
	private BoxCollider bc;
	private UIEventListener listener;
	private int mainType;
	/// <summary>
	/// SetData must run before Start, because Start reads name for the label.
	/// </summary>
	void Start(){
		rootBg = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("auction","subType"),0,0,180,50); 
		rootBg.setDepth(0);
		nameLabel = UICreate.createLabel(gameObject,name, 0,  0,  100,  30, 20);
		nameLabel.fontSize = 22;
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.name = "nameLabel";
		nameLabel.transform.localPosition = Vector3.zero;
		nameLabel.depth = 1;
		gameObject.AddComponent<UIDragPanelContents>();
		bc = gameObject.AddComponent<BoxCollider>();
		bc.center = Vector3.zero;
		bc.size = new Vector3(180,50);
		listener = gameObject.AddComponent<UIEventListener>();
		listener.onClick = OnAllClick;
	}
	private void OnAllClick(GameObject go){
		if(AuctionPanel.subItem != null){
			AuctionPanel.subItem.Select(false);
		}
		Select(true);
		AuctionPanel.subItem = this;
		AuctionPanel.mainType = mainType;
		// Takes the two characters at positions 1 and 2 of the GameObject name, so a name of x12
		// gives sub type 12. int.Parse throws if those two characters are not digits.
		AuctionPanel.subType = int.Parse(gameObject.name.Substring(1,2));
		AppFacade.getInstance().SendNotification("ClickAuctionSubType");
	}
	public void SetData(int type,object obj){
		mainType = type;
		name = JsonUtil.getString(AuctionWindow.objData,obj.ToString()+".name");
	}
	public void Clean(){
		if(rootBg != null){
			rootBg.Clean();
			GameObject.Destroy(rootBg.gameObject);
		}
		if(nameLabel != null){
			GameObject.Destroy(nameLabel.gameObject);
		}
		GameObject.Destroy(gameObject);
	}
	private void Select(bool s){
		if(s){
			rootBg.Url = UrlManager.ModuleAtlasPath("auction","frame_xuanzhong");
		}else{
			rootBg.Url = UrlManager.ModuleAtlasPath("auction","subType");
		}
	}
}
