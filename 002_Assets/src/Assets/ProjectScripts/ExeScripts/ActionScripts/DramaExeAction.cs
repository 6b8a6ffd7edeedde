/// <summary>
/// Poses a scene thing for one drama step: it stops the local player walking, turns the target to
/// data.dir, sets its Animator "action" integer, and then finishes at once.
/// </summary>
public class DramaExeAction
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	private AssemblyCSharp.AnimalPlayer target;
	private int step = 1;
	
	public void start()
	{
		if (AssemblyCSharp.GlobalVar.player != null) AssemblyCSharp.GlobalVar.player.stopWalking();
		this.target = AssemblyCSharp.ThingUtil.getThingById(this.data.thingId) as AssemblyCSharp.AnimalPlayer;
		this.target.direction = this.data.dir;
		this.target.self.GetComponent<UnityEngine.Animator>().SetInteger("action", this.data.action);
		this.onEnd();
	}
	
	private void onEnd()
	{
		onOver(null);
		// onOver has already fired at this point, so the delayed switch to swithAction runs after
		// the step counts as done; a swithAction of 0 means no switch is scheduled.
		if (data.swithAction != 0) FrameTimerManager.getInstance().add((int)this.data.swithDelay, 1, new FrameTimeItem.OnTick0(this.toAction), null, -1);
	}
	
	private void toAction()
	{
		this.target.self.GetComponent<UnityEngine.Animator>().SetInteger("action", this.data.swithAction);
	}
}
