using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// An effect on the ground where a thing dies or is born (the target: the thing, or a Vector2 point); after its time
	/// it tells onOver and goes back to EffectManager's pool.
	/// </summary>
	public class DeadEffect : BaseEffect
	{
		public delegate void OverDelegate(GameObject go);
		public OverDelegate onOver;

		public DeadEffect(string eId) : base(eId)
		{
		}

		public override void play(ThingPlayer self, float scale = 1f, object target = null, float add_time = 0)
		{
			this._self = self;
			this._target = target;
			this._scale = scale;
			this._add_time = add_time;
			if (this.avatar == null) {
				this._loadToPlay = true;
				return;
			}
			this._loadToPlay = false;
			Vector2 point = target is Vector2 ? (Vector2)target : self.currentPoint;
			this.avatar.transform.parent = null;
			this.avatar.transform.localPosition = new Vector3(point.x, 0, point.y);
			this.avatar.transform.localEulerAngles = Vector3.zero;
			this.avatar.transform.localScale = new Vector3(scale, scale, scale);
			this.avatar.SetActive(true);
			FrameTimerManager.getInstance().add(this.recovery + (int)(add_time * FrameTimer.DEFAULT_FRAME_RATE), 0, disposeObject);
		}

		public override void disposeObject()
		{
			FrameTimerManager.getInstance().remove(disposeObject);
			OverDelegate over = onOver;
			onOver = null;
			if (over != null) over(avatar);
			base.disposeObject();
			EffectManager.getInstance().returnDeadEffect(this);
		}
	}
}
