/*
 * Runs the melee battle's in-copy info panel: a collapsible text block filled from the "tips"
 * template, four ShenFu buttons that walk the player to a map position, a cooldown overlay on each
 * button, and a kill-streak banner. A MeleeInfoMediator is registered and removed through the base
 * class hooks and forwards notifications to rUpdateInfo and rUpdateShenFu. initUI must run before
 * either of them, because it builds lblInfo and the cooldown lists they use. While MeleeManager
 * reports isShenFuLoop, onFrameLoop runs through FrameTimerManager and reads each slot's state
 * from MeleeManager. OnDestroy stops that loop and drops the mediator.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;

	public class MeleeInfoPanel : BaseCopyInfoPanel 
	{
		/// <summary>
		/// Container for the info block; onArrowChange slides it between local x 0 and -300.
		/// </summary>
		private GameObject objParent;
		private UISprite btnExpand;
		private UILabel lblInfo;
		/// <summary>
		/// Format template from the "tips" config field; rUpdateInfo fills it with six values in a
		/// fixed order: experience, step, max step, score, target score, target experience.
		/// </summary>
		private string strInfo;

		//多杀
		private UISprite spMutiKillBg;//背景
		private UISprite spTextMutiKill;//连杀两个字的图片
		private List<UISprite> lsSpMutiNumber;//数字图片
		private UILabel lblExpNum;//杀人奖励的经验值
		/// <summary>
		/// If this was 2 and the next count is 3, the banner shows "3"; if the next count is 0, no
		/// banner shows and this becomes 0, so a later streak shows again.
		/// </summary>
		private int killNum;//上一次
		
		//装备符
		private List<UISprite> lsShenFuCD = new List<UISprite>();
		/// <summary>
		/// Index-aligned with lsShenFuCD: entry i of both lists belongs to the button named i+1.
		/// </summary>
		private List<NumberImage> lsShenFuNumberImage = new List<NumberImage>();
		/// <summary>
		/// Scratch value that onFrameLoop reuses for each slot in turn.
		/// </summary>
		private int curCDTime;
		protected override void registerMediator()
		{
			AppFacade.getInstance().RegisterMediator(new MeleeInfoMediator(this));
		}
		protected override void removeMediator()
		{
			AppFacade.getInstance().RemoveMediator(MeleeInfoMediator.NAME);
		}
		protected override void alertLeave(GameObject go)
		{
			// The exit template is looked up by scene id divided by 1000, so scene 12003 uses key
			// "12"; the current score is one of the values put into it.
			strExit = string.Format(FuBenManager.getInstance().getFubenExitStr((MapConfig.currSceneId / 1000).ToString()), MeleeManager.getInstance().getBattlePanelInfoScore(), 2400);
			base.alertLeave(go);
		}
		protected override void toLeave()
		{
			// After the base leave logic runs, the melee entry window is opened again.
			base.toLeave();
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MeleeWindow"));
		}
		protected override void initUI()
		{
			base.initUI();
			//创建装备符图标
			for (var i = 1; i < 5; i++)
			{
				// Buttons are named "1" to "4" so that onShenFu can parse the name back to a
				// zero-based slot; row i-1 of SHENFU_POS gives the x and y.
				var b = UICreate.createCustomInlayButton(objBtns, "" + i, "ldc_icon" + i, "click_Mask", "", MeleeConst.SHENFU_POS[i - 1,0], MeleeConst.SHENFU_POS[i - 1,1], null, atlas.name, false);
				b.onClick = onShenFu;
				// The Filled type lets onFrameLoop show the remaining cooldown through fillAmount;
				// the mask stays hidden until a slot is empty.
				var spCDMask = UICreate.createUISprite(b.gameObject, "CDMask", 0, 0, null, null);
                spCDMask.SetDimensions(60, 60);
                spCDMask.transform.localPosition = new Vector3(1, 9);
                spCDMask.type = UISprite.Type.Filled;
				spCDMask.depth = 2;
				lsShenFuCD.Add(spCDMask);
				spCDMask.gameObject.SetActive(false);
				// The countdown number is a child of the mask, so it hides and shows along with
				// it.
				var numTimer = UICreate.create<NumberImage>(spCDMask.gameObject, 0, 0, 0);
				numTimer.prefix = "CD_";
				numTimer.setNum(0);
				numTimer._depth = 3;
				numTimer.setLocation(0, 0, 0);
				lsShenFuNumberImage.Add(numTimer);
			}
			// The parent is set at zero position and unit scale so the tweens in onArrowChange
			// move it between exact local coordinates.
			objParent = new GameObject();
			objParent.name = "infoParent";
			objParent.transform.parent = gameObject.transform;
			objParent.transform.localPosition = Vector3.zero;
			objParent.transform.localScale = Vector3.one;
			
			spTitleBg = UICreate.createUISprite(objParent, "renwulan_Btn4", MainPanel.bottomLeft.transform.localPosition.x + 15, 34, null, MyUISettings.atlas2);
			spTitleBg.SetDimensions(40, 237);
			UICreate.createLabelType(spTitleBg.gameObject, JsonUtil.getString(data, "name"), 107, -13, 0, 26, 200, 24);
			var spBg = UICreate.createUISprite(spTitleBg.gameObject, "renwuzhuizong", 150, 7, null, null);
            spBg.SetDimensions(260, 218);
			spBg.depth = 1;
			spBg.gameObject.AddComponent<BoxCollider>().size = new Vector3(260f, 218f);
			
			// lblInfo starts empty and gets its text from the rUpdateInfo call at the end of
			// initUI.
			strInfo = JsonUtil.getString(data, "tips");
			lblInfo = UICreate.createLabelType(spBg.gameObject, "", 101, 0, 0, 1, 1, 20);
			lblInfo.pivot = UIWidget.Pivot.TopLeft;
			lblInfo.transform.localPosition = new Vector3(-123, 89);
			lblInfo.depth = 2;
			
			// The sprite name of this button also serves as the expanded or collapsed state that
			// onArrowChange reads.
			btnExpand = UICreate.createUISprite(spTitleBg.gameObject, "renwulan_Btn1", 0, 100, onArrowChange, MyUISettings.atlas2);
			btnExpand.depth = 2;
			btnExpand.SetDimensions(40, 57);
			//规则说明
			var spShuoMing = UICreate.createUISprite(spTitleBg.gameObject, "ldc_tips", 262, 100, shoutips, null);
			spShuoMing.SetDimensions(34, 33);
			spShuoMing.depth = 5;

			// Both refreshes run once here, so the panel is correct before any notification
			// arrives.
			rUpdateInfo();
			rUpdateShenFu();
		}

		private void shoutips(GameObject go)
		{
			// Opens SystemMsgWindow with the localized rules text at a size of 580 by 363.
			var rule = new SystemMsgData(LanUtil.getValue(181089), "", "SubWindowActvity", 580, 363, 0);
			AppFacade.getInstance().SendNotification("menuOpen",
				new ModuleParam("SystemMsgWindow", 0, 0, null, rule));
		}

		/// <summary>
		/// 点击装备符
		/// </summary>
		/// <param name="obj"></param>
		private void onShenFu(GameObject obj)
		{
			// Button name "1" to "4" minus one gives slot 0 to 3; a zero vector counts as no
			// position and the click does nothing.
			var endPos = MeleeManager.getInstance().getShenFuPos(int.Parse(obj.name) - 1);
			if (!endPos.Equals(Vector2.zero))
			{
				// The target is stored on WorldMapUtil.endVo and then passed to move; the
				// coordinates are truncated to int.
				WorldMapUtil.endVo = new BaseVo
				                     {
					                     sceneId = MapConfig.currSceneId,
					                     posX = (int) endPos.x,
					                     posY = (int) endPos.y
				                     };
				WorldMapUtil.move(WorldMapUtil.endVo);
				// If auto-hooking is running, it sets isHookingPickChange and stops the hook.
				if (GlobalVar.hooking)
				{
					GlobalVar.isHookingPickChange = true;
					HookControl.Instance.Stop();
				}
			}
		}

		/// <summary>
		/// 展示多杀
		/// </summary>
		/// <param name="num"></param>
		private void CreateMutiKill(string num)
		{
			// The banner widgets are built on the first multi-kill and reused after that.
			if (spMutiKillBg == null)
			{
                spMutiKillBg = UICreate.createUISprite(gameObject, "ldc_icon5", MainPanel.topRight.transform.localPosition.x - 210, MainPanel.topRight.transform.localPosition.y - 160, null, null);
				spTextMutiKill = UICreate.createUISprite(spMutiKillBg.gameObject, "ldc_jisha", 0, 0, null, null);
				spTextMutiKill.pivot = UIWidget.Pivot.Left;
				spTextMutiKill.depth = 1;
				lsSpMutiNumber = new List<UISprite>();
				//创建奖励经验值
				var lblInfo = UICreate.createLabelType(spMutiKillBg.gameObject, LanUtil.getValue(104141), 101, 0, 0, 1, 1, 24);
				lblInfo.gradientTop = new Color(1, 0.21568628f, 0.019607844f);
				lblInfo.gradientBottom = new Color(1, 0.8039216f, 0.11764706f);
				lblInfo.applyGradient = true;
				lblInfo.effectStyle = UILabel.Effect.Outline;
				lblInfo.effectColor = new Color(0.15686275f, 0f, 0f);
				lblInfo.transform.localPosition = new Vector3(-16, -36);
				lblExpNum = UICreate.createLabelType(spMutiKillBg.gameObject, "", 105, 0, 0, 1, 1, 24);
				lblExpNum.pivot = UIWidget.Pivot.Left;
				lblExpNum.transform.localPosition = new Vector3(36, -36);
				lblExpNum.effectStyle = UILabel.Effect.Outline;
				lblExpNum.effectColor = new Color(0, 0, 0);
			}
			// A count of exactly "1" uses the ldc_sha sprite, and any other count uses ldc_jisha.
			spTextMutiKill.spriteName = num == "1" ? "ldc_sha" : "ldc_jisha";
			spTextMutiKill.MakePixelPerfect();
			// Each character gets one digit sprite placed 24 px apart starting at x -52, and
			// existing sprites are reused. For "12", sprites at -52 and -28 show ldc_1 and ldc_2,
			// and any sprites left over are hidden.
			var i = 0;
			for (; i < num.Length; i++)
			{
				if (i >= lsSpMutiNumber.Count)
				{
					lsSpMutiNumber.Add(UICreate.createUISprite(spMutiKillBg.gameObject, "ldc_0", -52 + 24 * i, 8, null, null));
					lsSpMutiNumber[i].depth = 1;
				}
				else lsSpMutiNumber[i].gameObject.SetActive(true);
				lsSpMutiNumber[i].spriteName = "ldc_" + num.Substring(i, 1);
			}
			for (i = num.Length; i < lsSpMutiNumber.Count; i++)
				lsSpMutiNumber[i].gameObject.SetActive(false);
			lblExpNum.text = "+" + MeleeManager.getInstance().getMutiKillExp();
			// The text sits 12 px right of the last digit, so for "12" it lands at x -16; num must
			// not be empty.
			spTextMutiKill.transform.localPosition = lsSpMutiNumber[num.Length - 1].transform.localPosition + new Vector3(12, 0, 0);
			startMutiEff();
		}
		/// <summary>
		/// 开始多杀的动画
		/// </summary>
		private void startMutiEff()
		{
			// The banner starts at triple scale and full opacity, then tweens down to normal
			// scale. The camera's parent shakes three times, starting at 0.5, 0.58 and 0.66 s.
			// After 3.1 s the alpha fades from 1 to 0 over 0.5 s, and iTween calls setAlpha by
			// name on each update.
			spMutiKillBg.transform.localScale = new Vector3(3, 3, 3);
			setAlpha(1);
			iTween.ScaleTo(spMutiKillBg.gameObject, TweenUitl.GetScaleArgs(new Vector3(1, 1, 1), 0.01f, 0.1f, iTween.EaseType.linear));
			for (var i = 0; i < 3; i++)
			{
				iTween.ShakePosition(GameWorld.main_camera.transform.parent.gameObject, iTween.Hash("x", 20, "loopType", "none", "delay", 0.5f + i * 0.08f, "time", 0.08f));
			}
			iTween.ValueTo(gameObject, iTween.Hash("from", 1f,
			                                       "to", 0f,
			                                       "time", 0.5f,
			                                       "delay", 3.1f,
			                                       "onupdate", "setAlpha"));
		}

		public void setAlpha(float a)
		{
			spMutiKillBg.alpha = a;
		}

		public void rUpdateShenFu()
		{
			// The per-frame loop runs only while MeleeManager reports looping; otherwise it is
			// removed and all masks are hidden.
			if (MeleeManager.getInstance().isShenFuLoop())
				startLooping();
			else
				removeLooping();
		}

		private void onFrameLoop()
		{
			for (var i = 0; i < lsShenFuCD.Count; i++)
			{
				if (MeleeManager.getInstance().isShenFuExist(i))
				{
					lsShenFuCD[i].gameObject.SetActive(false);
				}
				else
				{
					lsShenFuCD[i].gameObject.SetActive(true);
					curCDTime = MeleeManager.getInstance().getCDTime(i);
					lsShenFuNumberImage[i].setNum(curCDTime);
					// The number shifts right by 10 px per extra digit, so 15 seconds is placed at
					// x 10.
					lsShenFuNumberImage[i].setLocation((curCDTime.ToString().Length - 1) * 10, 0, 0);
					lsShenFuCD[i].fillAmount = MeleeManager.getInstance().getCDPercent(i);
				}
			}
		}

		public void startLooping()
		{
			FrameTimerManager.getInstance().add(0, 0, onFrameLoop);
		}

		private void removeLooping()
		{
			FrameTimerManager.getInstance().remove(onFrameLoop);
			// Hiding every mask here keeps stale cooldowns from staying on screen once the loop
			// stops.
			for (var i = 0; i < lsShenFuCD.Count; i++)
			{
				lsShenFuCD[i].gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// 刷新界面
		/// </summary>
		public void rUpdateInfo()
		{
			lblInfo.text = string.Format(strInfo, NumberUtil.FormatCount(MeleeManager.getInstance().getBattlePanelInfoExp()), MeleeManager.getInstance().getBattlePanelInfoStep(), MeleeManager.getInstance().getBattlePanelInfoMaxStep(), MeleeManager.getInstance().getBattlePanelInfoScore(), MeleeManager.getInstance().getBattlePanelInfoDstScore(), NumberUtil.FormatCount(MeleeManager.getInstance().getBattlePanelInfoDstExp()));
			var mutiKillNum = MeleeManager.getInstance().getBattlePanelInfoMutiKill();
			// The banner shows only when the streak grew and isFirstIn is false; killNum is
			// updated either way.
			if (mutiKillNum > killNum && !MeleeManager.getInstance().isFirstIn)
			{
				CreateMutiKill(mutiKillNum + "");
			}
			killNum = mutiKillNum;
		}

		private void onArrowChange(GameObject go)
		{
			var sp = go.GetComponent<UISprite>();
			// The current sprite name decides the direction. Collapsing slides the block to x -300
			// and the button to (294, 100); expanding puts both back. Each move takes 0.1 s with
			// EaseIn.
			if (sp.spriteName == "renwulan_Btn1")
			{
				sp.spriteName = "renwulan_Btn4right";
				var _tp = TweenPosition.Begin(objParent, 0.1f, new Vector3(-300, 0, 0));
				_tp.method = UITweener.Method.EaseIn;
                _tp = TweenPosition.Begin(sp.gameObject, 0.1f, new Vector3(294, 100, 0));
				_tp.method = UITweener.Method.EaseIn;
			}
			else
			{
				sp.spriteName = "renwulan_Btn1";
				var _tp = TweenPosition.Begin(objParent, 0.1f, new Vector3(0, 0, 0));
				_tp.method = UITweener.Method.EaseIn;
                _tp = TweenPosition.Begin(sp.gameObject, 0.1f, new Vector3(0, 100, 0));
				_tp.method = UITweener.Method.EaseIn;
			}
		}
		
		private void OnDestroy()
		{
			// The frame loop is removed before the mediator is dropped, so onFrameLoop does not
			// touch destroyed sprites.
			removeLooping();
			removeMediator();
		}
	}
