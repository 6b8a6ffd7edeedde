/*
 * Plays a scripted dungeon intro. It hides the map, waits for the loading screen to close, loads
 * an effect scene, hides the world and main UI, and mutes music while its own track plays. It then
 * loads an NPC followed by five monsters, one after another. dispose can be reached by a timer,
 * the skip button or a load error; it undoes all of this once and sends sStartFuben. Load
 * callbacks check isDispose so that models arriving after dispose are dropped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	 public class ZhanYaoFubenEffect
	{
		private GameObject effect;
		private GameObject map;
		private GameObject ui;
		private GameObject thing;
		private GameObject npc;
		private Button overBtn;
		/// <summary>
		/// The empty head entry is removed before the first monster load. After that, the number of
		/// entries left decides which boss slot each model goes into.
		/// </summary>
		private List<string> list= new List<string>{"","500000011","500000011","500000011","500000011","500000011"};
		private string currentName;
		private bool isMusic;
		public void start()
		{
			GlobalVar.isDramaing = true;
			this.map=DataUtils.getMapGo;
			this.map.gameObject.SetActive(false);
			FrameTimerManager.getInstance().add(0x2,0,check,null,-0x1);
			
		}
		
		/// <summary>
		/// The frame timer polls this from start until the loading screen is gone. It removes
		/// itself before loading, so the effect scene is requested only once.
		/// </summary>
		private void check()
		{
			if(LoadingScreen.isShow)
			{
				return;
			}
			FrameTimerManager.getInstance().remove(check);
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("ZYFML","effects"),loadCompleted,null,onError,null,2);
		}
	
		/// <summary>
		/// Saves the current music setting into isMusic so dispose can restore it. It then starts
		/// the chain of model loads and sets the timers for the automatic end and the skip button.
		/// </summary>
		private void loadCompleted(LoadParam param)
		{
			this.thing=DataUtils.getThingGo;
			this.thing.gameObject.SetActive(false);
			this.ui = DataUtils.getMainUIGo;
			this.ui.SetActive(false);
			this.effect=UnityEngine.Object.Instantiate(param.assetbundle.Load("ZYFML")) as GameObject;
			this.effect.name="dramaEffect";
			this.effect.transform.parent=null;
			this.effect.transform.localScale=Vector3.one;
			this.effect.transform.localPosition=new Vector3(0,0,0);
			EffectUtil.resetShader(this.effect.transform, false, true);
			// Unity expects a single active AudioListener, so the listener on the effect's camera
			// is removed.
			AudioListener test = this.effect.transform.FindChild("cam/camera1/Main Camera").GetComponent<AudioListener>();
			if(test != null)
			{
				UnityEngine.Object.Destroy(test);
			}
			GameObject uiRootAnchor = DataUtils.getUIRootCamera.transform.Find("Anchor").gameObject;
			Vector3 p= MainPanel.topRight.transform.localPosition;
			// The button is placed 100 units left of and below the top-right anchor and stays
			// hidden until delayShow runs.
			this.overBtn=UICreate.createButton(uiRootAnchor.transform.parent.gameObject, "", (int)p.x-100,(int)p.y-100, 154, 56, 28);
			this.overBtn.name="over";
			this.overBtn.setDepth(5);
			this.overBtn.onClick=this.onSkip;
			this.overBtn.atlas=MyUISettings.atlas2;
			this.overBtn.styleName="skipButton";
			this.overBtn.setSize(72,72);
			this.overBtn.gameObject.SetActive(false);
			isMusic = SettingVO.IsMusic;
			SettingVO.IsMusic = false;
			SettingUtil.rSetting();
			AudioManager.playBeginMusic("yindao_zhanyao",AudioUtil.LEVEL_WINDOW) ;
			LoadManager.getInstance().removeResource(param.url);
			currentName="801010010";
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(currentName,"npc"),loadCompleted2,null,onError,null,2);
			// Ends the intro if the player does not skip; onSkip removes this timer before
			// disposing early.
			FrameTimerManager.getInstance().add(750,1,dispose,null,-0x1);
			FrameTimerManager.getInstance().add(100,1,delayShow,null,-0x1);
		}
		private void delayShow()
		{
			this.overBtn.gameObject.SetActive(true);
		}
		private List<string> urls=new List<string>();
		private List<GameObject> mosterList=new List<GameObject>();
		/// <summary>
		/// Handles the NPC and every monster. Trace: when the NPC arrives the list holds six
		/// entries, so the head is removed and the first monster is requested. That monster then
		/// goes under boss0(6-5)=boss01, the next under boss02, and so on up to boss05, when one
		/// entry is left and the chain stops. Each model and its url are recorded so dispose can
		/// release the bundles.
		/// </summary>
		private void loadCompleted2(LoadParam param)
		{
			if(isDispose) { LoadManager.getInstance().removeResource(param.url); return; }
			GameObject g = UnityEngine.Object.Instantiate(param.assetbundle.Load(currentName, typeof(GameObject))) as GameObject;
			if(currentName=="801010010")
			{
				g.transform.parent=null;
				g.transform.localScale=Vector3.one;
				npc=g;
			}
			else
			{
				g.transform.parent=this.effect.transform.Find("fengMo/boss0"+(6-list.Count)+"/BOSS0"+(6-list.Count));
				g.transform.parent.gameObject.SetActive(true);
				g.transform.localScale=Vector3.one*0.01f;
			}
			g.transform.localPosition=Vector3.zero;
			g.transform.localRotation=new Quaternion(0,0,0,0);
			g.GetComponent<Animator>().SetInteger("action", 0);
			urls.Add(param.url);
			mosterList.Add(g);
			if(list.Count>1)
			{
				list.RemoveAt(0);
				currentName=list[0];
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(currentName,"monster"),loadCompleted2,null,onError,null,2);
			}

			
		}
	    private bool isDispose=false ;

		
		private void check2()
		{
			for(int i=0;i<mosterList.Count;i++)
			{
				if(!mosterList[i].animation.IsPlaying("wait"))
					mosterList[i].animation.Play("wait");
			}
		}
		private void onSkip(GameObject g)
		{
			FrameTimerManager.getInstance().remove(dispose);
			dispose();
		}
		private void onError(LoadRequest request)
		{
			dispose();
		}
		/// <summary>
		/// Runs only on the first call; later calls return at once. It restores the UI, thing and
		/// map visibility and the saved music setting, then clears the drama state before releasing
		/// the model bundles.
		/// </summary>
		public void dispose()
		{
		    if(this.isDispose) return ;
			this.isDispose=true;
			if(this.overBtn!=null)
				UnityEngine.Object.Destroy(this.overBtn.gameObject);
			if(this.effect!=null)
				UnityEngine.Object.Destroy(this.effect);
			if(this.npc!=null)
				UnityEngine.Object.Destroy(this.npc);
			
			if(this.ui!=null)
				this.ui.SetActive(true);
			
			if(this.thing!=null)
				this.thing.gameObject.SetActive(true);
			
			this.map.gameObject.SetActive(true);

			AudioManager.stop("yindao_zhanyao");

			FuBenUtil.dramaEffect=null;
			GlobalVar.isDramaing=false;
			SettingVO.IsMusic = isMusic;
			SettingUtil.rSetting();
			AppFacade.getInstance().SendNotification("sStartFuben");
			checkNewBie();
			for(int i=0;i<urls.Count;i++)
				LoadManager.getInstance().removeResource(urls[i]);			
		}
		
	
		private void checkNewBie()
		{


		}
	}
}
