/*
 * Shared base for copy info panels. Unity's Start calls init, which loads the scene config into
 * data and requests the gameCopy atlas. The loadAtlas callback then stores the atlas, builds the
 * UI through the overridable initUI and registers the subclass's mediator; OnDestroy undoes that.
 * The base supplies the top-right leave button with its confirmation flow, the arrow effect on
 * that button, and slide-in/slide-out tweens for the button group, title and score boards that
 * subclasses fill in.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;

/// <summary>
/// 副本信息基类
/// </summary>
public class BaseCopyInfoPanel : MonoBehaviour {
	protected Dictionary<string, object> data;
	protected CustomInlayButton goBackBtn;
	protected UIAtlas atlas;
	protected GameObject objBtns;
	protected bool isHide;
	protected UISprite spTitleBg;
	protected UISprite scoreBG;
	protected string strExit;
	private UIEffect effArrow;

	void Start ()
	{
		init();
	}

	protected virtual void initUI(){
		// 副本按钮集合
		objBtns = new GameObject();
		objBtns.transform.parent = gameObject.transform;
		objBtns.transform.localPosition = MainPanel.topRight.transform.localPosition;
		objBtns.transform.localScale = Vector3.one;
		objBtns.name = "objBtns";

		// 离开副本按钮
		goBackBtn = UICreate.createCustomInlayButton(objBtns,"goBackBtn","fh", "","" , -100 , -60 ,null, atlas.name,false);	
		goBackBtn.onClick = alertLeave;
		goBackBtn.depth = 30;
		// Reset on each build; toLeave sets it back to true when the player leaves through this
		// button.
		FuBenManager.getInstance().isQuickQuit = false;

		// The exit prompt key comes from the scene id by integer division, e.g. scene 12005 gives
		// "12".
		strExit = LanUtil.getValue(FuBenManager.getInstance().getFubenExitStr((MapConfig.currSceneId / 1000).ToString()));
	}

	protected void createArrowEff(){
		// The arrow is attached to the leave button 92 units to its left and turned 90 degrees;
		// the button also plays a ring effect.
		effArrow = UICreate.createEffect(goBackBtn.gameObject,UrlManager.ModelPath("zhiyin_jiantou","effects/mainUI"), -92f, 0 , 0 , null, true);
		effArrow.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
		goBackBtn.effectName = "GUI_mainicon2"; goBackBtn.playEffects(true, 6); // 离开副本按钮光圈
	}

	protected virtual void init(){
		data = MapUtil.getSceneConfig(MapConfig.currSceneId);
		// Loading is asynchronous, so atlas stays null until loadAtlas runs. initUI uses
		// atlas.name for the leave button and must not run before then. Replace strips any '?'
		// from the path.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy").Replace("?",""), loadAtlas );
	}

	protected virtual void loadAtlas(LoadParam param){
		atlas = param.uiatlas;
		// initUI runs before registerMediator, so notifications delivered to the mediator find the
		// widgets already built.
		initUI();
		registerMediator();
	}

	protected virtual void registerMediator() {}
	protected virtual void removeMediator() {}

	private void OnDestroy(){
		removeMediator();
		if(objBtns != null) iTween.Stop(objBtns);
		if(spTitleBg != null && spTitleBg.gameObject != null) iTween.Stop(spTitleBg.gameObject);
		if(scoreBG != null && scoreBG.gameObject != null) iTween.Stop(scoreBG.gameObject);
		if(effArrow != null){
			Destroy(effArrow.gameObject);
		}
	}
	
	protected virtual void alertLeave(GameObject go){
		// During the exit countdown the player leaves at once. Otherwise a confirmation window
		// shows strExit and is given toLeave as its callback.
		if(FuBenManager.getInstance().isExitCountDown){
			toLeave();
		}else{
			MyAlert.getInstance().showWindow(strExit, toLeave );
		}
	}
	
	protected virtual void toLeave(){
		ExitFuBenAlert.getInstance().removeObj();
		AppFacade.getInstance().SendNotification("sFubenExit");
		FuBenManager.getInstance().isQuickQuit = true;
	}

	public void rIconsShow(bool show){
		if(objBtns != null){
			// isHide remembers the top-right state, so showEverything(true) does not pull the
			// buttons back while they are meant to be hidden.
			isHide = !show;
			if(show) TweenPosition.Begin(objBtns, MainWinUtil.flashShowTime, MainPanel.topRight.transform.localPosition).method = UITweener.Method.EaseIn;
			else     TweenPosition.Begin(objBtns, MainWinUtil.flashShowTime, MainPanel.topRight.transform.localPosition + new Vector3(800,0)).method = UITweener.Method.EaseIn;
		}
	}

	public void showEverything(bool isShow){
		// Hiding pushes parts 800 units off screen (buttons to the right, title and score board to
		// the left). Showing returns them to the positions initUI gave them, e.g. scoreBG at
		// bottomLeft.x + 130 - 10.
		if(isShow){
			if(objBtns == null) return;
			if(!isHide)
				TweenPosition.Begin(objBtns, 0.1f, MainPanel.topRight.transform.localPosition ).method = UITweener.Method.EaseIn;

			// The Unity object test is false once the sprite's GameObject has been destroyed, so
			// no tween starts on it.
			if(spTitleBg != null && spTitleBg.gameObject){
				TweenPosition.Begin( spTitleBg.gameObject, 0.1f, new Vector3(MainPanel.bottomLeft.transform.localPosition.x+15f, 34f, 0f)).method = UITweener.Method.EaseIn;
			}
			if(scoreBG != null && scoreBG.gameObject){
				TweenPosition.Begin( scoreBG.gameObject, 0.1f, new Vector3(MainPanel.bottomLeft.transform.localPosition.x+GameCopyConst.HALF_INFO_PANEL_WIDTH-10, 185, 0f)).method = UITweener.Method.EaseIn;
			}
		}else{
			if(objBtns == null) return;
			TweenPosition.Begin( objBtns,0.1f, MainPanel.topRight.transform.localPosition + new Vector3(800, 0) ).method = UITweener.Method.EaseIn;
			if(spTitleBg != null && spTitleBg.gameObject){
				TweenPosition.Begin( spTitleBg.gameObject, 0.1f, new Vector3(-800,34, 0f)).method = UITweener.Method.EaseIn;
			}
			if(scoreBG != null && scoreBG.gameObject){
				TweenPosition.Begin( scoreBG.gameObject, 0.1f, new Vector3(-800, 185, 0f)).method = UITweener.Method.EaseIn;
			}
		}
	}
}
