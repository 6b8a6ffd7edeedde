/// <summary>
/// Attaches a visual effect to a scene thing and keeps it beside that thing. start records itself
/// as DramaControl2.currentExe, then runs check right away, or repeats check every five ticks while
/// the thing has no avatar. check either reuses the scene object "effect_cloud" or loads the bundle
/// named by cid, and loadBodyComplete then instantiates and orients it. The follow timer, an
/// optional timed destroy and a one-shot onEnd all run from these shared ball and target fields.
/// dispose removes all four callbacks this class registers, destroys the effect and still reports
/// completion.
/// </summary>
public class DramaExeAddEffect : IExeAction
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	private UnityEngine.GameObject ball;
	private UnityEngine.GameObject target;
	
	public void start()
	{
		DramaControl2.currentExe = this;
		this.target = AssemblyCSharp.ThingUtil.getThingById(this.data.thingId).avatar;
		// A missing avatar means the model is not ready yet; check is registered with repeat count
		// 0 and removes itself once the avatar is found.
		if (this.target == null) FrameTimerManager.getInstance().add(5, 0, new FrameTimeItem.OnTick0(this.check), null, -1);
		else this.check();
	}
	
	private void check()
	{
		// The avatar is read again on each poll because it may have appeared since the last tick.
		this.target = AssemblyCSharp.ThingUtil.getThingById(this.data.thingId).avatar;
		if (this.target == null) return;
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.check));
		// For "cloud" no bundle is loaded: the existing object is found by name and made to follow
		// the target.
		if (this.data.cid == "cloud")
		{
			this.ball = UnityEngine.GameObject.Find("effect_cloud");
			FrameTimerManager.getInstance().add(1, 0, new FrameTimeItem.OnTick0(this.onUpdatePosition), null, -1);
			FrameTimerManager.getInstance().add(1, 1, new FrameTimeItem.OnTick0(this.onEnd), null, -1);
			return;
		}
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(this.data.cid, this.data.effectCategory), new AssemblyCSharp.LoadRequest.DownCompleteDelegate(this.loadBodyComplete), null, null, null, 2);
	}
	
	public void loadBodyComplete(AssemblyCSharp.LoadParam param)
	{
		this.target = AssemblyCSharp.ThingUtil.getThingById(this.data.thingId).avatar;
		this.ball = UnityEngine.Object.Instantiate(param.assetbundle.Load(this.data.cid, typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		// The name records whether the effect is timed: "effectBall" when destroyDelay is set, and
		// "ball" otherwise.
		if (this.data.destroyDelay != 0f) this.ball.name = "effectBall";
		else this.ball.name = "ball";
		this.ball.transform.localScale = UnityEngine.Vector3.one;
		
		// Each listed cid gets a fixed local rotation; any cid not listed copies the target's
		// rotation instead.
		if (this.data.cid == "2006") this.ball.transform.Rotate(new UnityEngine.Vector3(25f, 0f, 0f));
		else if (this.data.cid == "JPbubbleGRP") this.ball.transform.Rotate(new UnityEngine.Vector3(0f, 180f, 0f));
		else if (this.data.cid == "jq_shocked") this.ball.transform.Rotate(new UnityEngine.Vector3(0f, 0f, 180f));
		else if (this.data.cid == "jq_bubble_shake") this.ball.transform.Rotate(new UnityEngine.Vector3(0f, 0f, 90f));
		else if (this.data.cid == "JQ_EF01") this.ball.transform.Rotate(new UnityEngine.Vector3(90f, 0f, 0f));
		else if (this.data.cid == "doubt")
		{
			// "doubt" sits under the main UI root instead of following the target, with x at 345
			// minus half the screen width, e.g. -615 on a 1920-wide screen, and it finishes at
			// once.
			this.ball.transform.parent = DataUtils.getMainUIGo.transform;
			this.ball.transform.localPosition = new UnityEngine.Vector3(345 - UnityEngine.Screen.width / 2, -100f, 0f);
			this.ball.transform.localScale = UnityEngine.Vector3.one;
			this.ball.transform.Rotate(0f, 180f, 0f);
			EffectUtil.resetShader(this.ball.transform, false, true);
			this.onEnd();
			return;
		}
		else this.ball.transform.rotation = this.target.transform.rotation;
		
		EffectUtil.resetShader(this.ball.transform, false, true);
		this.onUpdatePosition();
		
		FrameTimerManager.getInstance().add(1, 0, new FrameTimeItem.OnTick0(this.onUpdatePosition), null, -1);
		// destroyDelay is multiplied by 60 to give the timer delay, e.g. 1.5 gives 90; after the
		// destroy, ball is null and the follow timer removes itself.
		if (this.data.destroyDelay != 0f) FrameTimerManager.getInstance().add((int)(this.data.destroyDelay * 60f), 1, new FrameTimeItem.OnTick0(this.onDestroy), null, -1);
		
		FrameTimerManager.getInstance().add(1, 1, new FrameTimeItem.OnTick0(this.onEnd), null, -1);
	}
	
	private void onEnd()
	{
		// Releases the bundle for this cid; this runs on every path, including the cloud path,
		// which loaded no bundle.
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath(this.data.cid, this.data.effectCategory));
		if (this.onOver != null) this.onOver(null);
	}
	
	private void onDestroy()
	{
		UnityEngine.Object.Destroy(this.ball);
		this.ball = null;
	}
	
	public void dispose()
	{
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.check));
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.onUpdatePosition));
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.onDestroy));
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.onEnd));
		if (this.ball != null) UnityEngine.Object.Destroy(this.ball);
		this.onEnd();
	}
	
	private void onUpdatePosition()
	{
		// Places the effect at the target's x and y plus data.point, with z fixed at 400; if
		// either object is gone, the follow stops.
		if (this.ball != null && this.ball.transform != null && this.target != null && this.target.transform != null) this.ball.transform.localPosition = new UnityEngine.Vector3(this.target.transform.localPosition.x + this.data.point.x, this.target.transform.localPosition.y + this.data.point.y, 400f);
		else FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.onUpdatePosition));
		
		// The follow also stops as soon as DramaControl's canMove is true.
		if (DramaControl.getInstance().canMove) FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.onUpdatePosition));
	}
}
