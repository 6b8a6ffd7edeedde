/*
 * Shows a short-lived achievement notice. showWindow looks up the achievement's name in
 * AchievementConfig, builds a clickable popup with a label, a background and a loaded effect, and
 * registers its UIPanel in the shared AchievementUtil lists. OnMove is registered with
 * FrameTimerManager only while AchievementUtil.isRunning is false. Each tick it slides every
 * queued popup into its stacked slot and fades it out. When the last popup is gone it resets all
 * the shared lists and the flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;


public class AchievementPopup :MonoBehaviour
{
		/// <summary>
		/// showWindow inserts this static field, not this object, into AchievementUtil.objList, so
		/// showWindow should be called on the object getInstance last returned.
		/// </summary>
		private static AchievementPopup instance;
		protected BoxCollider collider;
		UIEventListener.VoidDelegate onClick;
		private Dictionary<string, object> detailData;
		private Hashtable currData;
		private UISprite itemBg;
	 public UIPanel bgUIPanel;
		private GameObject effect;
		private UILabel label;
		private string name;
		private GameObject parent;

		private int index;

		public AchievementPopup()
		{
				
		}

		public static AchievementPopup getInstance ()
		{
				// Creates a new object on every call and overwrites the static field.
				instance = new AchievementPopup ();
				return instance;
		}
		/// <summary>
		/// Vertical gap between the stacked popup slots in OnMove.
		/// </summary>
		private int space = 130;

		public void showWindow( object data)
		{
				currData = data as Hashtable;


				detailData = AchievementConfig.getConfig ();
				List<object> templist = new List<object> ();

				templist =  JsonUtil.getMiniObject(detailData, currData["type"] + ".detail") as List<object>;

				// Zero-based position of the achievement in its type's detail list. For type 0 the
				// hundreds base of ach_id is the divisor: ach_id 203 gives 203 % 200 - 1 = 2.
				// Otherwise, ach_id 103 with type 100 gives 103 % 100 - 1 = 2.
				if ((int)currData ["type"] == 0 && (int)currData ["ach_id"] != 0) {
						index = System.Convert.ToInt32 (currData ["ach_id"]) % ((int)currData ["ach_id"]/100*100)-1;
				} else {
						index = System.Convert.ToInt32 (currData ["ach_id"]) % System.Convert.ToInt32 (currData ["type"])-1;
				}

				name = JsonUtil.getString (templist, index + ".name");



			// With no name found, the method returns before any GameObject is created or
			// registered.
			if (string.IsNullOrEmpty (name))
				return;
				parent = UICreate.createGameObject (DataUtils.getMainUIGo, -20, -250, -3000);
				parent.transform.localScale = new Vector3 (GlobalVar.winScale, GlobalVar.winScale, GlobalVar.winScale);

				parent.name = "AchievementPopup";

				LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("ChengjiuTishi","effects/achievementEffect"),loadEffect,null,null,null,2);

				initUI();

				if (itemBg == null || currData == null)
						return;
				

				// Countdown in OnMove ticks: one is taken off per tick, and the last 10 ticks fade
				// the panel.
				AchievementUtil.uiPanelDic [bgUIPanel] = 70f;
		
				AchievementUtil.objList.Insert (0, instance);

				// Only the first popup of a burst starts the timer; later ones join the OnMove
				// loop that is already running.
				if (!AchievementUtil.isRunning) {
						FrameTimerManager.getInstance().add( 2, 0, OnMove);
						AchievementUtil.isRunning = true;
				}
		}

		private void initUI ()
		{
		
				collider = NGUITools.AddWidgetCollider(this.parent);
				collider.center = Vector3.zero;
				collider.size = new Vector3(340, 64);

				UIEventListener eventListener = UIEventListener.Get (this.parent);
				eventListener.onClick = openAchWindow;


				itemBg = UICreate.createUISprite(this.parent, "achievementtipsBg", 0, 0);

				itemBg.SetDimensions (300, 110);
				itemBg.gameObject.name = "tipsBg";
				itemBg.depth = 1;
				itemBg.transform.localPosition = new Vector3(0,-4);



				label = UICreate.createLabel (this.parent, "label", 0, 0, 100, 30,20);
				label.pivot = UIWidget.Pivot.Center;
				label.fontSize = 24;
				label.text = this.name;
				label.transform.localPosition = new Vector3 (35, -5, 0);
				label.depth = 3;
				label.color = Color.black;	
				label.effectStyle = UILabel.Effect.None;



				// Turns off the BoxCollider on the object the popup is parented under, if it has
				// one.
				var _obj = parent.transform.parent;
						if (_obj != null) {
								var _colider = _obj.transform.GetComponent<BoxCollider>();
								if (_colider != null)
										_colider.enabled = false;
						}
				bgUIPanel = parent.AddComponent<UIPanel> ();


				bgUIPanel.depth = 50;
				bgUIPanel.alpha = 1;

		}


		/// <summary>
		/// Load callback. It replaces any earlier effect, parents the new one to the popup at z
		/// -10, and then releases the loaded resource by its url.
		/// </summary>
		private void loadEffect (LoadParam param)
		{
				if (this.effect != null) {
						GameObject.Destroy (this.effect);
				
				}
				this.effect = (GameObject)  UnityEngine.Object.Instantiate (param.assetbundle.Load ("ChengjiuTishi", typeof(GameObject)));
				EffectUtil.	resetShader(effect.transform,false,true);
				this.effect.name = "pengEffect";
				this.effect.transform.parent = this.parent.transform;
				this.effect.transform.localScale = Vector3.one;
				this.effect.transform.localPosition = new Vector3 (0, 0, -10);

				LoadManager.getInstance ().removeResource (param.url);
		}

		private void openAchWindow(GameObject gameObject)
		{

			// Clicks do nothing unless MainWinUtil.isOpenRank is set; otherwise the popup stays
			// until OnMove removes it.
			if (!MainWinUtil.isOpenRank)
				return;

				// Category the achievement menu opens on. For type 0 the hundreds base of ach_id
				// is used, so ach_id 203 selects 200.
				AchievementUtil.currType = (int)currData ["type"];

				if ((int)currData ["type"] == 0 && (int)currData ["ach_id"] != 0)
				{
						AchievementUtil.currType = (int)currData ["ach_id"]/100*100;
				}

				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("achievement",0,1));
			
				this.destroy();
		}
		private void OnMove()
		{
				// Index 0 is the newest popup, so it sits in slot y = -170 and each older one sits
				// 130 higher; for example, i = 2 sits at y 90. Panels rise 0.1 per tick and snap
				// onto their slot when they reach it.
				for (int i = 0; i < AchievementUtil.objList.Count; i++) {
						
						UIPanel obj = AchievementUtil.objList[i].bgUIPanel;
						if(obj == null)
						{
							
							AchievementUtil.objList.RemoveAt(i);
						} else {
								if (obj.transform.localPosition.y < -170 + i * space) {
										obj.transform.Translate (Vector3.up * 0.1f);
										if (obj.transform.localPosition.y >= -170 + i * space) {
												obj.transform.localPosition = new Vector3 (-20, -170 + i * space, -300);	
										}
				
								} 

								float temp = AchievementUtil.uiPanelDic [obj];
								temp--;

								// Over the last 10 ticks the alpha is temp * 0.1, so at temp 4 the
								// panel is at 0.4.
								if (temp <= 10) {
										obj.alpha = temp * 0.1f;
								}
				
								AchievementUtil.uiPanelDic [obj] = temp;
				
								if (temp <= 0 || obj.alpha <= 0) {
										AchievementUtil.uiPanelDic.Remove (obj);
										AchievementUtil.objList [i].destroy ();
										AchievementUtil.objList.RemoveAt (i);
										GameObject.Destroy (obj.gameObject);
										// Keeps the loop on the element that shifted into the
										// removed slot.
										i--;
										// Once the last popup is gone, the timer stops and the
										// shared lists reset, so the next showWindow starts a
										// fresh run.
										if (AchievementUtil.objList.Count == 0) {
												FrameTimerManager.getInstance().remove(OnMove);
												AchievementUtil.isRunning = false;
												AchievementUtil.dataList.Clear();
												AchievementUtil.objList.Clear ();
												AchievementUtil.uiPanelDic.Clear ();
										}
								}
						}
				}
		}
		/// <summary>
		/// Resets the panel alpha to 1 and destroys the effect; OnMove destroys the panel's
		/// GameObject itself after calling this.
		/// </summary>
		public void destroy()
		{
				if (itemBg != null) {
						itemBg = null;
				}
				if (bgUIPanel !=null)
				{
						bgUIPanel.alpha = 1;
				}
				if (this.effect != null) {
						GameObject.Destroy (this.effect);
				}
		}




}
