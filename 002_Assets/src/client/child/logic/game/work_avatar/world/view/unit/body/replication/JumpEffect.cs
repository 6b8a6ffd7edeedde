/*
 * A ThingPlayer whose loaded body is instantiated under root with an identity local transform and
 * named by roleId; root sits at (data.px, -35, data.py), so py becomes z. A 150x150x1 box collider
 * centred on the body centre of data.srcCid is then added to root.
 */
using System;
using UnityEngine;

namespace AssemblyCSharp
{
    public class JumpEffect : ThingPlayer
    {
        public JumpEffect()
        {
            // Takes frameScript off the frame timer as soon as the object is built.
            FrameTimerManager.getInstance().remove(frameScript);
        }
        public override void loadBodyComplete(LoadParam param)
        {
            _avatar = UnityEngine.Object.Instantiate(param.assetbundle.Load(data.srcCid)) as GameObject;
            _avatar.transform.parent = root.transform;
            root.transform.localPosition = new Vector3(data.px, -35, data.py);
            _avatar.transform.localPosition = Vector3.zero;
            _avatar.transform.localScale = Vector3.one;
            _avatar.transform.localEulerAngles = Vector3.zero;
            _avatar.name = data.roleId.ToString();
            EffectUtil.resetShader(_avatar.transform, false, true);
            initBoxCollider();
        }
        protected override void initBoxCollider()
        {
            boxCollider = root.AddComponent<BoxCollider>();

            boxCollider.center = ThingUtil.getBodilyCenter(data.srcCid);
            boxCollider.size = new Vector3(150, 150, 1);
        }
    }
}
