/*
 * Places an activity effect once its asset bundle loads. The srcCid object is instantiated, turned
 * 180 degrees about z, put at (px, -35, py) and named by roleId. Dispose destroys it and releases
 * the loaded resource.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 场景里的活动特效 (ActivityData: srcCid 特效, category 目录, px/py 位置), 如战场出口、藏宝图挖宝点
	/// </summary>
	public class FightEffect : ThingPlayer
	{
		public FightEffect()
		{
			FrameTimerManager.getInstance().remove(frameScript);
		}

		public override void loadBodyComplete(LoadParam param)
		{
			// Only the first completion while loading is used.
			if (!isLoading) return;
			isLoading = false;
			_avatar = (GameObject)GameObject.Instantiate(param.assetbundle.Load(data.srcCid, typeof(GameObject)));
			_avatar.transform.Rotate(new Vector3(0, 0, 180));
			_avatar.transform.localScale = Vector3.one;
			_avatar.transform.position = new Vector3(data.px, -35, data.py);
			_avatar.name = data.roleId.ToString();
			EffectUtil.resetShader(_avatar.transform, false, true);
		}

		public override void dispose()
		{
			GameObject.Destroy(_avatar);
			base.dispose();
			LoadManager.getInstance().removeResource(UrlManager.ModelPath(data.srcCid, data.category));
		}
	}
}
