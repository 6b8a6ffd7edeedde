/*
 * Shows the status panel for a wave-based dungeon scene. Start loads the fubenAtlas
 * asynchronously, and initUI builds the sprites and labels and then renders any Proto50400903 data
 * that setData stored earlier. Wave progress flows through setData and updateBo: they track the
 * highest wave in lastBo, call FuBenUtil.changeMpt, size a progress bar, place a scene effect for
 * each wave and, while hooking, walk the player to a hook point. onFresh is the countdown tick
 * registered with TimeManager. stopTimer and startTimer pause and resume it, and stopTimer also
 * polls checkAtlas to recover a lost atlas texture.
 */
using System;
using System.Collections.Generic;
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
	public class BeiJiInfoPanel:MonoBehaviour
	{
		public static BeiJiInfoPanel instance;
		private UILabel lblName;
		private UILabel lblLeftTime;
		private UILabel lblRevive;
		private UISprite progress_bg1;
		private UISprite progress_bg;
		private UISprite bg;
		private UILabel lblKillInfo;
		private UILabel lblMonsterInfo;

		private UIAtlas atlas;

		private Proto50400903 data;

		public BeiJiInfoPanel ()
		{
			// Each newly constructed panel replaces the static instance, so callers reach the most
			// recently created one.
			instance = this;
		}

		private UISprite taskbg;
		private UISprite titleBg;

		void Start()
		{
			LoadManager.getInstance().LoadModuleResource (UrlManager.ModuleAtlasPath ("fubenAtlas", "").Replace ("?", ""), initUI, null, null, null, 2);
		}

		private void initBg()
		{
			bg = UICreate.createUISprite (gameObject, "fuben_titile_bg", -10, 47, null, atlas);
			bg.SetDimensions (220, 290, 1);
			bg.depth = -1;

			progress_bg1 = UICreate.createUISprite (gameObject, "progress_bg1", 0 , 5, null, atlas);
			progress_bg1.transform.localScale = new Vector3(180,5,1);

			// The filled bar is anchored by its left edge at x = -90, so SetDimensions grows it
			// rightward. Wave n gives width n * 36; for example, wave 3 spans -90 to 18.
			progress_bg = UICreate.createUISprite (gameObject, "progress_bg2", -90, 5, null, atlas);
			progress_bg.SetDimensions (1, 5);
			progress_bg.pivot = UIWidget.Pivot.Left;
			progress_bg.transform.localPosition = new Vector3(-90,5,0);
			// Five gem markers sit at x = -60, -24, 12, 48 and 84, spaced 36 apart like the width
			// step for each wave.
			for (int i = 0; i < 5; i++) {
				UICreate.createUISprite (gameObject, "gem", i * 36 - 60, 4, null, atlas);
			}
			titleBg = UICreate.createUISprite (gameObject, "titleBg5", -1, 158, null, null);
			titleBg.SetDimensions (216,31,1);
			titleBg.type = UISprite.Type.Sliced;
		}
			
		private void initUI(LoadParam param)
		{
			atlas = param.uiatlas;
			initBg ();
			lblName = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
			lblName.pivot = UIWidget.Pivot.Center;
			lblName.transform.localPosition = new Vector3 (0, 158, 0);
			lblName.text = JsonUtil.getString (ConfigManager.getInstance ().getMiniJson ("scene"), PlayerData.getInstance ().data.sceneId + ".name");
			 

			lblLeftTime = UICreate.createLabel (gameObject, "", -81, 73, 100, 30, 20);
			lblLeftTime.color = new Color (49.0f / 255.0f, 221.0f / 255.0f, 101.0f / 255.0f);

			lblRevive = UICreate.createLabel (gameObject, "", -81, 44, 100, 30, 20);
			lblRevive.color = new Color (49.0f / 255.0f, 221.0f / 255.0f, 101.0f / 255.0f);
			 
			lblKillInfo = UICreate.createLabel (gameObject, "", -81, -40, 100, 30, 20);
			lblKillInfo.color = new Color (1.0f, 253.0f / 255.0f, 74.0f / 255.0f);
			lblKillInfo.pivot = UIWidget.Pivot.TopLeft;
			 

			// Data that arrived while the atlas was still loading is applied now that the labels
			// exist.
			if (data != null) {
				setData (data);
			}
		}

		private int index;
		/// <summary>
		/// Highest wave handled so far. The value -1 means none, so the first message with wave 0
		/// or higher counts as new.
		/// </summary>
		public int lastBo = -1;
		private int leftCount;
		/// <summary>
		/// Scene positions the player walks to while hooking. go picks one by index = wave - 2, so
		/// wave 2 leads to the first point and wave 5 to the last.
		/// </summary>
		List<Vector2> hookPoint = new List<Vector2>{new Vector2(2469,547),new Vector2(4080,547),new Vector2(5730,547),new Vector2(7410,547)};
		/// <summary>
		/// Set after the two opening image alerts are shown, so they appear once per panel.
		/// </summary>
		private bool isShowWord = false;
		public void setData(Proto50400903 data)
		{
			this.data = data;
			leftCount = data.left_sec;
			// Only a wave higher than any seen triggers the map change and effect update, so
			// repeated or older snapshots don't replay them.
			if (data.current_wave > lastBo) {
				lastBo = data.current_wave;
				FuBenUtil.getInstance ().changeMpt (PlayerData.getInstance ().data.sceneId, data.current_wave);

				Proto80400904 updateData = new Proto80400904 ();
				updateData.current_wave = data.current_wave;
				updateBo (updateData);
			}

			// Until initUI has created the labels, only the wave bookkeeping above runs.
			if(lblLeftTime == null)
				return;

			// Calling onFresh directly also decrements leftCount, so left_sec 300 becomes 299
			// immediately.
			onFresh ();
			progress_bg.SetDimensions (data.current_wave * 36, 5, 1);
			lblRevive.text = LanUtil.getValue("102302") + string.Format ("{0}/{1}", data.left_relive, data.total_relive);
			FuBenUtil.left_relive = data.left_relive;
			string str = "";
			// Each line pairs the monster's robot config name with its killed count, taken as
			// total minus left; for example, total 20 with 5 left gives 15 of 20.
			for (int i = 0, size = data.monster_rec.Count; i < size; i++) {
				ProtoMonster monster = data.monster_rec [i];
				string name = JsonUtil.getString (ConfigManager.getInstance ().getMiniJson ("robot"), monster.sort.ToString () + ".name");
				str += string.Format (LanUtil.getValue ("102631"), name, monster.total_amount - monster.left_amount, monster.total_amount) + "\n";
			}
			if(lblKillInfo != null)
				lblKillInfo.text = str;
			// The countdown tick is registered only when FuBenUtil.isBeiJiFuBen(0) returns true.
			if (FuBenUtil.isBeiJiFuBen (0)) {
				TimeManager.add (onFresh);
			}
		}

		/// <summary>
		/// Relies on initUI having created lblKillInfo, since this path has no null check.
		/// </summary>
		public void updateMonster(Proto80400902 data)
		{
			string str = "";
			for (int i = 0, size = data.monster_rec.Count; i < size; i++) {
				ProtoMonster monster = data.monster_rec [i];
				string name = JsonUtil.getString (ConfigManager.getInstance ().getMiniJson ("robot"), monster.sort.ToString () + ".name");
				str += string.Format (LanUtil.getValue ("102631"), name, monster.total_amount - monster.left_amount, monster.total_amount) + "\n";
			}
			lblKillInfo.text = str;
		}

		public void updateReveive(Proto80400903 data)
		{
			FuBenUtil.left_relive = data.left_relive;
			lblRevive.text = LanUtil.getValue("102302") + string.Format ("{0}/{1}", data.left_relive, data.total_relive);
		}

		public void updateBo(Proto80400904 data)
		{
			// Wave 0 is ignored, which also keeps the effect index wave - 1 from going negative.
			if (data.current_wave == 0)
				return;
			
			if (progress_bg != null)
				progress_bg.SetDimensions (data.current_wave * 36, 5, 1);

			if (data.current_wave > lastBo) {
				lastBo = data.current_wave;
				FuBenUtil.getInstance ().changeMpt (PlayerData.getInstance ().data.sceneId,data.current_wave);
			}

			List<object> effectlist = MapUtil.getEffects(PlayerData.getInstance ().data.sceneId) as List<object>;
				// go reads index 5 seconds later when hooking is on, so a later updateBo in that
				// window changes which point is used.
				index = data.current_wave - 2;
				if (GlobalVar.hooking) {
					Invoke ("go", 5);
				}
				// Waves beyond the configured effects remove the previous wave's effect (id 100 +
				// wave - 2) and add none. Otherwise wave n takes config entry n - 1 and id 100 + n
				// - 1; for example, wave 2 uses entry 1 and id 101.
				if(data.current_wave > effectlist.Count)
				{
					ThingUtil.removeThing(100 + data.current_wave - 2);
				}else
				{
					Dictionary<string,object> effectInfo = effectlist[data.current_wave - 1] as Dictionary<string,object>;

					ScData tmpData = new ScData ();
					tmpData.roleId = (data.current_wave - 1) + 100;
					tmpData.kind = AnKind.EFFECT;
					tmpData.category = "sceneEffect";
					tmpData.srcCid = effectInfo["src"].ToString();
					tmpData.px = int.Parse(effectInfo["px"].ToString());
					tmpData.py = int.Parse(effectInfo["py"].ToString());
					object dir;
					// dir is optional in the effect config, while px and py must be present and
					// parse as integers.
					if(effectInfo.TryGetValue("dir",out dir))
						tmpData.dir = int.Parse(dir.ToString());
					ThingUtil.addEffect (tmpData);

					// removeEffect targets id 100 + lastBo - 2, the effect of the wave before
					// lastBo. It removes it now and checks again 2 seconds later.
					removeEffect();
					Invoke("removeEffect",2);
				}

		}

		private void removeEffect()
		{
			ThingPlayer tmp = ThingUtil.getThingById (100 + lastBo - 2);
			if (tmp != null)
				ThingUtil.removeThing (tmp.data.roleId);
		}
		   

		private void go()
		{
			// Waves 2 to 5 map to the four hook points, and other indexes are ignored.
			if(index < hookPoint.Count && index >= 0)
				GlobalVar.player.moveToObject(hookPoint[index],RolePlayer.SCENE);
		}

		public void stopTimer()
		{
			TimeManager.remove (onFresh);

			// Resetting lastBo makes the next wave data count as new again.
			lastBo = -1;
			// Polls every 0.5 seconds after a 1 second delay.
			InvokeRepeating ("checkAtlas", 1, 0.5f);
		}

		public void startTimer()
		{
			if (leftCount > 0) {
				TimeManager.add (onFresh);
			}
		}

		private void checkAtlas()
		{
			// Borrows the star panel's atlas when bg has lost its texture. CancelInvoke with no
			// arguments stops every pending Invoke on this component, including go and
			// removeEffect, not only this poll. Otherwise the panel shrinks to 1% scale while its
			// atlas is missing and returns to full scale when it is present.
			if (FubenStarPanel.instance != null && bg != null && (bg.atlas == null || bg.atlas.texture == null)) {
				transform.localScale = Vector3.one;
				bg.atlas = FubenStarPanel.instance.atlas;
				CancelInvoke ();
			} else {
				if (bg == null || bg.atlas == null || bg.atlas.texture == null)
					transform.localScale = Vector3.one * 0.01f;
				else
					transform.localScale = Vector3.one;
			}
		}

		private void onFresh()
		{
			// No tick work happens while the countdown overlay exists or before initUI, and
			// leftCount is not decremented in that case either.
			if (FubenCountDownPanel2.instance != null || bg == null )
				return;

			if (isShowWord == false) {
				ImageAlert.show ("s20200_1",60,150);
				ImageAlert.show ("s20200_2",230,150);
				isShowWord = true;
			}
				
			// Same atlas recovery as checkAtlas, applied to bg and both progress sprites.
			if (bg.atlas == null || bg.atlas.texture == null)
			{
				if (FubenStarPanel.instance != null)
				{
					bg.atlas = progress_bg.atlas =  progress_bg1.atlas = FubenStarPanel.instance.atlas;
					transform.localScale = Vector3.one;
				}
			}
			leftCount--;

			if(lblLeftTime == null)
				return;

			// Seconds under 10 get a leading zero, so 125 gives 2 and "05".
			if (leftCount % 60 < 10)			
				lblLeftTime.text = string.Format (LanUtil.getValue ("105302"), leftCount / 60, "0" + leftCount % 60);
			else
				lblLeftTime.text = string.Format (LanUtil.getValue ("105302"), leftCount / 60, leftCount % 60);
			if (leftCount <= 0) {
				TimeManager.remove (onFresh);
			}
			// Sends the remaining fraction; for example, 150 of 300 gives 0.5.
			if (FubenStarPanel.instance != null)
				FubenStarPanel.instance.setValue (leftCount * 1.0f / data.total_sec);
		}

		void OnDestroy()
		{
			TimeManager.remove (onFresh);
			// Releases the fubenAtlas resource and its texture; atlas is assigned only in initUI.
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("fubenAtlas","uiatlas"));
			Resources.UnloadAsset (atlas.texture);
			UnityEngine.Object.Destroy (atlas.texture);
		}
	}
}
