/*
 * Countdown panel for a dungeon scene. Start loads the fubenAtlas asynchronously, and initUI
 * builds the background, the scene-name title, the time label and the description label. setData
 * takes remaining and total seconds from Proto50400903 and registers onFresh with TimeManager.
 * onFresh counts down by one per tick, updating the label and the star panel's fraction until it
 * reaches zero, and stopTimer and startTimer pause and resume it.
 */
using System;
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
	public class CoupleInfoPanel:MonoBehaviour
	{
		public static CoupleInfoPanel instance;
		private UILabel lblName;
		private UILabel lblLeftTime;
		private UILabel lblDesc;
		private int leftCount;
		private int totalCount;

		private UIAtlas atlas;

		public CoupleInfoPanel ()
		{
			instance = this;
		}

		void Start()
		{
			LoadManager.getInstance().LoadModuleResource (UrlManager.ModuleAtlasPath ("fubenAtlas", "").Replace ("?", ""), initUI, null, null, null, 2);
		}
			
		private void initUI(LoadParam param)
		{
			atlas = param.uiatlas;
			UISprite bg = UICreate.createUISprite (gameObject, "fuben_titile_bg", -10, 47, null, atlas);
			bg.SetDimensions (220, 290, 1);
			bg.depth = -1;
			UISprite titleBg = UICreate.createUISprite (gameObject, "titleBg5", -1, 158, null, null);
			titleBg.SetDimensions (216,31,1);
			lblName = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
			lblName.pivot = UIWidget.Pivot.Center;
			lblName.transform.localPosition = new Vector3 (0, 158, 0);
			lblName.text = JsonUtil.getString (ConfigManager.getInstance ().getMiniJson ("scene"), PlayerData.getInstance ().data.sceneId + ".name");
			 

			lblLeftTime = UICreate.createLabel (gameObject, "", -81, 53, 100, 30, 20);
			lblLeftTime.color = new Color (49.0f / 255.0f, 221.0f / 255.0f, 101.0f / 255.0f);

			lblDesc = UICreate.createLabel (gameObject, LanUtil.getValue(110298), -86, -22, 100, 30, 20);
			lblDesc.color = new Color (49.0f / 255.0f, 221.0f / 255.0f, 101.0f / 255.0f);
			 
		}

		public void setData(Proto50400903 data)
		{
			leftCount = data.left_sec;
			totalCount = data.total_sec;			
	        // The countdown overlay is removed once more than 3 seconds have passed. With total
	        // 60, 56 left (4 elapsed) destroys it, while 57 left keeps it.
	        if(totalCount - leftCount > 3&& FubenCountDownPanel2.instance != null)
			{
				GameObject.Destroy(FubenCountDownPanel2.instance.gameObject);
			}
			TimeManager.add (onFresh);
		}
		

		public void stopTimer()
		{
			TimeManager.remove (onFresh);
		}

		public void startTimer()
		{
			if (leftCount > 0) {
				TimeManager.add (onFresh);
			}
		}

		private void onFresh()
		{
			leftCount--;

			// Ticks before initUI still decrement leftCount; the label just isn't written yet.
			if(lblLeftTime == null)
				return;

			// Seconds under 10 get a leading zero, so 65 gives 1 and "05".
			if (leftCount % 60 < 10)			
				lblLeftTime.text = string.Format (LanUtil.getValue ("105302"), leftCount / 60, "0" + leftCount % 60);
			else
				lblLeftTime.text = string.Format (LanUtil.getValue ("105302"), leftCount / 60, leftCount % 60);
			if (leftCount <= 0) {
				TimeManager.remove (onFresh);
			}
			// Sends the remaining fraction; for example, 30 of 60 gives 0.5.
			if (FubenStarPanel.instance != null)
				FubenStarPanel.instance.setValue (leftCount * 1.0f / totalCount);
		}

		void OnDestroy()
		{
			// Clears the instance and the tick before releasing the fubenAtlas resource and the
			// texture that initUI obtained.
			instance = null;
			TimeManager.remove (onFresh);
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenAtlas","uiatlas"));
			Resources.UnloadAsset (atlas.texture);
			UnityEngine.Object.Destroy (atlas.texture);
		}
	}
}
