/*
 * Moves thing data.thingId in two legs with a single DramaExeMonsterMove. The first leg goes to
 * (2377,2199) at step 8 while fall1 plays. onEnd then retargets to (1982,2482) and starts again.
 * onEnd2 calls onOver and snaps the thing's tile point. If the thing is the role player,
 * sPlayerSlide is sent with the final point.
 */
using AssemblyCSharp;
using UnityEngine;

public class DramaExeSlide
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	private DramaExeMonsterMove exe;
	public void start()
	{
		
		DramaExeVO vo = new DramaExeVO();
		vo.exeType = DramaExeVO.MONSTER_MOVE;
		vo.point = new Vector2(2377f, 2199f);
		vo.step = 8;
		vo.thingId = data.thingId;
		
		exe = new DramaExeMonsterMove();
		exe.data = vo;
		exe.onOver = onEnd;
		exe.start();
		ThingUtil.getThingById(data.thingId).avatar.animation.Play("fall1");

		if(vo.thingId == RolePlayer.getInstance().data.roleId)
			AppFacade.getInstance().SendNotification("sPlayerSlide", new Vector2(1982f, 2482f));
	}
	
	private void onEnd(GameObject g)
	{
		// The same executor and step are reused, so step 8 and thingId carry over to the second
		// leg.
		exe.data.point = new Vector2(1982f, 2482f);
		exe.onOver = onEnd2;
		exe.start();
	}
	
	private void onEnd2(GameObject g)
	{
		if(onOver != null) onOver(null);
		// The tile point is snapped after onOver, at the end of the second leg.
		ThingUtil.getThingById(data.thingId).setTilePoint(1982,2482);
	}
}
