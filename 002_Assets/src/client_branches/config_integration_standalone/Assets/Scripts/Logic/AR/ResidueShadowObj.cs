/*
 * Shows a frozen after-image of an animal model. copyFrom builds fresh model data from an
 * AnimationResidueData and loads the body. Once the body has loaded, the avatar is placed at the
 * recorded transform, held at the recorded animation frame and given an outline shader.
 * updateAlpha then fades the outline colour as the image ages.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AssemblyCSharp
{
	internal class ResidueShadowObj : AnimalPlayer
	{
		private AnimationResidueData _ard;

		public float bornTime;

		private List<Material> ms;

		public ResidueShadowObj()
		{
			bornTime = Time.realtimeSinceStartup;
			hideEffectType = 3;
			destroyBody = true;
			setShadowVisible(false);
		}

		public void setActive(bool value)
		{
			root.SetActive(value);
		}

		/// <summary>
		/// The random roleId falls in 10000 to 89999, because the integer Random.Range excludes its
		/// upper bound. The pose is applied later, in loadBodyComplete.
		/// </summary>
		public void copyFrom(AnimationResidueData ard)
		{
			_ard = ard;
			AnData anData = new AnData();
			anData.roleId = Random.Range(10000, 90000);
			anData.srcCid = ard.srcCid;
			anData.modelSrc = ard.modelSrc;
			anData.category = ard.category;
			anData.showShadow = false;
			data = anData;
			loadBody();
		}

		public override void loadBodyComplete(LoadParam param)
		{
			base.loadBodyComplete(param);
			setResidueData(_ard);
		}

		public bool checkIsShield()
		{
			return false;
		}

		protected void doSetAlpha(bool isAlpha)
		{
		}

		public void setResidueData(AnimationResidueData ard)
		{
			_ard = ard;
			if (!(_avatar == null))
			{
				_avatar.transform.position = _ard.lPos;
				_avatar.transform.rotation = _ard.lRot;
				_avatar.transform.localScale = _ard.lSca;
				animationControl.stopAt(_ard.hashName, _ard.normalizedTime);
				bornTime = Time.realtimeSinceStartup;
				initShader();
			}
		}

		private void initShader()
		{
			EffectUtil.setShader(_avatar.transform, shaderDic, ResidueShadowManager.getInstance().outShader, 1, onSetOutLineShaderParam);
		}

		private void onSetOutLineShaderParam(Material m)
		{
			float num = 1f - (Time.realtimeSinceStartup - bornTime) / _ard.lastTime;
			m.SetColor("_OutColor", CommonConfig.getResidueShadowColor());
			// Only the first material passed in is kept, because the list is created just once, so
			// updateAlpha fades that material alone.
			if (ms == null)
			{
				ms = new List<Material>();
				ms.Add(m);
			}
		}

		public void updateAlpha()
		{
			if (ms == null)
			{
				return;
			}
			Vector4 residueShadowColor = CommonConfig.getResidueShadowColor();
			// The factor falls from 1 when the image is placed to 0 after lastTime seconds. For
			// example, with lastTime 2 and 0.5 s elapsed it is 0.75, so the alpha becomes 75% of
			// the configured alpha.
			float num = 1f - (Time.realtimeSinceStartup - bornTime) / _ard.lastTime;
			for (int i = 0; i < ms.Count; i++)
			{
				ms[i].SetColor("_OutColor", new Vector4(residueShadowColor.x, residueShadowColor.y, residueShadowColor.z, residueShadowColor.w * num));
			}
		}
	}
}
