/*
 * Plays the final-blow effect. Once its asset bundle loads, the prefab is placed at the origin,
 * its particle system is handed to LastFightUtil and the bundle resource is released. Two one-shot
 * frame timers then restore normal time after 30 frames and call timeOut after 80 frames. A load
 * error schedules the same two timers, so time is still restored when the visual never appears.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

namespace AssemblyCSharp
{
    public class LastEffect : ActivityEffect
    {
        private ParticleSystem particle;

        private string url = "";

        public LastEffect()
        {
        }

        public override void loadBodyComplete(LoadParam param)
        {
            url = param.url;
            _avatar                     = UnityEngine.Object.Instantiate(param.assetbundle.Load(data.srcCid)) as GameObject;
            _avatar.transform.localPosition = Vector3.zero;
            _avatar.transform.localScale   = Vector3.one;
            _avatar.transform.localEulerAngles           = Vector3.zero;
            // LastFightUtil.onDelayDestory finds this object by exactly this name with
            // GameObject.Find, so renaming it stops the delayed destruction.
            _avatar.name                = "lastFightEffect";
            EffectUtil.resetShader(_avatar.transform);
            initBoxCollider();
            
            // Assumes the prefab's first child holds the ParticleSystem; GetChild(0) throws if the
            // prefab has no children.
            Transform tf = _avatar.transform.GetChild(0);
            particle = tf.GetComponent<ParticleSystem>();
            LastFightUtil.particle = particle;
            
            LoadManager.getInstance().removeResource(url);

            FrameTimerManager.getInstance().add(30, 1, LastFightUtil.reback);
            FrameTimerManager.getInstance().add(80, 1, timeOut);
            AudioManager.play("30102", false);
        }
        
        public override void loadError(LoadRequest request)
        {
            FrameTimerManager.getInstance().add(30, 1, LastFightUtil.reback);
            FrameTimerManager.getInstance().add(80, 1, timeOut);
        }

        private void timeOut()
        {
            FrameTimerManager.getInstance().remove(timeOut);
            LastFightUtil.reback();
        }
        
        protected override void initBoxCollider()
        {
        }
        
        public override void onClick()
        {
            // do nothing
        }
    }
}
