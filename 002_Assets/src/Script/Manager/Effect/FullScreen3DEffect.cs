using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// A 3D effect over the whole view (weather, wedding fireworks, level up): hung before the main camera,
	/// shown data.disposeTime seconds (0: until disposed), then back to EffectManager's pool.
	/// </summary>
	public class FullScreen3DEffect : BaseEffect
	{
		public FullScreen3DEffectVO data;

		public FullScreen3DEffect(FullScreen3DEffectVO data) : base(data.effID)
		{
			this.data = data;
			Active();
		}

		/// <summary>Shows it (again, when it comes from the pool).</summary>
		public void Active()
		{
			if (this.avatar == null) {
				this._loadToPlay = true;
				return;
			}
			this._loadToPlay = false;
			this.avatar.transform.parent = GameWorld.main_camera.transform;
			this.avatar.transform.localPosition = Vector3.zero;
			this.avatar.transform.localEulerAngles = Vector3.zero;
			this.avatar.transform.localScale = Vector3.one;
			this.avatar.SetActive(true);
			if (data.disposeTime > 0)
				FrameTimerManager.getInstance().add(data.disposeTime * FrameTimer.DEFAULT_FRAME_RATE, 0, disposeObject);
		}

		public override void play(ThingPlayer self, float scale = 1f, object target = null, float add_time = 0)
		{
			Active();
		}

		public override void disposeObject()
		{
			base.disposeObject();
			FrameTimerManager.getInstance().remove(disposeObject);
			EffectManager.getInstance().returnFullScreen3DEffect(this);
		}
	}
}
