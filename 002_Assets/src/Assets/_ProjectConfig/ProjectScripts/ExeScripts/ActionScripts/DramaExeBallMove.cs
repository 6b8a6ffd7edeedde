/// <summary>
/// Moves one effect instance through a list of waypoints in equal steps. load records the first
/// waypoint and loads the bundle named by cid. loadBodyComplete places the instance there at z 200
/// and hides it. start shows it and, after a 300-tick one-shot, polls onUpdatePosition every two
/// ticks. When the ball is within data.step of its waypoint on both axes, the next waypoint is
/// taken from the front of list; once list is empty the ball is destroyed and polling stops.
/// </summary>
public class DramaExeBallMove
{
	public DramaExeVO data;
	
	private UnityEngine.GameObject ball;
	private UnityEngine.Vector2 nextPoint;
	private UnityEngine.Vector3 curPoint;
	
	private System.Collections.Generic.List<UnityEngine.Vector2> list1 = new System.Collections.Generic.List<UnityEngine.Vector2>{new UnityEngine.Vector2(1972f, 944f), new UnityEngine.Vector2(1960f, 864f), new UnityEngine.Vector2(2062f, 867f), new UnityEngine.Vector2(2082f, 758f), new UnityEngine.Vector2(2226f, 869f), new UnityEngine.Vector2(2190f, 775f), new UnityEngine.Vector2(2278f, 637f), new UnityEngine.Vector2(2372f, 741f)};
	
	private System.Collections.Generic.List<UnityEngine.Vector2> list2 = new System.Collections.Generic.List<UnityEngine.Vector2>{new UnityEngine.Vector2(3400f, 1071f), new UnityEngine.Vector2(3261f, 1141f), new UnityEngine.Vector2(3403f, 1243f), new UnityEngine.Vector2(3120f, 1230f), new UnityEngine.Vector2(3224f, 1339f), new UnityEngine.Vector2(1935f, 767f), new UnityEngine.Vector2(3414f, 1436f), new UnityEngine.Vector2(3295f, 1485f)};
	
	/// <summary>
	/// The caller sets this list before load. Its first entry is both the start position and the
	/// first target, and entries are removed from the front as they are reached.
	/// </summary>
	public System.Collections.Generic.List<UnityEngine.Vector2> list;
	
	public void load()
	{
		this.nextPoint = this.list[0];
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(this.data.cid, "sceneEffect"), new AssemblyCSharp.LoadRequest.DownCompleteDelegate(this.loadBodyComplete), null, null, null, 2);
	}
	
	public void start()
	{
		// Needs loadBodyComplete to have run first, since ball is only assigned there.
		this.ball.gameObject.SetActive(true);
		FrameTimerManager.getInstance().add(5 * 60, 1, new FrameTimeItem.OnTick0(check), null, -1);
	}
	
	public void loadBodyComplete(AssemblyCSharp.LoadParam param)
	{
		this.ball = UnityEngine.Object.Instantiate(param.assetbundle.Load(this.data.cid)) as UnityEngine.GameObject;
		this.ball.name = "ball";
		this.ball.transform.localScale = UnityEngine.Vector3.one;
		EffectUtil.resetShader(this.ball.transform, false, true);
		this.ball.transform.localPosition = new UnityEngine.Vector3(this.list[0].x, this.list[0].y, 200f);
		this.ball.gameObject.SetActive(false);
	}
	
	private float _x;
	private float _y;
	
	private void check()
	{
		FrameTimerManager.getInstance().add(2, 0, new FrameTimeItem.OnTick0(this.onUpdatePosition), null, -1);
	}
	
	private void onUpdatePosition()
	{
		this.curPoint = this.ball.transform.localPosition;
		// Arrival means both axis distances are at most step, so a ball never has to hit a
		// waypoint exactly.
		if (DataUtils.absFloat(this.curPoint.x - this.nextPoint.x) <= data.step && DataUtils.absFloat(this.curPoint.y - this.nextPoint.y) <= data.step)
		{
			if (this.list.Count == 0)
			{
				UnityEngine.Object.Destroy(this.ball);
				FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.onUpdatePosition));
				return;
			}
			this.nextPoint = this.list[0];
			this.list.RemoveAt(0);
			// The count is the larger axis distance divided by step and truncated: from (434,
			// 2445) to (1142, 2507) with step 80, 708 / 80 gives 8, so each poll adds 88.5 to x
			// and 7.75 to y.
			int stepCount = (int)(UnityEngine.Mathf.Max(DataUtils.absFloat(this.nextPoint.x - this.curPoint.x), DataUtils.absFloat(this.nextPoint.y - this.curPoint.y)) / data.step);
			if (stepCount < 1) stepCount = -stepCount;
			if (stepCount == 0)
			{
				// A zero count means the waypoint is already within step, so the ball stays put
				// and the next poll takes the following waypoint.
				this._x = this._y = 0f;
			}
			else
			{
				this._x = (this.nextPoint.x - this.curPoint.x) / stepCount;
				this._y = (this.nextPoint.y - this.curPoint.y) / stepCount;
			}
		}
		this.curPoint.x += this._x;
		this.curPoint.y += this._y;
		this.ball.transform.localPosition = this.curPoint;
	}
}
