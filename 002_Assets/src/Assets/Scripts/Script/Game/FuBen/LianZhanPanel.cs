/*
 * On-screen counter for two numbers, driven by the static update. The first update creates the
 * single panel under the top-right root, and every update forwards the values to updateData. Start
 * loads the fubenAtlas module, and only its callback builds the sprites, clip panels and
 * NumberImages, so updates before then just record lastNum and lastKill for initUI to replay.
 * onMove then runs on the frame timer: it slides the inner clip offset left, shifts the outer clip
 * down by 100, and disposes the panel once both FuBenUtil.isZhanYaoFuBen(0) and isYouLinHeFuBen(0)
 * return false.
 */
using System;
using UnityEngine;

namespace AssemblyCSharp
{
	public class LianZhanPanel:MonoBehaviour
	{
		public static LianZhanPanel instance = null;
		private NumberImage imgNum;
		private NumberImage imgKill;
		private UISprite bg1;
		private UISprite bg2;
		private UISprite bg3;
		private UIPanel panel;
		private UIPanel clipPanel;
		private int lastNum = 0;
		private int lastKill = 0;
		private int _x = -150;
		private UIAtlas atlas;
		void Start ()
		{
			LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fubenAtlas","").Replace("?", ""),initUI, null, null, null, 2);
		}


		private void initUI (LoadParam param)
		{
			atlas = param.uiatlas;

			bg1 = UICreate.createUISprite (gameObject, "lianzhan_bg2", -2, 40, null, atlas);

			clipPanel=gameObject.AddComponent<UIPanel>();
			clipPanel.depth = 3;
			clipPanel.clipping = UIDrawCall.Clipping.SoftClip;
			clipPanel.clipOffset=new Vector2(0,0);
			clipPanel.baseClipRegion=new Vector4(0,0,300,200);
			//放在别的panel上，超过崩边缘时截断
			//超出panel 也立刻渲染
			bg1.gameObject.AddComponent<UIPanel>().depth=1;

			panel = UICreate.createGameObject(gameObject, -13, 37, 0).AddComponent<UIPanel>();
			panel.clipping = UIDrawCall.Clipping.SoftClip;
			panel.clipOffset=new Vector2(_x, 0);
			panel.baseClipRegion=new Vector4(23,12,230,144);

			//放在别的panel上，超过崩边缘时截断
			//超出panel 也立刻渲染
			panel.depth=2;
			bg2 = UICreate.createUISprite (panel.gameObject, "lianzhan_bg1",0,0, null, atlas);
		
			bg3 = UICreate.createUISprite (gameObject, "lianzhan_bg3",0, 0,null,atlas);
			bg3.depth=-1;
			
			
			imgNum = UICreate.create<NumberImage> (gameObject, 40, 25, 0);
			imgNum.numWidth = 27;
			imgNum.prefix = "b";

			imgKill = UICreate.create<NumberImage> (gameObject, 26, -26, 0);
			imgKill.numWidth = 20;
			imgKill.prefix = "b";
			imgKill.setDimensions(20,30);
			imgKill.setLocation(26,-26, 0);


			// The saved value is copied because the first updateData call resets lastKill to 0.
			// With a saved 5, the second call then sees 0 != 5 and runs the rise tween showing 5.
			int _lastKill=lastKill;

			updateData (0,lastNum);
			updateData (_lastKill,lastNum);
			// onMove is registered only here, after panel and clipPanel exist, because it uses
			// both.
			FrameTimerManager.getInstance().add(5, 0,onMove,null,-1);

		}


		public static void update(int num , int kill)
		{
			if(instance == null)
			{	
				instance = UICreate.create<LianZhanPanel>(DataUtils.getTopRightGo, DataUtils.getTopRightGo.transform.localPosition.x-400, -255, 0);
			}

			// update takes (num, kill) but updateData takes (kill, num), so the order is swapped
			// here.
			instance.updateData (kill,num);
		}


		private void updateData(int kill,int num)
		{
			gameObject.SetActive(true);
			// Resetting _x, and below the outer clip offset, restarts the slide that onMove plays
			// after each update.
			_x = 0;
			// imgNum is null until initUI runs, so early calls only record the values.
			if(imgNum != null)
			{
				imgNum.setNum(num, "");
				imgKill.setNum(kill,"");

				//开始动画
				if(lastKill!=kill)
				{
					//重置初始位置到底部
					Vector3 pos=new Vector3(48,-26,0);
					imgKill.transform.localPosition=new Vector3(pos.x,pos.y-70,pos.z);
					TweenPosition tween=TweenPosition.Begin(imgKill.gameObject,0.1f,pos);
					tween.method=UITweener.Method.EaseIn;
				}
				else
				{
					//如果没动画直接位置设置，不要影响动画ing
					imgKill.transform.localPosition = new Vector3(48, -26, 0);
				}

				clipPanel.clipOffset=new Vector2(0,0);
			}
			//数值记录
			lastNum = num;
			lastKill = kill;

			//atlas==nul 或者nosprite
			if (bg1 != null && (bg1.atlas == null || bg1.atlas.texture == null)) {
				// If bg1's atlas has no texture, all three sprites borrow
				// FubenStarPanel.instance.atlas, which must exist at that point.
				bg1.atlas = bg2.atlas = bg3.atlas = FubenStarPanel.instance.atlas;
			}

			if (!gameObject.activeSelf) {
				gameObject.SetActive (true);
			}
			
		}
		
		void onMove()
		{
			// The inner offset goes 0, -1, ..., -159 over 160 calls. The next call shifts the
			// outer clip and sets _x to -161, after which neither branch runs until updateData
			// resets _x.
			if (_x > -160) {
				panel.clipOffset=new Vector2(_x, 0);
				_x--;
			} else if (_x == -160) {
				
				clipPanel.clipOffset=new Vector2(0,-100);
                _x = -161;
			}
            if (FuBenUtil.isZhanYaoFuBen(0) == false && FuBenUtil.isYouLinHeFuBen(0) == false) {
                dispose();
            }
			//atlas==nul 或者nosprite
			if (bg1 != null && (bg1.atlas == null || bg1.atlas.texture == null))
				gameObject.SetActive(false);

		}

		public void dispose()
		{
			instance = null;
			// The timer is removed before Destroy so onMove cannot run on a destroyed panel.
			FrameTimerManager.getInstance().remove(onMove);
			UnityEngine.Object.Destroy(gameObject);
		}
		void OnDestroy()
		{
			// instance is also cleared here, so a panel destroyed by any path lets the next update
			// create a new one.
			instance = null;
			if(atlas!=null)
				Resources.UnloadAsset(atlas.texture);//释放内存
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenAtlas","uiatlas"));
		}
	}
}
