/*
 * Story-map copy info panel. On top of the base leave button, it builds a collapsible tips block
 * holding the map's name and tips text from the scene config. The expand button slides the block
 * off to the left and back again. On plot maps, a poll that runs once per second shows a guiding
 * arrow on the leave button once the drop flag is set and no drop remains in the scene.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

/// <summary>
/// 剧情地图信息界面
/// </summary>
public class CommonInfoPanel : BaseCopyInfoPanel 
{
	private GameObject objParent;

	private UISprite btnExpand;

	private UILabel lblInfo;

	private string strInfo;

	protected override void registerMediator() {
		AppFacade.getInstance().RegisterMediator(new CommonInfoMediator(this));
	}
	
	protected override void removeMediator() { 
		AppFacade.getInstance().RemoveMediator(CommonInfoMediator.NAME);
	}

	protected override void initUI() {
		base.initUI();

		// objParent groups the title, tips and toggle button so that one tween moves them all
		// together.
		objParent = new GameObject();
		objParent.name = "infoParent";
		objParent.transform.parent = gameObject.transform;
		objParent.transform.localPosition = Vector3.zero;
		objParent.transform.localScale = Vector3.one;

		// 地图归属
		spTitleBg = UICreate.createUISprite(objParent,"renwulan_Btn4" , MainPanel.bottomLeft.transform.localPosition.x + 15f , 34  , null ,MyUISettings.atlas2);
		spTitleBg.SetDimensions(30,167);
		UICreate.createLabelType (spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -11, 0, 26,180,24);

		UISprite renwuImg = UICreate.createUISprite (spTitleBg.gameObject, "renwuzhuizong",  138, 16);
		renwuImg.SetDimensions(245, 170);
		renwuImg.depth = 1;
		// Gives the tips background a collider the same 245x170 size as the sprite, so NGUI treats
		// that whole area as a touch target.
		BoxCollider renwuCollider = renwuImg.gameObject.AddComponent<BoxCollider>();
		renwuCollider.size = new Vector3 (245, 170);

		strInfo = JsonUtil.getString(data, "tips");
		// On the Fayin tower the tips text is a format string whose {0} takes the current floor;
		// rUpdatefayinLayer later reformats it from the same stored strInfo.
		lblInfo = UICreate.createLabelType(renwuImg.gameObject, FuBenUtil.isFayinTower() ? string.Format(strInfo,GameCopyManager.getInstance().curFayinTowerFloor) : strInfo, 101018, 0, 0, 1 ,1 , 20);
		lblInfo.pivot = UIWidget.Pivot.TopLeft;
		lblInfo.transform.localPosition = new Vector3(-116f, 75f);
		lblInfo.spacingY = 2;
		lblInfo.depth = 2;

		btnExpand = UICreate.createUISprite(spTitleBg.gameObject,"renwulan_Btn1" , 0 , 95 , onArrowChange , MyUISettings.atlas2);
		btnExpand.depth = 2;
		btnExpand.SetDimensions(30,50);
	}

	/// <summary>
	/// The sprite name doubles as the collapsed/expanded state. The button sits inside objParent,
	/// so objParent moves to x=-300 while the button moves to local x=300. Its net x therefore
	/// stays the same (-300+300=0) and it remains clickable.
	/// </summary>
	private void onArrowChange(GameObject go){ 
		UISprite icon = go.GetComponent<UISprite>();
		if(icon.spriteName == "renwulan_Btn1"){
			icon.spriteName = "renwulan_Btn4right";
			TweenPosition.Begin(objParent, 0.1f, new Vector3(-300,0f,0)).method = UITweener.Method.EaseIn;
			TweenPosition.Begin(icon.gameObject, 0.1f, new Vector3(300,95,0)).method = UITweener.Method.EaseIn;
		}else{
			icon.spriteName = "renwulan_Btn1";
			TweenPosition.Begin(objParent, 0.1f, new Vector3(0,0,0)).method = UITweener.Method.EaseIn;
			TweenPosition.Begin(icon.gameObject, 0.1f, new Vector3(0,95,0)).method = UITweener.Method.EaseIn;
		}
	}

	/// <summary>
	/// 刷新箭头光效
	/// </summary>
	public void rUpdateArrowEff(){
		if(FuBenUtil.isPlotMap()){
			// Calls checkArrowAlert every second, starting now. CancelInvoke by name stops it,
			// including any repeats started by earlier calls.
			InvokeRepeating("checkArrowAlert",0,1);
		}
	}
	
	public void rUpdatefayinLayer(){
		if(lblInfo != null && strInfo != null){
			lblInfo.text = string.Format(strInfo,GameCopyManager.getInstance().curFayinTowerFloor);
		}
	}

	void checkArrowAlert(){
		if(FuBenManager.getInstance().isDropInScreen && !ThingUtil.isSceneContainDropThing()) {
			createArrowEff();
			CancelInvoke("checkArrowAlert");
		}
	}
}
