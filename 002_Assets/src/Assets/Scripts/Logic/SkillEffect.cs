/*
 * Plays an attack's skill effect model and returns it to EffectManager after a timed lifetime.
 * play picks the position from the caster, the target player or the AttackVO point. The rotation
 * comes from the caster's direction or a fixed -90 degrees. The model is then placed by hang mode:
 * in world space, under the first camera, or under the caster's avatar. Finally the effect
 * registers itself as the caster's attackEffect.
 */
namespace AssemblyCSharp
{
	internal class SkillEffect : BaseEffect
	{
		private int _position;
		public AttackVO _vo;
		public SkillEffect (string eId,int position,AttackVO vo) : base (eId)
		{
			_position = position;
			_vo = vo;
		}
		
		protected  override void loadBody ()
		{
			base.loadBody();
		}
		
		protected override void loadBodyComplete (LoadParam param)
		{
			base.loadBodyComplete (param);
		}
		
		public override void play (ThingPlayer self, float scale = 1, object target = null, float add_time = 0)
		{
			_self = self;
			_target = target;
			_scale = scale;
			_add_time = add_time;

			if (!avatar)
			{
				_loadToPlay = true;
			}
			else
			{
				_loadToPlay = false;
				UnityEngine.Vector2 effectPos;
				// _position 0 uses the caster's point. Any other value uses the target player's
				// point, or _vo.targetPoint when target is not a ThingPlayer.
				if (_position == 0)
				{
					effectPos = self.currentPoint;
				}
				else
				{
					var thingObj = target as ThingPlayer;
					if( thingObj == null)
						effectPos = _vo.targetPoint;
					else
						effectPos = thingObj.currentPoint;
				}
				
				UnityEngine.Quaternion target_ration;
				if (_has_deriction)
				{
					target_ration = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0, -self.direction, 0)) * Direction2D.RIGHT;
				}
				else
				{
					target_ration = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0, -90, 0)) * Direction2D.RIGHT;
				}
				
				// hang 0 applies the chosen rotation and scale in world space. hang 3 parents to
				// Camera.allCameras[0] at local (0,-288,0). Any other value parents to the
				// caster's avatar at its origin, where the chosen rotation and scale are not
				// applied.
				if (hang == 0)
				{
					avatar.transform.rotation = new UnityEngine.Quaternion(0,0,0,0);
					avatar.transform.rotation = target_ration;
					avatar.transform.localPosition = new UnityEngine.Vector3(effectPos.x, 0, effectPos.y);
					avatar.transform.localScale = new UnityEngine.Vector3(scale, scale, scale);
				}
				else if (hang == 3)
				{
					avatar.transform.parent = UnityEngine.Camera.allCameras[0].transform;
					avatar.transform.localScale = new UnityEngine.Vector3(1,1,1);
					avatar.transform.localPosition = new UnityEngine.Vector3(0, -288, 0);
					avatar.transform.localRotation = new UnityEngine.Quaternion(0,0,0,0);
				}
				else
				{
					avatar.transform.parent = self.avatar.transform;
					avatar.transform.localScale = new UnityEngine.Vector3(1,1,1);
					avatar.transform.localPosition = UnityEngine.Vector3.zero;
					avatar.transform.localRotation = new UnityEngine.Quaternion(0,0,0,0);
				}
				
				avatar.SetActive(true);
				// The lifetime in frames is recovery plus add_time*30; for example, recovery 20
				// and add_time 0.5 give 35. disposeObject removes this timer, so it fires only
				// once per play.
				FrameTimerManager.getInstance().add(recovery+(int)(add_time*30),0,disposeObject);
				self.attackEffect=this;
				
			}
		}


		public override void disposeObject ()
		{
			base.disposeObject ();
			FrameTimerManager.getInstance().remove(disposeObject);
			EffectManager.getInstance ().returnSkillEffect (this);
		}

	}
}
