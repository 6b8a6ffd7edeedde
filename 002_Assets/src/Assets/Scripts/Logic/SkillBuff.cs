/*
 * Plays a skill buff model and hands it back to EffectManager when it finishes. play falls back to
 * GlobalVar.player when no player is given. It places the model at a Vector2 target, or attaches
 * it to the main camera for one id. It then schedules disposal: after recovery frames when that is
 * positive, otherwise by polling every 60 frames until the animation stops.
 */
namespace AssemblyCSharp
{
	internal class SkillBuff : BaseEffect
	{

		
		
		public long id;
	
		public SkillBuff (string eId,long sId) : base (eId)
		{
			id = sId;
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
			if (self == null)
			{
				self = GlobalVar.player;
			}
			_self = self;
			_target = target;
			_scale = scale;


			
			if (!avatar)
			{
				_loadToPlay = true;
			}
			else
			{
				_loadToPlay = false;
				if (target != null)
				{
					// Only a Vector2 target repositions and activates the model; other target
					// types leave its placement as it was.
					if (target is UnityEngine.Vector2)
					{
						avatar.transform.parent = null;
						UnityEngine.Quaternion target_ration = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0, -self.direction, 0)) * Direction2D.RIGHT;
						avatar.transform.rotation = target_ration;
						avatar.transform.localPosition = new UnityEngine.Vector3(((UnityEngine.Vector2)target).x, 0, ((UnityEngine.Vector2)target).y);
						avatar.transform.localScale = new UnityEngine.Vector3(scale, scale, scale);
						avatar.SetActive(true);
					}
				}
				avatar.name = eId;
				if(eId=="417010201" )
				{
				   	avatar.transform.parent=DataUtils.getMainCamera.transform;
					avatar.SetActive(true);
					avatar.transform.localPosition=UnityEngine.Vector3.zero;
					avatar.transform.localScale=UnityEngine.Vector3.one;
					avatar.transform.localRotation=UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0,0,0));
				}

				// A positive recovery gives a one-shot timer. Otherwise onFrameTimer repeats until
				// disposeObject removes it.
				if(recovery > 0 )
				{
					FrameTimerManager.getInstance().add(recovery,1,disposeObject);
				}
				else
				{
					FrameTimerManager.getInstance().add(60,0,this.onFrameTimer);
				}

			}
		}
		
		/// <summary>
		/// Disposes once the model's own animation has stopped. It also disposes when the first
		/// child is named eId and that child's animation has stopped.
		/// </summary>
		private void onFrameTimer()
		{
			if(avatar!=null)
			{
				if( (avatar.animation!=null && !avatar.animation.isPlaying ) || 
					( avatar.transform.GetChild(0).name == eId && avatar.transform.GetChild(0).animation != null && !avatar.transform.GetChild(0).animation.isPlaying ) )
				{
					disposeObject();
				}
			}
		}
		
		/// <summary>
		/// Removing the polling timer here keeps a returned object from being disposed again by a
		/// leftover callback.
		/// </summary>
		public override void disposeObject ()
		{
			base.disposeObject ();
			FrameTimerManager.getInstance().remove(this.onFrameTimer);
			EffectManager.getInstance ().returnSkillBuff (this);

		}
	}
}
