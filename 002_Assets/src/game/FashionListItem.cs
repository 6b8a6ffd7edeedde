/*
 * Builds one row of a draggable fashion list and fills it from a FashionVO. createChildren lays
 * out the frame, name and description labels, the icon, three slot backgrounds with three hidden
 * activation markers, a worn badge and a red-dot hint. setData stores the item in m_info, and
 * initData copies its name, icon, activation count, worn flag and activatable count onto those
 * widgets. A click opens the item detail tip with the button type chosen by FashionManager, and
 * UpdataItem later refreshes only the worn badge.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AssemblyCSharp
{
public class FashionListItem :DragListCell
{
	//标题
	private UILabel indexLabel;
	//名称
	private UILabel nameLabel;
	//战斗力
	private UILabel scoreLabel;
	
	/** 背景位图*/
	private UIAtlasImage boadSprite;

	//已装备标识
	private UIAtlasSimpleBg m_haveCloth;

	/** 道具图标*/
	private ToolImage icon;

	/** 视图数据*/
	private object data;
	//装备数据
	private EquipVO Equipdata;

	/// <summary>
	/// Activation markers, created hidden at x 58, 88 and 118. SetActivity turns on the first
	/// m_activityCont of them, starting from the leftmost.
	/// </summary>
	private List<UIAtlasSimpleBg> GemKlist;
	/// <summary>
	/// Slot backgrounds drawn under the markers. The setup loop indexes both lists with the same i,
	/// so they must hold the same count.
	/// </summary>
	private List<UIAtlasSimpleBg> Gemdilist;

	private UISprite tipsIcon;

	public FashionVO m_info;
	protected override void createChildren()
	{
		transform.localScale=Vector3.one;
		onClick=Totip;
		base.createChildren();

		boadSprite = UICreate.createUIAtlasImage (gameObject, UrlManager.ModuleAtlasPath ("Intensify", "qianghua_frame"), 0, 0,280,100);
		boadSprite.setDepth(1);
		boadSprite.enable = false;
		boadSprite.name = "itemBg";

		nameLabel = UICreate.createLabelType(gameObject, "", 107, -45, 27,1,1,22);
		nameLabel.pivot = UIWidget.Pivot.Left;
		nameLabel.effectStyle=UILabel.Effect.Outline;
		nameLabel.name = "nameLabel";
		nameLabel.depth=2;
		nameLabel.transform.localPosition=new Vector3 (-45,27,0);

		UILabel uiDes=UICreate.createLabelType(gameObject,LanUtil.getValue(211011) ,
		                                       101,-45,-16,1,1,20);
		uiDes.pivot=UIWidget.Pivot.Left;
		uiDes.name="uiDes";
		uiDes.depth=2;
		uiDes.transform.localPosition=new Vector3 (-45,-16,0);
		uiDes.effectStyle=UILabel.Effect.Outline;

		icon = UICreate.createGameObject (gameObject, -88, 0).AddComponent<ToolImage> ();
		icon.setPackImageDepth (3);
		icon.setSize (72, 72);
		icon.showItemCount = false;
		icon.isBindImageShow = false;
		icon.enable = false;

		Gemdilist=new List<UIAtlasSimpleBg>();
		Gemdilist.Add(UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("Intensify","bsd"),118,-16, 27, 27));
		Gemdilist.Add(UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("Intensify","bsd"),88,-16, 27, 27));
		Gemdilist.Add(UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("Intensify","bsd"),58,-16, 27, 27));
		GemKlist=new List<UIAtlasSimpleBg>();

		GemKlist.Add(UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("fashionPanel","ls"),58,-11,1,1));
		GemKlist.Add(UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("fashionPanel","ls"),88,-11,1,1));
		GemKlist.Add(UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("fashionPanel","ls"),118,-11,1,1));
		
		m_haveCloth=UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("otherToolIcon","b-yi"),-109,19,68,66,0);
		m_haveCloth.depth=6;

		// Each marker sits above its background (depth 3 over 2) and stays hidden until
		// SetActivity shows it.
		for(int i=0;i<GemKlist.Count;i++){
			GemKlist[i].depth=3;
			Gemdilist[i].depth=2;
			GemKlist[i].gameObject.SetActive(false);
		}

		tipsIcon=UICreate.createUISprite(gameObject,"hongdian",130,40);
		tipsIcon.depth=3;
		tipsIcon.gameObject.SetActive(false);
	}
	
	protected override void setData (object v)
	{
		m_info=v as FashionVO;
		initData ();
	}
	private void initData(){
		nameLabel.text=m_info.name;
		icon.Value=m_info;
		SetActivity();
		m_haveCloth.gameObject.SetActive(m_info.m_isClothes);
		// A positive m_canActivity shows the red dot, and zero or less hides it.
		if(m_info.m_canActivity>0){
			tipsIcon.gameObject.SetActive(true);
		}else{
			tipsIcon.gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// 设置时装碎片激活情况
	/// </summary>
	private void SetActivity(){
		if(m_info!=null){
			// Shows markers 0 to m_activityCont-1; a count of 2, for example, lights the markers
			// at x 58 and 88. The count must not exceed the three markers built in createChildren.
			for(int i=0;i<m_info.m_activityCont;i++){
				GemKlist[i].gameObject.SetActive(true);
			}
		}
	}

	//显示Tip
	private void Totip(GameObject go){


		// For the three FASHIONJ* button types, the item is first looked up in the pack by id so
		// that its UUID is attached before the detail window opens.
		PackConfig.cellClickType btn=FashionManager.GetInstance().ReturnTipBtn(m_info);
		if(btn==PackConfig.cellClickType.FASHIONJC ||btn==PackConfig.cellClickType.FASHIONJT ||
	       btn==PackConfig.cellClickType.FASHIONJ){
			m_info.uuid=PackListUtil.getInstance().getItemUUId(m_info.id);
		}
		// TipOver runs when the detail window raises over, and resets the transparent background's
		// Z to -650.
		Base_ItemDetailWindow.over+=TipOver;
		ItemDetailUtil.openDetail(btn, m_info);
	}
	private void TipOver(){
		PopupUtil.SetTransparentBgZ(-650);
	}

	/// <summary>
	/// Replaces only the data and the worn badge. The name, icon, markers and red dot keep their
	/// earlier values until setData runs again.
	/// </summary>
	public void UpdataItem(FashionVO vo){
		m_info=vo;
		m_haveCloth.gameObject.SetActive(m_info.m_isClothes);
	}
}
}
