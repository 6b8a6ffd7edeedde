/*
 * Shows a buff model on a player and hands this object back to EffectManager when the buff ends.
 * The constructor reads an EffectEnd flag from the buff config. When that flag is 1,
 * loadBodyComplete keeps the load result so later calls can build the eId+"_1" sub-model from the
 * same asset bundle. play either waits for the model (via _loadToPlay) or attaches and places it,
 * then runs per-id setup. ShowEffectEnd plays a short ending and schedules disposeObject, which
 * clears the player's link. destroy releases the kept load data and the sub-model.
 */
using System;

namespace AssemblyCSharp
{
	public class PlayerBuff : BaseEffect
	{


		public PlayerBuffData data;
		private UnityEngine.GameObject subAvatar;
		private LoadParam loadParam;
		/// <summary>
		/// Read from the buff config key eId+".EffectEnd". Only when it is 1 is the load result
		/// kept for UpdateData and ShowEffectEnd.
		/// </summary>
		public int effectEnd = 0;
		/// <summary>
		/// Number of sub-models UpdateData has already created. play resets it to 0 for id 5002.
		/// </summary>
		int curFireCount = 0;
		public PlayerBuff (string eId,PlayerBuffData buffData) : base (eId)
		{
			data = buffData;
			effectEnd = JsonUtil.getInt(ConfigManager.getInstance().getMiniJson("buff"), eId + ".EffectEnd");
		}
		
		protected  override void loadBody ()
		{
			base.loadBody();
		}
		
		protected override void loadBodyComplete (LoadParam param)
		{
			base.loadBodyComplete (param);
			// UpdateData and ShowEffectEnd instantiate from loadParam, so they rely on this effect
			// having effectEnd 1.
			if (effectEnd == 1) 
				loadParam = param;
		}
		
		public override void play (ThingPlayer self, float scale = 1, object target = null, float add_time = 0)
		{
			if (self == null || self == null)
			{
			
				return;
			}
			_self = self;
			_target = target;
			_scale = scale;
			
			
            
			
			// Until the model exists, play only stores its arguments and sets _loadToPlay. Nothing
			// is shown yet.
			if (!avatar)
			{
				_loadToPlay = true;
			}
			else
			{
				_loadToPlay = false;
				
				// hang 1 attaches the model to the player: to the child at hangPath under the
				// player's self object, or else to the player's avatar. It then zeroes local
				// position and rotation. An exception here, such as a missing child, is logged and
				// play continues.
				if (hang == 1)
				{
					try{
						if (hangPath!=null)
							avatar.transform.parent = _self.self.transform.FindChild(hangPath);
						else
							avatar.transform.parent = _self.avatar.transform;
						avatar.transform.localPosition = UnityEngine.Vector3.zero;
						avatar.transform.localEulerAngles = UnityEngine.Vector3.zero;
					}catch(Exception e){
						UnityEngine.Debug.Log(e.StackTrace);
					}
				}
				else
				{
					
					// Otherwise the model stays in world space at the player's map point (x on X,
					// y on Z). It is turned by the player's direction about Y and combined with
					// Direction2D.RIGHT.
					UnityEngine.Quaternion target_ration = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0, -self.direction, 0)) * Direction2D.RIGHT;
					avatar.transform.rotation = new UnityEngine.Quaternion(0,0,0,0);
					avatar.transform.rotation = target_ration;
					avatar.transform.localPosition = new UnityEngine.Vector3(self.currentPoint.x, 0, self.currentPoint.y);
				}
				
				avatar.SetActive(true);
				// Id 5002 builds data.value sub-models. 5001 and 5003 get an AdjustDirection
				// component, which ShowEffectEnd later destroys.
				switch(eId)
				{
				case "5002":
					curFireCount = 0;
					UpdateData();
					break;
				case "5001":
				case "5003":
					avatar.AddComponent<AdjustDirection>();
					break;
				}
				
				
			}
			
		}

		/// <summary>
		/// Creates sub-models for indices curFireCount up to data.value-1, each under the child
		/// named "move0"+(i+1). For example, curFireCount 2 and value 4 create two, under move03
		/// and move04, and then curFireCount becomes 4. A lower value creates none and removes
		/// none.
		/// </summary>
		public void UpdateData()
		{
			UnityEngine.Debug.Log("UpdateFire:"+curFireCount+","+data.value);
			UnityEngine.Transform tf = avatar.transform;
			for(int i=curFireCount;i<data.value;i++)
			{
				subAvatar = UnityEngine.GameObject.Instantiate (loadParam.assetbundle.Load(eId+"_1",typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
				subAvatar.transform.parent = tf.FindChild("move0"+(i+1));
				subAvatar.transform.localPosition = UnityEngine.Vector3.zero;
				subAvatar.transform.localEulerAngles = UnityEngine.Vector3.zero;
				subAvatar.transform.localScale = UnityEngine.Vector3.one;
			}
			curFireCount = data.value;
			subAvatar = null;
		}
		
		/// <summary>
		/// For 5002, if a selected target with an avatar exists, the model tweens to it over 0.3s
		/// and is disposed 9 frames later; otherwise it is disposed at once. Other ids hide the
		/// main model and show the "_1" sub-model at the player's point, then dispose after 30
		/// frames.
		/// </summary>
		public void ShowEffectEnd()
		{
			if(eId=="5002")
			{
				if(FightConfig.selectedId!=0)
				{
					ThingPlayer tp = ThingUtil.getThingById(FightConfig.selectedId);
					if(tp!=null && tp.avatar!=null)
					{
						iTween.MoveTo(avatar,tp.avatar.transform.position,0.3f);
						FrameTimerManager.getInstance().add(9,1,disposeObject);
						return ;
					}
				}
				disposeObject();
				return ;
			}
			UnityEngine.Object.Destroy(avatar.GetComponent<AdjustDirection>());
			avatar.SetActive(false);
			if(subAvatar!=null)
				subAvatar.SetActive(true);
			else
				subAvatar = UnityEngine.GameObject.Instantiate (loadParam.assetbundle.Load(eId+"_1",typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
			subAvatar.transform.localPosition = new UnityEngine.Vector3(_self.currentPoint.x,0,_self.currentPoint.y);
			FrameTimerManager.getInstance().add(30,1,disposeObject);
		}
		
		/// <summary>
		/// Uses _self, so play must have run. The sub-model is only hidden here; destroy is what
		/// releases it.
		/// </summary>
		public override void disposeObject ()
		{
			_self.playerBuff = null;
			base.disposeObject ();
			data = null;
			if(subAvatar!=null)
			{
				subAvatar.SetActive(false);
			}
			EffectManager.getInstance().returnPlayerBuff(this);
		}
		
		public override void destroy ()
		{
			loadParam = null;
			if (subAvatar != null)
			{
				UnityEngine.Object.Destroy(subAvatar);
				subAvatar = null;
			}
			base.destroy();
			
		}

	}
}
