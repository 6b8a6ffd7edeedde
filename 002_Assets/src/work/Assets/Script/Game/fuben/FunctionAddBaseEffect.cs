/*
 * Base behaviour for a function-open animation. Start builds a top-depth panel, a translucent
 * full-screen mask that catches clicks and a tip image, then calls SetData and OnStart for
 * subclasses. Fly arms a 15 s ForceFinish fallback. Finish cancels that fallback, removes vo from
 * FunctionManager's play list, destroys openAdd, hides everything and asks FunctionManager to play
 * the next effect. Clicking the mask calls Fly(true) unless a flight is already running.
 */
using UnityEngine;
using AssemblyCSharp;

public class FunctionAddBaseEffect : MonoBehaviour {

	protected PlayFunctionVO vo;
	protected object config;
	protected UIPanel panel;

	protected OpenAdd openAdd;
	protected UISprite sprMask;
	protected UIAtlasImage imgTips;
	protected bool isCreated=false;
	protected bool isFlying = false;
	void Start () {
		gameObject.transform.localScale = Vector3.one * GlobalVar.winScale;
		panel = gameObject.AddComponent<UIPanel>();
		panel.depth = 99999;
		panel.renderQueue = UIPanel.RenderQueue.StartAt;
		panel.startingRenderQueue = 3400;
		config = ConfigManager.getInstance().getMiniJson("functions");

		sprMask =  UICreate.createUISprite(gameObject,"black_bg",0,0,null,null);
		// The mask is sized as screen size / winScale, so after the scale set above it covers the
		// whole screen.
		sprMask.SetDimensions((int)(GlobalVar.fullScreenWidth/GlobalVar.winScale),(int)(GlobalVar.fullScreenHeight/GlobalVar.winScale));
		sprMask.depth = -1;
		sprMask.alpha = 0.54901963f;
		imgTips = UICreate.createUIAtlasImage(gameObject,UrlManager.ModuleAtlasPath("functionPreview","wenzi_zhiyinwenzi"),0,-100,291,29);
		
		BoxCollider collider = sprMask.gameObject.AddComponent<BoxCollider>();
		collider.size = new Vector3((int)(GlobalVar.fullScreenWidth/GlobalVar.winScale),(int)(GlobalVar.fullScreenHeight/GlobalVar.winScale),1);
		UIEventListener.Get(sprMask.gameObject).onClick = FlyNow;

		isCreated = true;
		// vo is applied only here, after the UI exists, and OnStart runs after it.
		SetData(vo);
		OnStart();
	}

	void ForceFinish()
	{
		Finish();
	}

	void FlyNow(GameObject go)
	{
		if(!isFlying)
			Fly(true);
	}

	protected virtual void OnStart()
	{
	}

	public virtual void SetData(PlayFunctionVO vo)
	{
	}

	public virtual void Fly(bool isNow = false)
	{
		// Armed on every Fly and cancelled in Finish, so a flight that never reaches Finish ends
		// 15 s later.
		Invoke("ForceFinish",15);
		if(openAdd != null && openAdd.moveGo != null)
		{
			iTween.Stop(openAdd.moveGo);
			openAdd.moveGo.transform.localScale = Vector3.one;
		}
		FryBefore();
	}
	protected virtual Vector3 GetFlyTargetPos(string key) {
		return Vector3.zero;
	}

	public virtual void FlyFinish()
	{
		openAdd.FlyFinish();
	}

	protected virtual void FryBefore()
	{
		if(sprMask!= null)sprMask.gameObject.SetActive(true);

		gameObject.SetActive(true);
	}
	protected virtual void FryStart() 
	{
		// isFlying is set only here, so mask clicks still call Fly until a subclass calls
		// FryStart.
		isFlying = true;
		openAdd.content.SetActive(false);
	}

	protected Vector3 GetRoleHeadPos()
	{
		// Moves the main UI to its origin for the reading and then restores it. The result is 8
		// left and 20 down from the head image, in world space, or zero when the image is not
		// found.
		Vector3 targetPos = Vector3.zero;
		Vector3 localPos = DataUtils.getMainUIGo.transform.localPosition;
		DataUtils.getMainUIGo.transform.localPosition = Vector3.zero;
		Transform panel = DataUtils.getMainPanelGo.transform.FindChild("playerPanel/image");
		if(panel != null)
		{
			Vector3 pos = panel.InverseTransformPoint(panel.position);
			pos += new Vector3(-8,-20,0);
			targetPos = panel.TransformPoint(pos);
		}
		DataUtils.getMainUIGo.transform.localPosition = localPos;
		return targetPos;
	}


	public virtual void Finish() {
		isFlying = false;
		CancelInvoke("ForceFinish");
		FunctionManager.GetInstance().playList.Remove(vo);
		if(openAdd != null) openAdd.Destroy();
		gameObject.SetActive(false);
		if(sprMask!= null)
		{
			sprMask.gameObject.SetActive(false);
		}
		AppFacade.getInstance().SendNotification("taskTracePanelFingerState", true);
		FunctionManager.GetInstance().playingOpenEffectType = 0;
		// Clears the playing type before asking FunctionManager to play the next queued effect.
		FunctionManager.GetInstance().TryPlayOpenEffect();
	}

}
