/*
 * A scene effect whose prefab is copied from a loaded asset bundle, then turned, scaled and placed
 * from its ThingData. On dispose it is destroyed and its resource is freed.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class SceneEffect : ThingPlayer
    {
		public SceneEffect () 
		{
			FrameTimerManager.getInstance().remove(frameScript);
		}

		public override void loadBodyComplete(LoadParam param) {
			// Runs only while a load is pending. Clearing isLoading turns any repeated callback
			// into a no-op.
			if(!isLoading)return;
			isLoading=false;
			GameObject res = (GameObject)GameObject.Instantiate(param.assetbundle.Load(data.srcCid,typeof(GameObject)));
            // Models get (-25, 0, 180). Otherwise a non-zero data.rotation is used, else (0, 0,
            // 180).
            if (data.isModel)
                res.transform.Rotate(new Vector3(-25, 0, 180));
            else if (data.rotation != Vector3.zero)
                res.transform.Rotate(data.rotation);
            else
                res.transform.Rotate(new Vector3(0, 0, 180));
			_avatar = res;
            _avatar.transform.localScale = data.scale;
            // Scene y goes into world z. A pz of 0 is replaced by a height of -35.
            _avatar.transform.position = new Vector3(data.px,data.pz==0?-35:data.pz,data.py);
            _avatar.name = data.roleId.ToString();
            EffectUtil.resetShader(_avatar.transform,false,true);
        }
        public override void dispose() {
            GameObject.Destroy(_avatar);
            base.dispose();
            LoadManager.getInstance().removeResource(UrlManager.ModelPath(data.srcCid, data.category));
        }
        /// <summary>
        /// Every effect can be removed automatically except the one whose srcCid is
        /// xianmengzhengba_fenglu.
        /// </summary>
        public bool isCanRemoveAuto() {
            return data.srcCid == "xianmengzhengba_fenglu" ? false : true;
        }

        

    }
}
