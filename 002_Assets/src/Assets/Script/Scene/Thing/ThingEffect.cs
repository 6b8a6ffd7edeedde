/*
 * Wraps loaded effect prefabs that play on scene things. BaseEffect loads the asset named by its
 * eId and reads that id's entry in the effect config for lifetime, hang mode and attach paths.
 * play records its arguments, and if the avatar is not loaded yet, loadBodyComplete replays them
 * once instantiation finishes. ActionEffect places or attaches the avatar according to hang and
 * marks itself as the owner's attackEffect. It also schedules its own disposeObject after recovery
 * frames, which hides it and hands it back to EffectManager for reuse. destroy is what frees the
 * avatar.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class BaseEffect
    {
        public String eId;
        public GameObject avatar;
        protected ThingPlayer _self;
        protected System.Object _target;
        protected float _scale;
        /// <summary>
        /// hang selects the placement in ActionEffect.play. Mode 0 places the effect at the owner,
        /// and modes 4 and 5 at a Vector2 target. Any other value parents it to a transform, and
        /// mode 2 also registers a callback on the owner that detaches it.
        /// </summary>
        protected int hang = 0;
        protected bool _loadToPlay = false;
        /// <summary>
        /// Lifetime in frames before ActionEffect disposes itself. It is 45 unless the config gives
        /// a time, and a value of zero or less means no timed disposal is scheduled.
        /// </summary>
        public int recovery = 0;

        protected bool _has_deriction = false;

        protected float _add_time = 0;

        protected String hangPath = null;

        /// <summary>
        /// Maps an owner's srcCid to a child path to attach under. It takes precedence over
        /// hangPath.
        /// </summary>
        protected Dictionary<String, String> hookPaths = null;
        public float speed = 1;
        public BaseEffect(String eId)
        {
            this.eId = eId;
            recovery = 45;
            loadBody();

            Dictionary<string, object> cfg = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("effect"), eId) as Dictionary<string, object>;
            if (cfg != null)
            {
                if (cfg.ContainsKey("time"))
                {
                    recovery = JsonUtil.getInt(cfg, "time");
                }
                if (cfg.ContainsKey("direction"))
                {
                    _has_deriction = true;
                }
                if (cfg.ContainsKey("hang"))
                {
                    hang = JsonUtil.getInt(cfg, "hang");
                }
                if (cfg.ContainsKey("hangPath"))
                {
                    hangPath = JsonUtil.getString(cfg, "hangPath");
                }

                if (cfg.ContainsKey("hookPaths"))
                {
                    hookPaths = new Dictionary<string, string>();
                    Dictionary<string, object> hookCfg = cfg["hookPaths"] as Dictionary<string, object>;
                    foreach (KeyValuePair<string, object> kvp in hookCfg)
                    {
                        this.hookPaths[kvp.Key] = kvp.Value.ToString();
                    }
                }
            }

        }


        protected virtual void loadBody()
        {
            
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(eId,"effects/fight"), loadBodyComplete);
        }

        protected virtual void loadBodyComplete(LoadParam param)
        {
            avatar = GameObject.Instantiate(param.assetbundle.Load(eId, typeof(GameObject))) as GameObject;
            // The instance starts hidden, and play shows it. A play requested while loading is
            // replayed here with its saved arguments.
            avatar.SetActive(false);
            EffectUtil.resetShader(avatar.transform, false, true);
            if (_loadToPlay)
            {
                play(_self,_scale,_target, _add_time);
            }
        }

        public object target
        {
            get { return _target; }
        }
        public virtual void play(ThingPlayer self, float scale = 1, object target = null, float add_time = 0)
        {
            _self = self;
            _target = target;
            _scale = scale;
            _add_time = add_time;
            // If the avatar is not loaded yet, the request is remembered so loadBodyComplete can
            // replay it.
            if (!avatar)
            {
                _loadToPlay = true;
                return;
            }
            _loadToPlay = false;
            if (target != null)
            {
                if(target is Vector2){
                    
                }
                else if (target is ThingPlayer)
                {
                    ThingPlayer item = target as ThingPlayer;
                    // For a ThingPlayer target, the effect faces the owner's direction, negated
                    // about the vertical axis and combined with Direction2D.RIGHT, and sits at the
                    // target's current point.
                    Quaternion rotation =
                        Quaternion.Euler(new Vector3(0, -self.direction, 0))
                        * Direction2D.RIGHT;
                    avatar.transform.rotation = new Quaternion(0,0,0,0);
                    avatar.transform.rotation = rotation;
                    avatar.transform.localPosition = new Vector3(item.currentPoint.x,item.currentPoint.y, 0f);
                    avatar.SetActive(true);
                }
            }
        }

        public virtual void disposeObject()
        {
            // The owner's attackEffect is cleared only if it still points here, so a newer effect
            // on the same owner is not cut loose.
            if (_self != null && _self.attackEffect == this) _self.attackEffect = null;
            _self = null;
            _target = null;
            if (avatar!=null)
            {
				// The avatar is detached and hidden but kept, so the effect can play again without
				// reloading.
				avatar.transform.parent=null;
				avatar.SetActive(false);
			}
        }

        public virtual void destroy()
        {
            UnityEngine.Object.Destroy(avatar);
			avatar=null;
        }

    }

    class ActionEffect : BaseEffect
	{
		public ActionEffect(String eId) : base(eId)
		{
		}


		public override void play(ThingPlayer self, float scale = 1, object target = null, float add_time = 0)
        {
            _self = self;
            _target = target;
            _scale = scale;
            _add_time = add_time;
            if (!avatar)
            {
                _loadToPlay = true;
                return;
            }
            _loadToPlay = false;
            // Without an owner or an owner avatar there is nothing to place the effect against, so
            // it is disposed and returned to the pool at once.
            if (avatar == null || self == null || self.avatar == null)
            {
                this.disposeObject();
                return;
            }

            if (hang == 0)
            {
                Quaternion rotation =
                    Quaternion.Euler(new Vector3(0, -self.direction, 0))
                    * Direction2D.RIGHT;
                avatar.transform.rotation = rotation;
                avatar.transform.localPosition = self.avatar.transform.localPosition;
            }
            else if (hang == 4)
            {
                Quaternion rotation =
                    Quaternion.Euler(new Vector3(0, -self.direction, 0))
                    * Direction2D.RIGHT;
                avatar.transform.rotation = rotation;
                // Modes 4 and 5 require target to be a Vector2, whose x and y become the avatar's
                // x and z.
                avatar.transform.localPosition = new Vector3(((Vector2)target).x, 0, ((Vector2)target).y);
            }

                else if (hang == 5)
                {
                    avatar.transform.rotation =
                        Quaternion.Euler(new Vector3(0, -90, 0))
                        * Direction2D.RIGHT;
                    avatar.transform.localPosition = new Vector3(((Vector2)target).x, 0, ((Vector2)target).y);


                }
            else
            {
                // Attach target priority is: a GameObject target, then a hookPaths entry for the
                // owner's srcCid, then hangPath, then the owner's avatar.
                if (target != null && target is GameObject) avatar.transform.parent = (target as GameObject).transform;
                else if (hookPaths != null)
                {
                    string key;
                    if (hookPaths.TryGetValue(self.data.srcCid, out key))
                    {
                        avatar.transform.parent = self.self.transform.FindChild(key);
                    }
                    else avatar.transform.parent = self.avatar.transform;
                }
                else if (hangPath != null) avatar.transform.parent = self.self.transform.FindChild(hangPath);
                else avatar.transform.parent = self.avatar.transform;
                avatar.transform.localPosition = Vector3.zero;
                avatar.transform.localEulerAngles = Vector3.zero;
                if (hang == 2)
                {
                    // Mode 2 gives the owner a callback that detaches this effect, leaving it at
                    // its current place.
                    self.callBack = GetOffEffectFromSelf;
                }
            }
            avatar.transform.localScale = Vector3.one;
            avatar.SetActive(true);
            EffectUtil.SetPlaySpeed(avatar.transform, speed);
            if (recovery > 0)
            {
                // The delay in frames adds 30 per second of add_time, truncated, e.g. recovery 45
                // with add_time 0.5 gives 60.
                FrameTimerManager.getInstance().add(recovery + (int)(add_time * 30), 0, disposeObject);
            }
            self.attackEffect = this;
        }

        protected void GetOffEffectFromSelf()
        {
            avatar.transform.parent = null;
        }

        public override void disposeObject()
        {
            base.disposeObject();
            // Cancels the pending timed disposal so an early dispose is not followed by a second
            // one, then returns this effect to EffectManager's pool.
            FrameTimerManager.getInstance().remove(disposeObject);
            EffectManager.getInstance().returnActionEffect(this);
        }
    }
}
