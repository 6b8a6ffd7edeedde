/// <summary>
/// Sends red-point effects from each fixed start point to one shared target point, one after
/// another. load builds a DramaExeBallMove per start point with step 80 and a two-point path, and
/// starts each bundle load at once. start turns off DramaControl's canMove and every 30 ticks
/// starts the next ball. After the last ball has started, onEnd runs once on the "default" timer,
/// turns canMove back on and reports completion.
/// </summary>
public class DramaExeBallMove2
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	private UnityEngine.GameObject ball;
	private UnityEngine.Vector2 targetPoint = new UnityEngine.Vector2(1142f, 2507f);
	
	private System.Collections.Generic.List<UnityEngine.Vector2> list = new System.Collections.Generic.List<UnityEngine.Vector2>{new UnityEngine.Vector2(434f, 2445f), new UnityEngine.Vector2(1064f, 2746f), new UnityEngine.Vector2(463f, 2504f), new UnityEngine.Vector2(1247f, 2145f), new UnityEngine.Vector2(851f, 2477f), new UnityEngine.Vector2(1517f, 2295f), new UnityEngine.Vector2(1063f, 2655f), new UnityEngine.Vector2(526f, 2562f), new UnityEngine.Vector2(1304f, 2058f), new UnityEngine.Vector2(1007f, 2565f), new UnityEngine.Vector2(1426f, 2027f), new UnityEngine.Vector2(702f, 2561f), new UnityEngine.Vector2(1515f, 2087f), new UnityEngine.Vector2(943f, 2504f), new UnityEngine.Vector2(1543f, 2176f), new UnityEngine.Vector2(586f, 2593f)};
	
	private System.Collections.Generic.List<DramaExeBallMove> ballList;
	
	private int index = 0;
	
	public void load()
	{
		this.ballList = new System.Collections.Generic.List<DramaExeBallMove>();
		for (int i = 0; i < this.list.Count; i++)
		{
			var ballMove = new DramaExeBallMove();
			var data = new DramaExeVO();
			data.cid = "redPoint";
			data.step = 80;
			ballMove.data = data;
			ballMove.list = new System.Collections.Generic.List<UnityEngine.Vector2>{
				list[i], 
				this.targetPoint
			};
			ballMove.load();
			this.ballList.Add(ballMove);
		}
	}
	
	public void start()
	{
		DramaControl.instance.canMove = false;
		FrameTimerManager.getInstance().add(30, 0, new FrameTimeItem.OnTick0(this.onUpdatePosition), null, -1);
	}
	
	private void onEnd()
	{
		DramaControl.instance.canMove = true;
		onOver(null);
	}
	
	private void onUpdatePosition()
	{
		// One ball starts per poll. Completion is reported on the poll after the last start, while
		// balls may still be moving toward the target.
		if (this.index < this.ballList.Count)
		{
			this.ballList[this.index].start();
			this.index++;
		}
		else
		{
			FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.onUpdatePosition));
			FrameTimerManager.getTimer("default").add(1, 1, new FrameTimeItem.OnTick0(this.onEnd), null);
		}
	}
}
