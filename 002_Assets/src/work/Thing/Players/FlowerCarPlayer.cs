/*
 * Flower car that, after its base body loads, loads two rider models. The husband model's source
 * comes from MarryUtil and the wife model is the fixed "xianlv3". Each rider is parented to its
 * own mount point on the car and animated through an AnimatorControl that has the car as its
 * mount. setAlpha tints the car through the base class and both riders' direct children with the
 * same colour.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 人物类
	/// </summary>
	public class FlowerCarPlayer:AnimalPlayer
	{

        private GameObject husband;
        private GameObject wife;

        /// <summary>
        /// 初始化角色身体
        /// </summary>
        public override void initBody()
        {
            // No body is built when neither othersData nor selfData is set.
            if (MarryUtil.othersData == null && MarryUtil.selfData == null) return;
            base.initBody();
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(MarryUtil.getHubandSrc(), "roles"), loadHusBandComplete, null, loadError, null, 2);
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("xianlv3", "roles"), loadWifeComplete, null, loadError, null, 2);
        }

        private void loadHusBandComplete(LoadParam param)
        {
            husband = (Instantiate(param.assetbundle.Load(MarryUtil.getHubandSrc(), typeof(GameObject)))) as GameObject;
            // If the mount point is missing, the instantiated rider is left unparented where
            // Instantiate placed it.
            Transform trans = _avatar.transform.Find("root/root_rennwu/Dummy001/mount_point002");
            if (trans == null)
                return;
            husband.transform.parent = trans;
            husband.transform.localPosition = Vector3.zero;
            // The 90° z rotation lines the rider up with the car's mount point.
            husband.transform.localEulerAngles = new Vector3(0,0,90);
            husband.transform.localScale = Vector3.one;

            AnimatorControl anim = new AnimatorControl(husband);
            anim.SetMount(_avatar);

            anim.SetAction(1, 2, false, 1.0F);
        }

        private void loadWifeComplete(LoadParam param)
        {
            wife = (Instantiate(param.assetbundle.Load("xianlv3", typeof(GameObject)))) as GameObject;
            Transform trans = _avatar.transform.Find("root/root_rennwu/Dummy001/mount_point001");
            if (trans == null)
                return;
            wife.transform.parent = trans;
            wife.transform.localPosition = Vector3.zero;
            wife.transform.localEulerAngles = new Vector3(0, 0, 90);
            wife.transform.localScale = Vector3.one;

            AnimatorControl anim = new AnimatorControl(wife);
            anim.SetMount(_avatar);

            anim.SetAction(1, 2, false, 1.0F);
        }

        public override void setAlpha(bool isAlpha)
        {
            base.setAlpha(isAlpha);
            // Color.white times 0.3 also scales alpha, giving (0.3, 0.3, 0.3, 0.3) when
            // translucent; otherwise the colour is plain white.
            Color n_c = Color.white * (isAlpha ? 0.3f : 1.0f);
            // Riders are tinted only after both have loaded, and only their direct children are
            // tinted, not deeper descendants.
            if (husband == null || wife == null) return;

            int i = 0;
            Transform trans;
            for (; i < husband.transform.childCount; i++)
            {
                trans = husband.transform.GetChild(i);
                if (trans != null && trans.renderer != null && trans.renderer.material != null)
                {
                    trans.renderer.material.color = n_c;
                }
            }

            i = 0;
            for (; i < wife.transform.childCount; i++)
            {
                trans = wife.transform.GetChild(i);
                if (trans != null && trans.renderer != null && trans.renderer.material != null)
                {
                    trans.renderer.material.color = n_c;
                }
            }
        }
    }
}
