/*
 * Places a pooled hit effect on the caster or the target, turned by the direction from adjustDir,
 * and schedules its own disposal. disposeObject cancels that timer and returns the effect to
 * EffectManager. play reads _dir once, so adjustDir must come before play to take effect.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 受击效果: 放在自己 (position 0) 或目标 (position 1) 的位置, 播完 recovery 帧后回到 EffectManager 的池
	/// </summary>
	public class HitEffect : BaseEffect
	{
		private int _position;
		private int _dir;

		public HitEffect(string eId, int position = 0) : base(eId)
		{
			_position = position;
		}

		//受击方向 (角度, 同 ThingPlayer.direction)
		public void adjustDir(int dir)
		{
			_dir = dir;
		}

		public override void play(ThingPlayer self, float scale = 1f, object target = null, float add_time = 0)
		{
			_self = self;
			_target = target;
			_scale = scale;
			_add_time = add_time;
			if (avatar == null) {
				_loadToPlay = true;
				return;
			}
			_loadToPlay = false;
			// Position 1 with a target that is not a ThingPlayer, such as a point, falls back to
			// self.
			ThingPlayer on = (_position == 1 && target is ThingPlayer) ? target as ThingPlayer : self;
			if (on == null) {
				disposeObject();
				return;
			}
			avatar.transform.rotation = Quaternion.Euler(new Vector3(0, -_dir, 0)) * Direction2D.RIGHT;
			avatar.transform.localPosition = new Vector3(on.currentPoint.x, 0, on.currentPoint.y);
			avatar.transform.localScale = new Vector3(scale, scale, scale);
			avatar.SetActive(true);
			// The lifetime in frames is recovery plus add_time seconds at the default frame rate,
			// truncated; add_time 0 gives just recovery.
			FrameTimerManager.getInstance().add(recovery + (int)(add_time * FrameTimer.DEFAULT_FRAME_RATE), 0, disposeObject);
		}

		public override void disposeObject()
		{
			base.disposeObject();
			FrameTimerManager.getInstance().remove(disposeObject);
			EffectManager.getInstance().returnHitEffect(this);
		}
	}
}
