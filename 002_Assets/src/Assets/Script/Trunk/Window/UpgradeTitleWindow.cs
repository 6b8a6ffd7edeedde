/*
 * Shows a full-screen title-promotion notice: a dimmed backdrop, a panel with the player's current
 * title name, a rank-up effect and a rotating model. Clicking either the backdrop or the OK
 * button, both named "OKBtn", opens PlayerTitleWindow and closes this window.
 */
using UnityEngine;
using AssemblyCSharp;


public class UpgradeTitleWindow : SubWindow { //升级界面这部分

	private RotationPlayer rotationPlayer=null;
	protected override void OnStart ()
	{
		z = -300;
		InitUI();
	}

	public override void destroy ()
	{
		LoadManager.UnloadUnusedAssets ();
		rotationPlayer = null;
		base.destroy();
	}

	private void InitUI(){
		setSize (1, 1);

		// The 1500-square backdrop shares the "OKBtn" name and the click handler, so a click
		// outside the panel dismisses the window too.
		UISprite bg = UICreate.createUISprite (content, "black_bg", 0, 0, OnBtnClick, null);//bg
		bg.transform.localPosition = new Vector3 (0, 0, -100);
		bg.name = "OKBtn";
		bg.SetDimensions (1500, 1500);
		bg.alpha = 0.8f;
		bg.depth = 0;
		//创建底面板
		Image panel=UICreate.createImage(gameObject,UrlManager .GetImagesPath("bg/shengjiechenggong.png"),0,0,572,526);
		panel.setEnable(false);
		panel.setGray(false);
		// The panel sits five above the parent depth, and its image, label and button sit six
		// above, so they draw over it.
		panel.setDepth (getParentDepth () + 5);
		//---------------------------------------------创建文字
		UICreate.createUIAtlasImage(panel .gameObject ,UrlManager .ModuleAtlasPath ("magicWeapon","shengjiechenggong_1"),0,190+25,246,67).
			setDepth(getParentDepth ()+6);
		UILabel  chenghao=UICreate.createLabelType(panel .gameObject,"",101022,0, -180, 1, 1, 20);
		chenghao.depth =getParentDepth () +6;
		chenghao.text =PlayerTitleManager.GetInstance().GetTitleName(-1);

		//显示称号
		
		Button  btnOK= UICreate.createButton(panel .gameObject,LanUtil.getValue(268079),0,-218,154,56,28);//默认(确定)
		btnOK.name ="OKBtn";
		btnOK.setDepth (getParentDepth () + 6);
		btnOK.setSize(133,46);
		btnOK.onClick=OnBtnClick;
		//---------------------------------------------------
		btnOK.styleName="ButtonOrange";

		UICreate.createEffect(
			gameObject, UrlManager.ModelPath("GUI_rankup", "effects/mainUI"), 10, -26, 0);
		//---------------------------------------Render
		rotationPlayer = new RotationPlayer(gameObject);
		rotationPlayer .setLocation(10,-180+50, -300);
		rotationPlayer.setLocalScale (1.2f,1.2f,1.2f);
	}
	//事件处理
	private void OnBtnClick(GameObject go){
		if (go.name == "OKBtn") {
			AppFacade.getInstance().SendNotification ("menuOpen",new ModuleParam("PlayerTitleWindow",0,0,null)); 
			destroy();
		}
	}
}
