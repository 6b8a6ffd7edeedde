/*
 * Runs the wedding scene panel: five action buttons in objBtns for roses, fireworks, wine, praise
 * and the video lookup. The rose and fireworks buttons confirm a configured price before they send
 * anything. Server operation results come through the mediator to updateMarryPanelOper, which
 * plays a full-screen effect and a scrolling message. The wine cooldown is shared through
 * MarryManager.curwinecdtime. SetCDTime records a deadline and registers CDTimer, which redraws
 * the mask until the time runs out and then sets the shared value to zero. removeMediator disposes
 * the effects and unregisters CDTimer.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using msg;

	public class MaryyWeddingInfoPanel : BaseCopyInfoPanel 
	{
		private UIAtlasImage btnmeigui;
		private UIAtlasImage btnyamhua;
		private UIAtlasImage btnwine;
		private UIAtlasImage btnypraise;
		private UIAtlasImage btnvideopanel;
		/// <summary>
		/// Each entry is disposed in removeMediator.
		/// </summary>
		private List<FullScreen3DEffect> effelist;

		private UISprite grayMask;
		private NumberImage numTimer;//倒计时数字框

		/// <summary>
		/// Total cooldown length; CDTimer divides the remaining time by it to get the mask fill.
		/// </summary>
		private float cdTime;
		/// <summary>
		/// Absolute Time.realtimeSinceStartup value at which the cooldown ends.
		/// </summary>
		private float deadline;//冷却截止时间

		protected override void registerMediator()
		{
			AppFacade.getInstance().RegisterMediator(new MaryyWeddingInfoMediator(this));
		}
		protected override void removeMediator()
		{
			// effelist is null until initUI runs, so the check is needed.
			if(effelist != null)
			{
				for(int i=0;i<effelist.Count;i++)
				{
					effelist[i].disposeObject();
				}
			}
			// CDTimer is unregistered so that it stops redrawing the mask once the panel is gone.
			FrameTimerManager.getInstance().remove(CDTimer);
			AppFacade.getInstance().RemoveMediator(MaryyWeddingInfoMediator.NAME);
		}
		
		protected override void initUI()
		{ 
			base.initUI();
			strExit=LanUtil.getValue(LanUtil.getValue(310456));
			effelist = new List<FullScreen3DEffect>();
			// The buttons sit 80 px apart going left, and each name is the key that onBtnClick
			// switches on.
			btnmeigui=UICreate.createUIAtlasImage(objBtns,UrlManager.ModuleAtlasPath("marry","icon_meigui"),-180,-60,70,80);
			btnmeigui.name="btnmeigui";
			btnmeigui.onClick=onBtnClick;

			btnyamhua=UICreate.createUIAtlasImage(objBtns,UrlManager.ModuleAtlasPath("marry","icon_yanhua"),-260,-60,70,80);
			btnyamhua.name="btnyamhua";
			btnyamhua.onClick=onBtnClick;

			btnwine=UICreate.createUIAtlasImage(objBtns,UrlManager.ModuleAtlasPath("marry","icon_zhujiu"),-340,-60,70,80);
			btnwine.name="btnwine";
			btnwine.onClick=onBtnClick;

			// The mask is a child of the wine button and stays hidden until a cooldown starts.
			grayMask = UICreate.createUISprite(btnwine.gameObject, "CDMask", 0, 0, null, null);
			grayMask.SetDimensions(65, 65);
			grayMask.type = UISprite.Type.Filled;
			grayMask.depth = 2;
			numTimer = UICreate.create<NumberImage>(grayMask.gameObject, 0, 0, 0);
			numTimer.prefix = "SmallCD_";
			numTimer.numWidth = 13;
			numTimer.setNum(0);
			numTimer._depth = 3;
			numTimer.setLocation(-10, 0, 0);
			grayMask.gameObject.SetActive(false);
			// If MarryManager still holds a positive cooldown when the panel is built, that
			// cooldown resumes here.
			if(MarryManager.GetInstance().curwinecdtime>0.0)
			{
				SetCDTime(MarryManager.GetInstance().curwinecdtime);
			}
			btnypraise=UICreate.createUIAtlasImage(objBtns,UrlManager.ModuleAtlasPath("marry","icon_dianzan"),-420,-60,70,80);
			btnypraise.name="btnypraise";
			btnypraise.onClick=onBtnClick;

			btnvideopanel=UICreate.createUIAtlasImage(objBtns,UrlManager.ModuleAtlasPath("marry","icon_yanhui"),-500,-60,70,80);
			btnvideopanel.name="btnvideopanel";
			btnvideopanel.onClick=onBtnClick;
		}
		public void rIconsShow(bool show)
		{
			if (objBtns != null)
			{
				// Shows by sliding objBtns to the top-right anchor, and hides by sliding it 800 px
				// to the right of that anchor.
				isHide = !show;
				if (show)
				{
					TweenPosition _tp = TweenPosition.Begin(objBtns, MainWinUtil.flashShowTime, MainPanel.topRight.transform.localPosition);
					_tp.method = UITweener.Method.EaseIn;
				}
				else
				{
					TweenPosition _tp = TweenPosition.Begin(objBtns, MainWinUtil.flashShowTime, MainPanel.topRight.transform.localPosition + new Vector3(800.0f, 0.0f));
					_tp.method = UITweener.Method.EaseIn;
				}
			}
		}
		
		private void onBtnClick(GameObject go)
		{
			var name = go.name;
			switch (name)
			{
				case "btnmeigui":
					MyAlert.cancelEnable = true;
					// The confirm dialog shows the configured cost. On confirm the cost is read
					// again as an int and checked against currency type 3. If it is too low, a
					// charge prompt opens and nothing is sent.
					MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(286029), JsonUtil.getString(MarryManager.GetInstance().GetMarryconfig(), "buyFlowerCost")), () =>
					{
					    var cost = JsonUtil.getInt(MarryManager.GetInstance().GetMarryconfig(), "buyFlowerCost");
						if (!MoneyConfig.isEnoughMoney(cost, 3))
						{
							ChargePromptWindow.getInstance().ShowWindow(cost, 1, null);
							return;
						}

						MarryManager.GetInstance().Sendmarryopt((int) Marryopt.Rose);
					});
					break;
				case "btnyamhua":
					MyAlert.cancelEnable = true;
					MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(286030), JsonUtil.getString(MarryManager.GetInstance().GetMarryconfig(), "buyFireCost")), () =>
					{
					    var cost = JsonUtil.getInt(MarryManager.GetInstance().GetMarryconfig(), "buyFireCost");
						if (!MoneyConfig.isEnoughMoney(cost, 3))
						{
							ChargePromptWindow.getInstance().ShowWindow(cost, 1, null);
							return;
						}
						MarryManager.GetInstance().Sendmarryopt((int) Marryopt.Fireworks);
					});
					break;
				case "btnwine":
					// Wine works only when no cooldown is pending, and clicks during a cooldown
					// are ignored. The shared cooldown and the local mask are set before the
					// request goes out.
					if (MarryManager.GetInstance().curwinecdtime <= 0.0)
					{
						MarryManager.GetInstance().curwinecdtime = MarryManager.winecdtime;
						MarryManager.GetInstance().TodoRemingCd(MarryManager.winecdtime);
						SetCDTime(MarryManager.winecdtime);
						MarryManager.GetInstance().Sendmarryopt((int) Marryopt.wine);
					}
					break;
				case "btnypraise":
					MarryManager.GetInstance().Sendmarryopt((int) (Marryopt.Fabulous));
					break;
				case "btnvideopanel":
					MyString asr = new MyString();
					// Requests the video for the current uuid, wrapped in a MyString.
					asr.val = MarryManager.GetInstance().curuuid;
					AppFacade.getInstance().SendNotification("SgetTheMarryVideoBYID", asr);
					break;
			}
		}

		public void Showopt(int opt)
		{
			// Only Rose and Fireworks play a full-screen effect, which is disposed after 5; the
			// other operations show only the message.
			switch ((Marryopt)opt)
			{
				case Marryopt.Rose:
					showeffe("meiguihua");
					break;
				case Marryopt.Fireworks:
					showeffe("yanhua");
					break;
				case Marryopt.kiss:
					break;
				case Marryopt.Fabulous:
					break;
				case Marryopt.wine:
					break;
			}
		}

		private void showeffe(string meffID)
		{
			FullScreen3DEffectVO _vo = new FullScreen3DEffectVO();
			_vo.effID = meffID;
			_vo.disposeTime = 5;
			EffectManager.getInstance().createFullScreen3DEffect(_vo);
		}

		private void SetdanmuMes(string value)
		{
			var ran = new System.Random();
			// Next excludes its upper bound, so the label starts between y -100 and -199. With 150
			// it starts at y -150, scrolls at z -400 to x -1500 over 12 s, and is destroyed when
			// it finishes.
			int myRandomNo = ran.Next(100, 200);
			var Mes1 = UICreate.createLabelType(objBtns.gameObject, "", 101018, 50, -myRandomNo, 1, 1, 20);
			Mes1.transform.localPosition = new Vector3(Mes1.transform.localPosition.x, Mes1.transform.localPosition.y, -400);
			Mes1.text = value;
			Mes1.effectStyle = UILabel.Effect.Outline;
			var move1 = TweenPosition.Begin(Mes1.gameObject, 12, new Vector3(-1500, -myRandomNo, -400));
            EventDelegate.Add(move1.onFinished, () => { UnityEngine.Object.Destroy(Mes1.gameObject); });
		}
		public void updateMarryPanelOper(marryOperInfo Data)
		{
			Showopt(Data.opt);
			SetdanmuMes(MarryManager.GetInstance().GetShowMes(Data));
		}
		public void SetCDTime(float cdTime)
		{
			this.cdTime = cdTime;
			this.deadline = Time.realtimeSinceStartup + this.cdTime;
			// A zero or negative time only hides the mask. A positive time registers CDTimer and
			// shows the whole seconds, so 9.7 shows as 9.
			if (this.cdTime <= 0)
			{
				grayMask.gameObject.SetActive(false);
			}
			else
			{
				FrameTimerManager.getInstance().add(1, 0, CDTimer);
				grayMask.gameObject.SetActive(true);
				numTimer.setNum((int)this.cdTime);
			}
		}
		public void CDTimer()
		{
			// With 3.27 s remaining, the label reads "3.3" with length 3. The integer division
			// 39/2 gives 19, so x is 19 - 5.5 = 13.5.
			float _curTime = deadline - Time.realtimeSinceStartup;
			float _percent = _curTime / cdTime;
			decimal _curSec = Math.Round((decimal)_curTime, 1);
			numTimer.setDecimalNum(_curSec);
			grayMask.fillAmount = _percent;
			numTimer.setFloatLocation((_curSec.ToString().Length * 13) / 2 - 5.5f, -2, 0);
			// Once the remaining time drops below zero, the shared cooldown is set to zero, so the
			// wine button works again.
			if (_percent < 0 || cdTime <= 0)
			{
				MarryManager.GetInstance().curwinecdtime = 0.0f;
				FrameTimerManager.getInstance().remove(CDTimer);
				grayMask.gameObject.SetActive(false);
			}
		}
}
