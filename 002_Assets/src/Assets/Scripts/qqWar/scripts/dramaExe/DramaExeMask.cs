/*
 * Runs one tutorial step chosen by data.step. It lays a faint full-screen mask over the UI, raises
 * a panel above it, and loads tip effects that attach to the joystick or the skill buttons. Step 1
 * ends once the joystick leaves x 70. Steps 2 to 4 end on a timer, and step 2 also replaces the
 * skill set. The static instance points at the running step until onEnd(int) clears it.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;

public class DramaExeMask
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public DramaExeMask() {
	}

	public static DramaExeMask instance;

	public void start() {
		// Builds the mask only if this instance has none yet.
		if(maskGo==null) {
			createBg();
		}
		if(data.step==1) {
			touch=DataUtils.getJoyStickGo;
			// Depth 6 draws the joystick above the mask panel at depth 5; check1 lowers it back to
			// 1.
			touch.transform.parent.GetComponent<UIPanel>().depth=6;
			FrameTimerManager.getInstance().add (1,0, check1);

			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_FXJ","effects"),loadTipsIconBodyComplete,null,null);
		}else {

			GameObject iconBg=DataUtils.getSkillGo;
			// Adds a new UIPanel at depth 20 to the skill UI, above the mask; destroy removes this
			// component later.
			iconBg.AddComponent<UIPanel>().depth=20;
			iconBg.SetActive(false);
			iconBg.SetActive(true);
			if(data.step==2) {
				List<int> list=new List<int>{0,0,0,0,0};
				// Basic skill slots 1 and 2 and the first of the five list entries get the same
				// skill id; the other entries stay 0.
				SkillConst.BASIC_SKILL[1]=SkillConst.BASIC_SKILL[2]=413000001;
				list[0]=413000001;
				SkillIconPanel.getInstance().setSkillData(list);

				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("yinDaoTiShi","effects"),loadTipsIconBodyComplete,null,null);
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_DJ","effects"),loadTipsIconBodyComplete,null,null);
			}
			if(data.step==3) {
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("exyindao1","effects"),loadTipsIconBodyComplete,null,null);
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_BSJ","effects"),loadTipsIconBodyComplete,null,null);
			}
			if(data.step==4) {
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("exyindao1","effects"),loadTipsIconBodyComplete,null,null);
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_SH","effects"),loadTipsIconBodyComplete,null,null);
			}
			FrameTimerManager.getInstance().add (60,1, onEnd);
		}

		instance=this;
	}

	GameObject touch;
	private void check1() {
		// Any x other than 70 counts as the joystick having moved, and ends the step as type 1.
		if(touch.transform.localPosition.x!=70) {
			FrameTimerManager.getInstance().remove(check1);
			touch.transform.parent.GetComponent<UIPanel>().depth=1;
			onEnd(1);
		}
	}

	private void onEnd() {
		onEnd(data.step);
	}

	private GameObject tipEffect;
	private GameObject tipEffect2;
	private bool ended;

	/// <summary>
	/// Clears instance and sets ended, so a GUI_FXJ effect that finishes loading afterwards is
	/// destroyed on arrival. Step 1 resets the mainUI panel depth and drops its effect now. Other
	/// steps schedule destroy, so their effects outlive the mask for a while.
	/// </summary>
	public void onEnd(int type) {
		instance=null;
		ended=true;
		if(data.step==1) {
			GameObject.Find ("mainUI").GetComponent<UIPanel>().depth=0;
			GameObject.DestroyObject(tipEffect2);
		}else {
			FrameTimerManager.getInstance().add (120,1, destroy);
		}

		// Removes the step 2 to 4 timer, so a direct call does not end the step a second time.
		FrameTimerManager.getInstance().remove(onEnd);
		if(maskGo) {
			GameObject.Destroy(maskGo);
		}

		if(onOver!=null) onOver(null);
	}

	private void destroy() {
		// Removes the UIPanel that start added to the skill UI.
		GameObject.Destroy(DataUtils.getSkillGo.GetComponent<UIPanel>());

		if(tipEffect!=null) GameObject.DestroyObject(tipEffect);
		if(tipEffect2!=null) GameObject.DestroyObject(tipEffect2);
	}

	GameObject maskGo;
	private void createBg() {
		maskGo=UICreate.createGameObject(DataUtils.getAnchorUIGo,0,0,0);
		maskGo.name="mask";
		// Depth 5 keeps the mask below the joystick (6) and skill (20) panels raised in start.
		maskGo.AddComponent<UIPanel>().depth=5;
		maskGo.transform.localPosition=new Vector3(0, 0, 100);
		// A full-screen black sprite at 10% alpha with an empty click handler.
		UISprite p=UICreate.createUISprite(maskGo,"black_bg",0,0,onClick);
		p.alpha=0.1f;
		p.SetDimensions((int)MainWinUtil.fullScreenWidth,(int)MainWinUtil.fullScreenHeight);

	}

	public void loadTipsIconBodyComplete(LoadParam param) {
		// Picks the effect by substring of the loaded URL. yinDaoTiShi and exyindao1 go to
		// tipEffect and the rest to tipEffect2. Each is placed under the skill UI except GUI_FXJ,
		// which sits under the joystick.
		if(param.url.IndexOf("yinDaoTiShi")>=0) {
			tipEffect=GameObject.Instantiate(param.assetbundle.Load("yinDaoTiShi",typeof(GameObject))) as GameObject;
			createEffect(tipEffect,DataUtils.getSkillGo.transform,new Vector3(107,-92,0),0.6f);
		}else if(param.url.IndexOf("exyindao1")>=0) {
			tipEffect=GameObject.Instantiate(param.assetbundle.Load("exyindao1",typeof(GameObject))) as GameObject;
			createEffect(tipEffect,DataUtils.getSkillGo.transform,new Vector3(-75,102,0),1);
		}else if(param.url.IndexOf("GUI_BSJ")>=0) {
			tipEffect2=GameObject.Instantiate(param.assetbundle.Load("GUI_BSJ",typeof(GameObject))) as GameObject;
			createEffect(tipEffect2,DataUtils.getSkillGo.transform,new Vector3(23,151,0),1f);
		}else if(param.url.IndexOf("GUI_DJ")>=0) {
			tipEffect2=GameObject.Instantiate(param.assetbundle.Load("GUI_DJ",typeof(GameObject))) as GameObject;
			createEffect(tipEffect2,DataUtils.getSkillGo.transform,new Vector3(-150,-90,0),1f);
		}else if(param.url.IndexOf("GUI_FXJ")>=0) {
			tipEffect2=GameObject.Instantiate(param.assetbundle.Load("GUI_FXJ",typeof(GameObject))) as GameObject;
			createEffect(tipEffect2,touch.transform,new Vector3(0,130,0),1);
			// GUI_FXJ may load after onEnd has run, so it is destroyed at once if the step already
			// ended.
			if(ended) GameObject.DestroyObject(tipEffect2);
		}else if(param.url.IndexOf("GUI_SH")>=0) {
			tipEffect2=GameObject.Instantiate(param.assetbundle.Load("GUI_SH",typeof(GameObject))) as GameObject;
			createEffect(tipEffect2,DataUtils.getSkillGo.transform,new Vector3(23,151,0),1f);
		}
		// The bundle is released after each instantiation.
		LoadManager.getInstance().removeResource(param.url);
	}

	/// <summary>
	/// Re-parents the effect, sets its local position, resets its scale to 1 and its shader, and
	/// then optionally overrides particle size.
	/// </summary>
	private void createEffect(GameObject tipEffect,Transform parent,Vector3 position,float size) {
		tipEffect.transform.parent=parent;
		tipEffect.transform.localPosition=position;
		tipEffect.transform.localScale=new Vector3(1, 1, 1);
		EffectUtil.resetShader(tipEffect.transform,false,true);

		// A size of 1 keeps the prefab's particle sizes. Otherwise, as with yinDaoTiShi at 0.6,
		// each direct child's ParticleSystem gets its startSize set to that value.
		if(size==1) return;
		for(int i=0;i<tipEffect.transform.childCount;i++) {
			GameObject g=tipEffect.transform.GetChild(i).gameObject;
			if(g!=null) {
				ParticleSystem p=g.GetComponent<ParticleSystem>();
				if(p!=null) {
					p.startSize=size;
				}
			}
		}
	}

	private void onClick (GameObject g) {

	}
}
