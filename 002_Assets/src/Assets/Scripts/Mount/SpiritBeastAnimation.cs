/*
 * Plays a full-screen evolution sequence as a single shared instance: type 0 is a mount evolution,
 * type 1 is a pet egg hatch. Show resets the run and picks the config, then starts. Each step
 * schedules the next through FrameTimerManager with a frame delay, and the RUN step is only
 * reached after the effect scene has loaded asynchronously. FINISH tears down every created object
 * and bundle, restores the camera and audio, and calls the callback once. The skip button jumps
 * straight to FINISH.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Proto;
    
public class SpiritBeastAnimation
{
	private static SpiritBeastAnimation instance;
	private AnimationStep curStep;
	private int animationType;	//动画类型0-进阶小动画，1-成长孵蛋动画
	private GameObject animationEffect; //特效的GameObject
	private bool isFinish;		//播放是否结束
	
	private GameObject uiAnchor; //UI的锚点
	private List<GameObject> particleList;	//整个动画播放生成的特效列表
	private Button overBtn;		//跳过按钮
	public VoidCallback onFinishAnimation; //完成动画的回调函数
	private string mountID;	//当前坐骑的ID
	private GameObject mountObj; //当前坐骑
	private Dictionary<string, System.Object> config;	//坐骑/宠物升阶数据
	/// <summary>
	/// This holds delayTime-1 because one frame is spent on the first one-frame timer. For example
	/// PlayAnimaton(STAND,78) waits 1 frame, then AddCallBack schedules 77 more.
	/// </summary>
	private int delay;		//延迟处理时间
	
	private UILabel mountName;
	private UILabel describe;
	private string lastMountID;	//上一个坐骑的ID
	private string particleName;
	
	private enum AnimationStep{START,RUN,STAND,EVOLUTION,JUMP,BORN,FINISH}
	public static SpiritBeastAnimation Instance
	{
		get
		{
			if(instance==null)
				instance = new SpiritBeastAnimation();
			return instance;
		}
	}
	
	public void Show(int type, string curMountID, VoidCallback callBack=null)
	{
		animationType = type;
		mountID = curMountID.ToString();
		// A callback that is still pending is kept, so a second Show before FINISH does not
		// replace it.
		if(onFinishAnimation==null) onFinishAnimation = callBack;
		mountObj = null;
		config = type==0?MountEvolutionConfig.getConfig():MountEvolutionConfig.getPetConfig();
		PlayAnimaton(AnimationStep.START);
	}
	
	private void PlayAnimaton(AnimationStep step, int delayTime=0)
	{
		curStep = step;
		if(delayTime==0)
		{
			// Running immediately first cancels any pending first-frame callback. The skip button
			// uses this path to jump to FINISH at once.
			FrameTimerManager.getInstance().remove(AddCallBack);
			PlayNextAnimation();
		}
		else
		{
			delay = delayTime-1;
			FrameTimerManager.getInstance().add(1,1,AddCallBack);
		}
	}
	
	private void AddCallBack()
	{
		FrameTimerManager.getInstance().add(delay, 1, PlayNextAnimation);
	}
	/// <summary>
	/// The step order with frame delays is START, then RUN after 6 (scheduled by OnLoadAnimation),
	/// STAND after 78, EVOLUTION after 422, JUMP after 123, BORN after 28, and FINISH after 100.
	/// </summary>
	private void PlayNextAnimation()
	{
		switch(curStep)
		{
		case AnimationStep.START:
			StartAnimation();
			break;
		case AnimationStep.RUN:
			Vector3 overPos = MainPanel.topRight.transform.localPosition;
			overBtn.setLocation((int)overPos.x-100,(int)overPos.y-100,-10);
			overBtn.onClick = OverEvolutionAnimation;
			
			GameWorld.main_camera.enabled = false;
			// Disabling the main camera and pushing the UI anchor to x=5000 leaves the effect
			// scene's own camera visible. FinishAnimation resets both.
			uiAnchor.transform.localPosition = new Vector3(5000,0,0);
			if(mountObj!=null && mountObj.GetComponent<Animator>()!=null){
				mountObj.GetComponent<Animator>().SetInteger("action",1);
			}
			PlayAnimaton(AnimationStep.STAND,78);
			break;
		case AnimationStep.STAND:
			// For a hatch the egg and its particle appear here. For an evolution the current
			// mount, loaded in OnLoadAnimation, returns to its idle action.
			if(animationType==1){
				LoadParticle("eggShow");
				LoadMount("petegg");
				SetDescribe(JsonUtil.getString(config,"finishEvloution.describe"), JsonUtil.getInt(config,"finishEvloution.time"));
			}
			else{
				if(mountObj!=null && mountObj.GetComponent<Animator>()!=null){
					mountObj.GetComponent<Animator>().SetInteger("action",0);
				}
				SetDescribe(JsonUtil.getString(config,mountID+".describe"), JsonUtil.getInt(config,mountID+".time"));
			}
			PlayAnimaton(AnimationStep.EVOLUTION,422);
			break;
		case AnimationStep.EVOLUTION:
			SetDescribe(JsonUtil.getString(config,"evolution.describe"), JsonUtil.getInt(config,"evolution.time"));
			PlayAnimaton(AnimationStep.JUMP,123);
			break;
		case AnimationStep.JUMP:
			if(mountObj!=null && mountObj.GetComponent<Animator>()!=null){
				mountObj.GetComponent<Animator>().SetInteger("action",5);
			}
			PlayAnimaton(AnimationStep.BORN,28);
			break;
		case AnimationStep.BORN:
			LoadParticle("chongWu_zuoQi_Ending");
			if(animationType==0){
				// An evolution shows the next mount by numeric id. For example "3" becomes "4",
				// and ShowMountName then reads "4.name". A non-numeric id makes int.Parse throw.
				mountID = (int.Parse(mountID)+1).ToString();
				LoadMount(mountID);
				SetDescribe(JsonUtil.getString(config,"finishEvloution.describe"), JsonUtil.getInt(config,"finishEvloution.time"));
			}
			else{
				LoadMount(mountID);
				SetDescribe(JsonUtil.getString(config,mountID+".describe"), JsonUtil.getInt(config,mountID+".time"));
			}
			ShowMountName();
			PlayAnimaton(AnimationStep.FINISH,100);
			break;
		case AnimationStep.FINISH:
			FinishAnimation();
			if(onFinishAnimation!=null){
				onFinishAnimation();
				// The callback is cleared after the call, so it fires once per run and the next
				// Show can set a new one.
				onFinishAnimation = null;
			}
			break;
		}
	}
	
	private void StartAnimation()
	{
		isFinish = false;
		uiAnchor = DataUtils.getUIRootCamera.transform.Find("Anchor").gameObject;
		Vector3 overPos = MainPanel.topRight.transform.localPosition;
		// The skip button is created under the anchor's parent, so it stays on screen when the
		// anchor is moved off to x=5000.
		overBtn = UICreate.createButton(uiAnchor.transform.parent.gameObject,"",(int)overPos.x-100,(int)overPos.y-100,154,56,28);
		overBtn.name = "over";
		overBtn.atlas = MyUISettings.atlas2;
		overBtn.styleName = "skipButton";
		overBtn.setSize(72,72);
		// This call creates the describe label, which FinishAnimation later destroys without a
		// null check.
		SetDescribe("",0);
		
		particleList = new List<GameObject>();

		// The load is asynchronous; OnLoadAnimation continues the chain.
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("chongWu_zuoQi_zhanShi_ALLobj", "sceneEffect"), OnLoadAnimation, null, null,null, 2);

		// Music is muted only when sound effects are on. FinishAnimation makes the same check
		// before restoring it.
		if(SettingVO.IsSound_Effect)
		{
	        AudioManager.muteAllMusic();
	        AudioManager.play("SpiritBeastAnimation", false);
			AudioUtil.isAllMute = true;
		}
	}
	
	private void FinishAnimation()
	{
		isFinish = true;
		// Both timers are removed so that a skipped run cannot fire a pending step after teardown.
		FrameTimerManager.getInstance().remove(AddCallBack);
		FrameTimerManager.getInstance().remove(PlayNextAnimation);
		if(SettingVO.IsSound_Effect)
		{
			AudioUtil.isAllMute = false;
	        AudioManager.playAllMusic();
	        AudioManager.stop(UrlManager.GetAudioPath("SpiritBeastAnimation"));
		}
		
		MonoBehaviour.Destroy(describe.gameObject); 	describe = null;
		if(mountName!=null){	MonoBehaviour.Destroy(mountName.gameObject);	mountName = null;}
		if(mountObj!=null){		MonoBehaviour.Destroy(mountObj);				mountObj = null;}			
		if(particleList!=null){
			GameObject particle;
			int count = particleList.Count;
			for(int i=0;i<count;i++){
				particle = particleList[i];
				// particleName is reused here to find each particle's bundle path from its object
				// name, which OnLoadParticle set.
				particleName = particle.name;
				MonoBehaviour.Destroy(particle);
				LoadManager.getInstance().removeResource(UrlManager.ModelPath(particleName, "sceneEffect"));
				particle = null;
			}
			particleList.Clear();
			particleList = null;
		}
		
		MonoBehaviour.Destroy(overBtn.gameObject); 		overBtn = null;

		// The clear timer is removed from the same "default" timer SetDescribe used, so
		// ClearDescribe never touches the destroyed label.
		FrameTimerManager.getTimer("default").remove(ClearDescribe);
		
		MonoBehaviour.Destroy(animationEffect);		animationEffect = null;
		
		GameWorld.main_camera.enabled = true;
		uiAnchor.transform.localPosition = Vector3.zero;
		
		
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("petegg", "mounts"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("chongWu_zuoQi_zhanShi_ALLobj", "sceneEffect"));
	}
	
	private void ShowMountName()
	{
		if(mountName==null){
			mountName = UICreate.createLabel(uiAnchor.transform.parent.gameObject,"",0,0,100,30,20);
			mountName.name = "mountName";
			mountName.fontSize = 60;
			mountName.pivot = UIWidget.Pivot.Bottom;
			mountName.overflowMethod = UILabel.Overflow.ResizeFreely;
			mountName.spacingY = 17;
			mountName.effectStyle = UILabel.Effect.Outline8;
			mountName.SetDimensions(100,100);
			mountName.transform.localPosition = new Vector3(-450,38,0);
			mountName.applyGradient = true;
			mountName.gradientBottom = new Color(0.4117647f,0.3529412f,0.15294118f);
		}
		// The name is looked up by the current mountID, so after BORN in an evolution it shows the
		// incremented mount.
		mountName.text = JsonUtil.getString(config,mountID+".name");
	}
	
	private void SetDescribe(string content, int stayTime)
	{
		if(describe==null){
			describe  = UICreate.createLabel(uiAnchor.transform.parent.gameObject,"",0,0,100,30,20);
			describe.name = "describe";
			describe.fontSize = 25;
			describe.pivot = UIWidget.Pivot.Bottom;
			describe.overflowMethod = UILabel.Overflow.ResizeFreely;
			describe.effectStyle = UILabel.Effect.Outline8;
			describe.SetDimensions(585,100);
			describe.transform.localPosition = new Vector3(-292,-250,0);
		}
		describe.text = content;
		// A positive stayTime clears the text after that many frames. A value of 0 leaves the text
		// in place.
		if(stayTime>0) FrameTimerManager.getTimer("default").add(stayTime, 1, ClearDescribe);
	}
	
	//快速跳过进阶动画
	private void OverEvolutionAnimation(GameObject go)
	{
		PlayAnimaton(AnimationStep.FINISH);
	}
	
	private void ClearDescribe()
	{
		describe.text = "";
	}

	private void OnLoadAnimation(LoadParam param)
	{
		if(animationEffect!=null){
			GameObject.Destroy(animationEffect);
			animationEffect = null;
		}
		
		// If instantiation yields null the method returns before RUN is scheduled, and the
		// sequence goes no further.
		animationEffect = GameObject.Instantiate(param.assetbundle.Load("chongWu_zuoQi_zhanShi_ALLobj")) as GameObject;
		if(animationEffect==null) return;
		animationEffect.transform.parent = null;
		animationEffect.transform.position = new Vector3(0,0,8000);
		animationEffect.transform.localEulerAngles = Vector3.zero;
		animationEffect.transform.localScale = Vector3.one;
		Transform tempCam = animationEffect.transform.Find("camMove02/Point002/camSping/Main Camera");
		// The embedded camera's AudioListener is removed so the scene does not get a second
		// listener.
		MonoBehaviour.Destroy(tempCam.GetComponent<AudioListener>());
		
		// A hatch starts with a particle and no mount; an evolution loads the current mount at
		// once.
		if(animationType==1){
			LoadParticle("chongWu_telvarelLing");
		}else{
			LoadMount(mountID);
		}
		PlayAnimaton(AnimationStep.RUN,6);
		LoadManager.getInstance().removeResource(param.url);
	}
	
	private void LoadMount(string id)
	{
		// The previous mount is destroyed and its bundle released under lastMountID before that
		// field is overwritten.
		if(mountObj!=null){
			GameObject.Destroy(mountObj);
			mountObj = null;
			LoadManager.getInstance().removeResource(UrlManager.ModelPath(lastMountID, "mounts"));
		}
		lastMountID = id;
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(lastMountID, "mounts"), OnLoadMount, null, null,null, 2); 
	}
	private void OnLoadMount(LoadParam param)
	{
		// A load that completes after FINISH, or before the effect scene exists, is ignored.
		if(isFinish || animationEffect==null)
			return;
		mountObj = GameObject.Instantiate(param.assetbundle.Load(lastMountID,typeof(GameObject))) as GameObject;
		Transform mountNode = animationEffect.transform.Find("chongWu_zuoQi_taizi01/T1Motion/tai zi1/AnimalMotionGRP");
		if(mountObj!=null){
			mountObj.transform.parent = mountNode;
			mountObj.transform.localPosition = Vector3.zero;
			mountObj.transform.localEulerAngles = new Vector3(0,0,-4);
			// The egg model is scaled by 350; mounts keep scale 1.
			mountObj.transform.localScale = Vector3.one*(lastMountID.Equals("petegg")?350:1);
			if(mountObj.GetComponent<Animator>()!=null){
				mountObj.GetComponent<Animator>().SetInteger("action",0);
			}
		}
		LoadManager.getInstance().removeResource(param.url);
	}
	
	private void LoadParticle(string name){
		// OnLoadParticle reads particleName rather than the load parameter, so it uses the name of
		// the particle requested last.
		particleName = name;
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(particleName, "sceneEffect"), OnLoadParticle, null, null,null, 2); 
	}
	private void OnLoadParticle(LoadParam param)
	{
		if(isFinish || animationEffect==null || particleList==null){
			LoadManager.getInstance().removeResource(param.url);
			return;
		}
		GameObject particle = GameObject.Instantiate(param.assetbundle.Load(particleName)) as GameObject;
		particleList.Add(particle);
		// The ending particle is attached to the effect's change node. Other particles are placed
		// free in world space at z=8000, where the effect scene also sits.
		if(particleName.Equals("chongWu_zuoQi_Ending")){
			particle.transform.parent = animationEffect.transform.Find("powerGRP/changeOBJ");
			particle.transform.localPosition = Vector3.zero;
		}else{
			particle.transform.parent = null;
			particle.transform.localPosition = new Vector3(0,0,8000);
		}
		particle.name = particleName;
		particle.transform.localScale = Vector3.one;
		particle.transform.localEulerAngles = Vector3.zero;
		LoadManager.getInstance().removeResource(param.url);
	}
}
