/// <summary>
/// Walks the local player to data.point and reports completion on arrival. start records itself as
/// DramaExeFuben0.currentExe and polls two callbacks every tick. checkStart waits until the player
/// exists and is not attacking, then orders the move and every 10 ticks orders it again if the
/// player has stopped. check ends the step when the avatar's truncated x and z equal point.x and
/// point.y.
/// </summary>
public class DramaExeWalk : IExeAction
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public void start()
	{
		DramaExeFuben0.currentExe = this;
		FrameTimerManager.getTimer("default").add(1, 0, new FrameTimeItem.OnTick0(this.checkStart), null);
		FrameTimerManager.getTimer("default").add(1, 0, new FrameTimeItem.OnTick0(this.check), null);
	}
	
	private void checkStart()
	{
		if (AssemblyCSharp.GlobalVar.player != null && !AssemblyCSharp.GlobalVar.player.IsAttacking())
		{
			// point.y is the target on the ground plane, which check compares with the avatar's z.
			AssemblyCSharp.GlobalVar.player.moveToObject(new UnityEngine.Vector2(this.data.point.x, this.data.point.y), AssemblyCSharp.RolePlayer.SCENE);
			FrameTimerManager.getInstance().add(10, 0, new FrameTimeItem.OnTick0(this.checkMove), null, -1);
			FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(this.checkStart));
		}
	}
	
	private void check()
	{
		// Both sides are cast to int, so only whole units must match, e.g. x 120.9 matches point.x
		// 120.2.
		if (AssemblyCSharp.GlobalVar.player != null && AssemblyCSharp.GlobalVar.player.avatar != null && (int)GlobalVar.player.avatar.transform.localPosition.x == (int)this.data.point.x && (int)GlobalVar.player.avatar.transform.localPosition.z == (int)this.data.point.y)
		{
			this.end();
		}
	}
	
	private void checkMove()
	{
		if (!AssemblyCSharp.GlobalVar.player.isMove())
			AssemblyCSharp.GlobalVar.player.moveToObject(new UnityEngine.Vector2(this.data.point.x, this.data.point.y), AssemblyCSharp.RolePlayer.SCENE);
	}
	
	public void end()
	{
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.checkMove));
		FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(this.check));
		onOver(null);
	}
	
	public void dispose()
	{
		FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(this.checkStart));
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.checkMove));
		FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(this.check));
	}
}
