/*
 * Plays a loaded effect prefab inside its own UIPanel for a set duration. The constructor creates
 * the panel, turns it 180 degrees about the y axis and requests the asset bundle. OnLoadAnimation
 * instantiates the prefab into the panel and calls OnStart, which disables the main camera, moves
 * the anchor UI 5000 units aside and schedules OnStop through the frame timer using duration.
 * OnStop reverses each of these, releases the resource and clears GlobalVar.fullscreenEffect.
 */
using System.IO;
using UnityEngine;

namespace AssemblyCSharp
{
    /// <summary>
    /// 全屏特效
    /// </summary>
    public class FullscreenEffect
    {
        protected GameObject content;
        protected GameObject effect;
        protected string effectUrl;
        protected int duration;

        public FullscreenEffect(string effectUrl, int duration)
        {
            this.effectUrl = effectUrl;
            this.duration = duration;
            content = UICreate.create<UIPanel>(null, 0, 0, 8000).gameObject;
            content.transform.localEulerAngles = new Vector3(0, 180);
            LoadManager.Instance.Load(LoadFileType.UNITY3D, effectUrl, new LoadRequest.DownCompleteDelegate(OnLoadAnimation), null, true, null, null, 2);
        }

        protected void OnLoadAnimation(LoadParam param)
        {
            // The asset name is the url's file name without its extension; for example,
            // "fx/wing_fx.unity3d" loads "wing_fx".
            effect = Object.Instantiate(param.assetbundle.Load(Path.GetFileNameWithoutExtension(effectUrl), typeof(GameObject))) as GameObject;
            effect.transform.parent = content.transform;
            effect.transform.localPosition = Vector3.zero;
            effect.transform.localEulerAngles = Vector3.zero;
            effect.transform.localScale = Vector3.one;
            OnStart();
        }

        protected virtual void OnStart()
        {
            GameWorld.main_camera.enabled = false;
            DataUtils.getAnchorUIGo.transform.localPosition = new Vector3(5000, 0, 0);
            FrameTimerManager.getInstance().add(duration, 1, new FrameTimeItem.OnTick0(OnStop), null, -1);
        }

        protected virtual void OnStop()
        {
            GlobalVar.fullscreenEffect = null;
            Object.Destroy(content);
            content = null;
            effect = null;
            GameWorld.main_camera.enabled = true;
            DataUtils.getAnchorUIGo.transform.localPosition = Vector3.zero;
            LoadManager.Instance.removeResource(effectUrl);
            // A new delegate for the same method on the same instance compares equal in C# to the
            // one added in OnStart.
            FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(OnStop));
        }
    }
}
