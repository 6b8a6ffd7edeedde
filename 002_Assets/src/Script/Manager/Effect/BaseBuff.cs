/*
 * Shows a pooled ground buff effect, identified by the server id in id. play only places it when
 * target is a Vector2 map point, and disposal hands it back to EffectManager.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 场景上的buff特效 (服务器的 BaseBuffData: 地图坐标 x,y), 一直显示到 EffectManager.hideBaseBuff
	/// </summary>
	public class BaseBuff : BaseEffect
	{
		public long id;

		public BaseBuff (string eId, long sId) : base (eId)
		{
			id = sId;
		}

		public override void play (ThingPlayer self, float scale = 1, object target = null, float add_time = 0)
		{
			_self = self;
			_target = target;
			_scale = scale;
			if (!avatar) {
				_loadToPlay = true;
				return;
			}
			_loadToPlay = false;
			avatar.name = eId;
			if (target is Vector2) {
				Vector2 pos = (Vector2)target;
				// The avatar is detached from any parent, so localPosition acts as a world
				// position: map x becomes world x and map y becomes world z.
				avatar.transform.parent = null;
				avatar.transform.localPosition = new Vector3 (pos.x, 0, pos.y);
				avatar.transform.localScale = new Vector3 (scale, scale, scale);
			}
			avatar.SetActive (true);
		}

		public override void disposeObject ()
		{
			base.disposeObject ();
			EffectManager.getInstance ().returnBaseBuff (this);
		}
	}
}
