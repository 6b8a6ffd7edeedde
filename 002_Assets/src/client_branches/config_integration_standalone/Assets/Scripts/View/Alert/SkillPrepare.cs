/*
 * Timed progress bar for a prepare or collect action, used through one shared instance. show
 * builds the bar once per run and registers frameScript with the frame timer; the bar either comes
 * from the target's top UI or is created on the thing layer over the avatar. Each tick widens the
 * bar and adds trailing dots to the tip. When the count reaches totalFrame, stop runs the
 * callback, optionally returns the player to standing, destroys the bar and unregisters the tick.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class SkillPrepare
	{
		private const int w = 126;
		public static SkillPrepare instance;

		private UISprite fg = null;
		private UILabel labTip;

		private bool isRunning = false;
		private float currFrame = 0f;
		private float totalFrame = 0f;
		private GameObject collectEffect;
		private string tipStr = "";
		private bool isSetThumb = false;
		public PrepareEnd callback;

		public delegate void PrepareEnd();

		public void show(ThingPlayer thing, int totalSec, PrepareEnd callBack = null, string tipStr = "", bool isInObj = false, int perFrame = 20)
		{

			// Nothing is shown unless the target, its avatar and its top UI all exist.
			if (thing == null || thing.avatar == null || thing.playerTop == null)
				return;
			
			// Calling show while a run is active skips building. It only restarts the count with
			// the new callback, tip and duration.
			if (!isRunning)
			{
				isSetThumb = false;
				if (isInObj)
				{
					if (thing.playerTop == null)
                    {
                        fg = UICreate.createUIFilledSprite(thing.avatar, "bar_fg_2", -130, 150);
                        fg.transform.rotation = Direction2D.TITLE_RATATION;
                    }
                    else fg = thing.playerTop.GetPickBar();
				}
				else
				{
					fg = UICreate.createUIFilledSprite(DataUtils.getThingGo, "bar_fg_2", 0, 0);
				}
				fg.pivot = UIWidget.Pivot.Left;
				fg.SetDimensions(1, 18);
				fg.depth = 1;
				fg.transform.localScale = Vector3.one;

				if (!isInObj)
				{
					var boxCollider = thing.avatar.GetComponent<BoxCollider>();
					if (boxCollider == null)
					{
						boxCollider =  thing.avatar.AddComponent<BoxCollider>();
					}
					float componentSize = boxCollider.size.y * boxCollider.transform.localScale.y;
					// x is moved left by 63, half the 126-pixel full width. z is offset from py by
					// the scaled collider height plus 30.
					fg.transform.localPosition = new Vector3(thing.data.px - 63, -55, thing.data.py - componentSize - 30);
					
					fg.transform.localEulerAngles = new Vector3(180, 0, 0);
				}

				UISprite bg = UICreate.createUISprite(fg.gameObject, "bar_bg_2", 0, 0);
                bg.pivot = UIWidget.Pivot.Left;
                bg.name = "Background";
                bg.SetDimensions(162, 28);
                bg.transform.localPosition = new Vector3(-9, 0, 0);

				UISprite lt = UICreate.createUISprite(fg.gameObject, "bar_left_2", -2, 0);
                lt.depth = 4;
				
				UISprite rt = UICreate.createUISprite(fg.gameObject, "bar_right_2", 142, 0);
                rt.depth = 4;


				labTip = UICreate.createLabelType(fg.gameObject, tipStr, 17024, 63, 20, 1, 1, 20);
                
                var gotPanel = fg.gameObject.AddComponent<UIPanel>();
                gotPanel.depth = 20;
            }
			this.callback = callBack;
			this.tipStr = tipStr;

			currFrame = 0;
			// For example, totalSec 3 and perFrame 20 give 60 ticks.
			totalFrame = totalSec * perFrame;
			
			if (fg != null)
			{
				fg.type = UISprite.Type.Simple;
				fg.width = 1;
			}
			
			if (!isRunning) {
				FrameTimerManager.getInstance().add(1, 0, frameScript);
				isRunning = true;
			}
		}

		private void frameScript()
		{
			currFrame++;
			// At tick 30 of 60 the bar is 63 pixels wide and the tip has 2 dots. The dot count
			// rises from 0 to 4 at the end.
			fg.SetDimensions((int)((currFrame / totalFrame) * w), 18);
			
			string temp = tipStr;
            int tempNum = (int)((currFrame / totalFrame) * 4);
            temp = temp.PadRight(temp.Length + tempNum, '.');
			labTip.text = temp;
			
			// Under 20 pixels wide the bar draws as Simple rather than Sliced.
			if (fg.width < 20) fg.type = UISprite.Type.Simple; else fg.type = UISprite.Type.Sliced;

			if (currFrame >= totalFrame)
			{
				stop(true, false, !FuBenUtil.isGodSoul());  //神兽岛不站立
			}
		}
		
		/// <summary>
		/// Does nothing unless a run is active. The callback runs only when doCallBack is set,
		/// after setBasicSkill on the player. Destroying fg also removes its children: the
		/// background, the caps, the tip label and any attached effect.
		/// </summary>
		public void stop(bool doCallBack = false, bool positionCancel = false, bool isStand = true)
		{
			if (isRunning)
			{

				if (callback != null && doCallBack)
				{
					GlobalVar.player.fight.setBasicSkill();
					callback();
				}

                if (isStand)
                {
                    GlobalVar.player.animationControl.SetAction(GlobalAnimation.Stand, 1, false,1f);
                }
				
                if (fg != null) GameObject.Destroy(fg.gameObject);
                FrameTimerManager.getInstance().remove(frameScript);
				isRunning = false;
			}
		}
		
		public static SkillPrepare getInstance()
		{
			if (instance == null)
			{
				instance = new SkillPrepare();
			}
			return instance;
		}
		
		public void setTip(string name)
		{

		}

		public bool ProduceIsRunning()
		{
			return isRunning;
		}

		/// <summary>
		/// Attaches the loaded effect to the current bar. The effect instance is created once and
		/// reused, and this step is skipped when no bar exists.
		/// </summary>
		public void OnLoadComplete(LoadParam param)
		{
			if (fg == null) return;
			if (collectEffect == null)
				collectEffect = GameObject.Instantiate(param.assetbundle.Load("GUI_xinshou_lodingPoint", typeof(GameObject))) as GameObject;
			collectEffect.transform.parent = fg.gameObject.transform;
			collectEffect.transform.localPosition = Vector3.zero;
			collectEffect.transform.localScale = Vector3.one;

            EffectUtil.resetShader(collectEffect.transform, false, true);
		}

	}
}
