/*
 * Flies one reusable petAttack model from a pet toward an AnimalPlayer, 30 units per frame. start
 * resets the state and either loads the asset bundle or reuses the model. frameScript moves it
 * until the target is gone, dead or within one step. over then hides it just once and hands the
 * object back to EffectManager, while destory removes the timer and destroys the model.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 宠物攻击特效: 从宠物飞向目标, 到达后回到 EffectManager 的池
	/// </summary>
	public class PetattackEffect
	{
		private const string EFFECT = "petAttack";
		private const int SPEED = 30;	//每帧像素
		private AnimalPlayer target;
		private GameObject avatar;
		private Vector2 pos;
		private bool isOver = false;

		public void start(Pet pet, AnimalPlayer target)
		{
			this.target = target;
			pos = pet.currentPoint;
			isOver = false;
			if (avatar == null)
				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(EFFECT, "effects/fight"), loadBodyComplete);
			else
				showAvatar();
		}

		private void loadBodyComplete(LoadParam param)
		{
			param.noDestroy = true;
			// A load that finishes after over(), or after another load has already made the model,
			// is ignored; noDestroy is still set first.
			if (isOver || avatar != null)
				return;
			avatar = Object.Instantiate(param.assetbundle.Load(EFFECT, typeof(GameObject))) as GameObject;
			EffectUtil.resetShader(avatar.transform, false, true);
			showAvatar();
		}

		private void showAvatar()
		{
			avatar.SetActive(true);
			FrameTimerManager.getInstance().add(1, 0, frameScript);
			frameScript();
		}

		private void frameScript()
		{
			float distance = target == null ? 0 : Vector2.Distance(pos, target.currentPoint);
			if (target == null || target.isDead || distance <= SPEED) {
				over();
				return;
			}
			int dir = MapConfig.getDirectionByPoint(pos, target.currentPoint);
			// With a distance of 90, the fraction is 30/90, one third, so pos moves 30 units along
			// the line.
			pos = Vector2.Lerp(pos, target.currentPoint, SPEED / distance);
			avatar.transform.rotation = Quaternion.Euler(new Vector3(0, -dir, 0)) * Direction2D.RIGHT;
			avatar.transform.localPosition = new Vector3(pos.x, 0, pos.y);
		}

		private void over()
		{
			if (isOver)
				return;
			isOver = true;
			FrameTimerManager.getInstance().remove(frameScript);
			if (avatar != null)
				avatar.SetActive(false);
			target = null;
			EffectManager.getInstance().returnPetattackEffect(this);
		}

		public void destory()
		{
			FrameTimerManager.getInstance().remove(frameScript);
			Object.Destroy(avatar);
			avatar = null;
		}
	}
}
