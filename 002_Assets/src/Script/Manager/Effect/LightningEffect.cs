/*
 * Stretches a pooled beam from the caster to a ThingPlayer target on every frame until it is
 * disposed, then returns it to EffectManager. play runs frameScript at once and on each later
 * frame. A missing caster, or a target that is not a ThingPlayer, disposes the effect.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 连线特效: 每帧从自己拉到目标 (ThingPlayer), 直到 disposeObject; 然后回到 EffectManager 的池
	/// </summary>
	public class LightningEffect : BaseEffect
	{
		public LightningEffect(string eId) : base(eId)
		{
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
			avatar.SetActive(true);
			// Removing the callback first keeps a replayed effect from registering frameScript
			// twice.
			FrameTimerManager.getInstance().remove(frameScript);
			FrameTimerManager.getInstance().add(1, 0, frameScript);
			frameScript();
		}

		private void frameScript()
		{
			ThingPlayer target = _target as ThingPlayer;
			if (_self == null || target == null) {
				disposeObject();
				return;
			}
			Vector2 point1 = _self.currentPoint;
			Vector2 point2 = target.currentPoint;
			int dir = MapConfig.getDirectionByPoint(point1, point2);
			avatar.transform.rotation = Quaternion.Euler(new Vector3(0, -dir, 0)) * Direction2D.RIGHT;
			avatar.transform.localPosition = new Vector3(point1.x, 0, point1.y);
			// The z scale is the length divided by 100, so targets 250 apart stretch the beam to
			// 2.5.
			avatar.transform.localScale = new Vector3(_scale, _scale, Vector2.Distance(point1, point2) / 100);
		}

		public override void disposeObject()
		{
			FrameTimerManager.getInstance().remove(frameScript);
			base.disposeObject();
			EffectManager.getInstance().returnLightningEffect(this);
		}
	}
}
