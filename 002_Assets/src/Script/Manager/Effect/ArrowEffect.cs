using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 飞行特效: 从攻击者飞向目标 (每帧 move_speed 像素), 到达后回到 EffectManager 的池
	/// </summary>
	public class ArrowEffect : BaseEffect
	{
		public AttackVO _vo;
		private int _move_speed;
		private Vector2 _pos;

		public ArrowEffect(string eId, int move_speed, AttackVO vo) : base(eId)
		{
			_move_speed = move_speed;
			_vo = vo;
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
			if (self == null) {
				disposeObject();
				return;
			}
			_pos = self.currentPoint;
			avatar.transform.localScale = new Vector3(scale, scale, scale);
			avatar.SetActive(true);
			FrameTimerManager.getInstance().add(1, 0, frameScript);
			frameScript();
		}

		private Vector2 targetPoint
		{
			get {
				ThingPlayer t = _target as ThingPlayer;
				return t != null ? t.currentPoint : (_vo != null ? _vo.targetPoint : _pos);
			}
		}

		private void frameScript()
		{
			Vector2 end = targetPoint;
			float distance = Vector2.Distance(_pos, end);
			if (_move_speed <= 0 || distance <= _move_speed) {
				disposeObject();
				return;
			}
			int dir = MapConfig.getDirectionByPoint(_pos, end);
			_pos = Vector2.Lerp(_pos, end, _move_speed / distance);
			avatar.transform.rotation = Quaternion.Euler(new Vector3(0, -dir, 0)) * Direction2D.RIGHT;
			avatar.transform.localPosition = new Vector3(_pos.x, 0, _pos.y);
		}

		public override void disposeObject()
		{
			FrameTimerManager.getInstance().remove(frameScript);
			base.disposeObject();
			EffectManager.getInstance().returnArrowEffect(this);
		}
	}
}
