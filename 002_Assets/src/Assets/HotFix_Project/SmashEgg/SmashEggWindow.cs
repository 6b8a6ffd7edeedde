/*
 * Builds and refreshes the smash-egg holiday panel. It has a left list of egg cells, two
 * right-hand lists, a buy-all button, a free-or-paid refresh button, countdown timers and an
 * invisible input shade. OnStart registers a SmashEggMediaor and then builds the UI, and the
 * public Update/Updata methods redraw parts of it from the shared OperationManager.m_smashData.
 * Button clicks only check affordability and send notifications such as s_hitAllEgg or
 * s_smashCDfree; they do not change data here. After a hit, PlayerALLEffect or PlayerOneEffect
 * plays cell effects, hides the shade and opens the reward panel.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;

public class SmashEggWindow : HoliDayBasePanel
{
	private LuaButtonList m_buttonList;
	private SmashEggMediaor mediator;
	private GameObject m_leftGo;
	private GameObject m_rightGo;
	private GameObject m_dragRightUp;
	private GameObject m_dragLeftList;
	private GameObject m_dragRightDown;
	private UILabel m_timeTip;
	private UILabel m_freeTip;
	private TimeCountDown m_timeHitDown;
	private TimeCountDown m_timeEndDown;
	private UISprite shuoming;
	/// <summary>
	/// Invisible click blocker. OnclickBuy and ShardeGo show it, and ShowRewardPanel hides it
	/// again.
	/// </summary>
	private GameObject m_goShade;
	private UILabel m_moneyCost;
	private UILabel m_frushLabel;
	private Button m_buyCost;
	private Button m_frushBtn;
	private UILabel m_freeFrushLabel;
	private GameObject m_btnGo;
	public UILabel m_moneyFBtn;
	private OperationManager m_manager;
	private SmashEggRewards m_view;
	private GameObject m_gridList;
	private UIPanel m_dragPanel;
	private UIGrid m_grid;
	private UIScrollView m_dragScorll;
	protected UISprite barForeg;
	protected UISprite barBG;
	protected UIScrollBar bar;
	private GameObject m_buyGo;
	/// <summary>
	/// Cells returned by the last UpdataLeft. The effect methods walk this list, so it is only
	/// filled after UpdataLeft has run with m_dragLeftList built.
	/// </summary>
	private List<DragNewCell> m_cellLeftList;
	/// <summary>
	/// All-egg cost cached by UpdataCostMoneyButton. An int part of 0 switches the buy button to
	/// its plain-text state.
	/// </summary>
	private double Money;
	private int listConut;

	public void destroy()
	{
		// Removes the mediator that OnStart registered, so destroy has to run after OnStart has
		// created it.
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		LoadManager.UnloadUnusedAssets();
	}

	protected override void OnStart()
	{
		type = HoliDayActivity_Enum.smashegg;
		mediator = new SmashEggMediaor(this);
		// Registered with the shared facade here and removed again in destroy.
		AppFacade.getInstance().RegisterMediator(mediator);
		m_manager = OperationManager.GetInstance();
		initUI();
	}

	protected void initUI()
	{
		// Shade panel sits 25 above the parent depth and has a 1000x518 collider under a fully
		// transparent sprite, so while it is active it covers the window without being seen and
		// takes the clicks.
		m_goShade = UICreate.createGameObject(gameObject, 502f, -288f, 0f);
		m_goShade.AddComponent<UIPanel>().depth = BaseHoliDayWindow.instance.getParentDepth() + 25;
		m_goShade.AddComponent<BoxCollider>().size = new Vector3(1000f, 518f, 0f);
		UISprite shadeSprite = UICreate.createUISprite(m_goShade, "board9", 0f, 0f, null, null);
		shadeSprite.color = new Color(0f, 0f, 0f, 0f);
		m_goShade.SetActive(false);

		m_leftGo = UICreate.createGameObject(gameObject, 0f, 0f, 0f);
		m_leftGo.name = "m_leftGo";
		m_rightGo = UICreate.createGameObject(gameObject, 0f, -4.7f, 0f);
		m_rightGo.name = "m_rightGo";

		Image leftBg = UICreate.createImage(m_leftGo, UrlManager.GetImagesPath("bg/sjzd_bj.png"), 431, -224, 388, 427);
		leftBg.setDepth(0);
		leftBg.setEnable(false, false);

		// Drag panels sit one below the parent depth, so they draw under the refresh-button panel
		// at parent depth + 4.
		m_dragLeftList = UICreate.initDragPanel(m_leftGo.transform, "", new Vector4(134f, -54f, 406f, 302f), ReTurnDeth() - 1, true, null, UIScrollView.Movement.Vertical);
		m_dragLeftList.transform.localPosition = new Vector3(290f, -178f);

		shuoming = UICreate.createUISprite(m_leftGo, "yiwen", 38f, -479f, new UIEventListener.VoidDelegate(showDesView), null);
		shuoming.depth = 1;

		m_dragRightUp = UICreate.initDragPanel(m_rightGo.transform, "", new Vector4(128f, 0f, 346f, 106f), ReTurnDeth() - 1, true, null, UIScrollView.Movement.Horizontal);
		m_dragRightUp.transform.localPosition = new Vector3(669f, -95f);

		UISprite titleBoard = UICreate.createUISprite(m_rightGo, "board1", 800f, -26f, null, null);
		titleBoard.SetDimensions(362, 40);
		titleBoard.depth = 1;
		UICreate.createLabelType(titleBoard.gameObject, LanUtil.getValue(278002), 116, 0, 0, 1, 1, 20);

		m_dragRightDown = UICreate.initDragPanel(m_rightGo.transform, "", new Vector4(-41f, -74f, 368f, 285f), ReTurnDeth() - 1, true, null, UIScrollView.Movement.Vertical);
		m_dragRightDown.transform.localPosition = new Vector3(836f, -212f);

		// The end countdown is made at most once per window, and only when a close time is set and
		// still in the future.
		if (m_manager.m_smashData.m_closeTime > 0L)
		{
			if (m_timeEndDown == null)
			{
				// Dividing the tick by 1000 puts it on the scale of m_closeTime. For example, a
				// close time of 1000 and a tick of 940000 give 1000 - 940 = 60 left. When the
				// countdown runs out, doEndTime hides it.
				long remainTime = m_manager.m_smashData.m_closeTime - TimeUtil.getNowTick() / 1000L;
				if (remainTime > 0L)
				{
					// m_titleType is static, so setting it just before the create call makes it
					// apply to the countdown built next.
					TimeCountDown.m_titleType = 116;
					m_timeEndDown = UICreate.CreateTimeCountDowm(shuoming.gameObject, "time", (int)remainTime, 0, 0, 1, 20, new TimeEndCallback(doEndTime));
					m_timeEndDown.setDeth(5);
					m_timeEndDown.setLocation(161, -13);
					m_timeEndDown.setColor(new Color(0f, 1f, 0f));
				}
			}
		}

		m_buyCost = UICreate.createButton(gameObject, "", 905, -478, 154, 56, 28);
		m_buyCost.setDepth(2);
		m_buyCost.onClick = new UIEventListener.VoidDelegate(OnclickBuy);
		m_buyCost.styleName = "ButtonOrange";
		m_buyCost.effectStyle(UILabel.Effect.Outline, Color.white);

		// m_buyGo groups the cost label and currency icon so that UpdataCostMoneyButton can hide
		// both together when the cost is zero.
		m_buyGo = UICreate.createGameObject(m_buyCost.gameObject, 0f, 0f, 0f);
		UICreate.createLabelType(m_buyGo, LanUtil.getValue(278003), 106, 0, 0, 1, 1, 28).depth = 4;
		m_moneyCost = UICreate.createLabelType(m_buyGo, m_manager.ReturnCostCount().ToString(), 107, -114, 0, 1, 1, 28);
		m_moneyCost.depth = 3;
		UICreate.createUISprite(m_buyGo, "money_3", -165f, 0f, null, null).depth = 3;

		// The refresh button gets its own panel at parent depth + 4, so it and its red point draw
		// above the drag panels.
		UIPanel frushPanel = UICreate.create<UIPanel>(gameObject, 0f, 0f, 0f);
		frushPanel.depth = ReTurnDeth() + 4;

		m_frushBtn = UICreate.createButton(frushPanel.gameObject, "", 613, -478, 154, 56, 28);
		m_freeFrushLabel = UICreate.createLabelType(m_frushBtn.gameObject, LanUtil.getValue(278005), 106, 0, 0, 1, 1, 28);
		m_freeFrushLabel.depth = 4;
		m_frushBtn.setDepth(2);
		m_frushBtn.styleName = "ButtonOrange";
		m_frushBtn.onClick = new UIEventListener.VoidDelegate(OnClickFrush);
		UICreate.createRedPoint(m_frushBtn.gameObject, "SmashEggBtn", 68, 20).depth = 4;

		m_btnGo = UICreate.createGameObject(m_frushBtn.gameObject, 0f, 0f, 0f);
		UICreate.createLabelType(m_btnGo, LanUtil.getValue(278010), 107, -215, 0, 1, 1, 24).depth = 4;
		// Cost colour is [3c646e] when m_freeCount is affordable and [ff1400] when it is not.
		// UpdataCost applies the same rule on later refreshes.
		if (MoneyConfig.isEnoughMoney(m_manager.m_smashData.m_freeCount, 3))
		{
			m_moneyFBtn = UICreate.createLabelType(m_btnGo, string.Format(LanUtil.getValue(278004), "[3c646e]" + m_manager.m_smashData.m_freeCount), 101, -117, 0, 1, 1, 22);
		}
		else
		{
			m_moneyFBtn = UICreate.createLabelType(m_btnGo, string.Format(LanUtil.getValue(278004), "[ff1400]" + m_manager.m_smashData.m_freeCount), 101, -117, 0, 1, 1, 22);
		}
		m_moneyFBtn.depth = 4;
		UICreate.createUISprite(m_btnGo, "money_3", -146f, 0f, null, null).depth = 3;

		// The initial refresh runs last because these methods write into the buttons, labels and
		// shuoming sprite made above.
		UpdateData();
		UpdataCostMoneyButton();
		UpdataCost();
		UpdateTimeHit();
		FreedTip();
	}

	private void ShowNull(GameObject go)
	{
	}

	private void OnclickBuy(GameObject obj)
	{
		// Shows the shade and sends s_hitAllEgg only when the all-egg cost is affordable.
		// Otherwise it opens the charge prompt with that cost cast to int.
		if (MoneyConfig.isEnoughMoney(m_manager.ReturnCostCount(), 3))
		{
			m_goShade.SetActive(true);
			SendMessge();
		}
		else
		{
			ChargePromptWindow.getInstance().ShowWindow((int)m_manager.ReturnCostCount(), 1, null);
		}
	}

	private void SendMessge()
	{
		AppFacade.getInstance().SendNotification("s_hitAllEgg");
	}

	private void OnClickFrush(GameObject obj)
	{
		// A pending free refresh is used before a paid one. The paid refresh costs m_freeCount,
		// the same value UpdataCost shows on the button.
		if (m_manager.m_smashData.m_freeFrush > 0)
		{
			AppFacade.getInstance().SendNotification("s_smashCDfree");
		}
		else if (MoneyConfig.isEnoughMoney(m_manager.m_smashData.m_freeCount, 3))
		{
			AppFacade.getInstance().SendNotification("s_smashCDMoney");
		}
		else
		{
			ChargePromptWindow.getInstance().ShowWindow(m_manager.m_smashData.m_freeCount, 1, null);
		}
	}

	private int ReTurnDeth()
	{
		return BaseHoliDayWindow.instance.getParentDepth();
	}

	private void OnCommper(GameObject obj)
	{
	}

	/// <summary>
	/// Full refresh: all three lists, the history and the tab red point.
	/// </summary>
	public void UpdateData()
	{
		UpdataRightDown();
		UpdataLeft();
		UpDataRightUp();
		UpdateItem(m_manager.m_smashData.m_historyList);
		BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.smashegg, OperationManager.GetInstance().getAllRed());
	}

	public void UpdateHistory()
	{
		UpdateItem(m_manager.m_smashData.m_historyList);
	}

	/// <summary>
	/// Partial refresh of the left eggs, the right-down list, both buttons, the free timer and its
	/// tip, and the red point. The right-up list is left as it is.
	/// </summary>
	public void UpdateOther()
	{
		UpdataLeft();
		UpdataRightDown();
		UpdataCostMoneyButton();
		UpdataCost();
		UpdateTimeHit();
		FreedTip();
		BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.smashegg, OperationManager.GetInstance().getAllRed());
	}

	public void UpdataLeft()
	{
		if (m_dragLeftList != null)
		{
			// Rebuilds the egg cells and keeps them for the effect methods. Nothing happens if the
			// left panel was never built.
			m_cellLeftList = DragNewSet.CreateDragList<SmashLeftCell>(m_dragLeftList, 4, 172, 133, "", m_manager.ReturnSmashLeftInfo().ToArray().ToList<object>(), null);
		}
	}

	public void UpDataRightUp()
	{
		if (m_dragRightUp != null)
		{
			DragNewSet.CreateDragList<SmashRightTopCell>(m_dragRightUp, 20, 90, 90, "", m_manager.m_smashData.m_listItem.ToArray().ToList<object>(), null);
		}
	}

	public void UpdataRightDown()
	{
		if (m_dragRightDown != null)
		{
			DragNewSet.CreateDragList<SmashRightDownCell>(m_dragRightDown, 1, 137, 430, "", OperationManager.GetInstance().ReturnSmashRightDown().ToArray().ToList<object>(), null);
		}
	}

	public void UpdataCostMoneyButton()
	{
		Money = m_manager.ReturnCostCount();
		// A cost whose int part is 0 (for example 0.4) shows the plain label and hides the cost
		// group. Otherwise the button text is cleared and the cost is shown, in [ff1400] when it
		// is not affordable.
		if ((int)Money == 0)
		{
			m_buyCost.setText(LanUtil.getValue(278003));
			if (m_buyGo != null)
			{
				m_buyGo.SetActive(false);
			}
		}
		else
		{
			m_buyCost.setText("");
			if (m_buyGo != null)
			{
				m_buyGo.SetActive(true);
			}
			if (MoneyConfig.isEnoughMoney(Money, 3))
			{
				m_moneyCost.text = m_manager.ReturnCostCount().ToString();
			}
			else
			{
				m_moneyCost.text = "[ff1400]" + m_manager.ReturnCostCount().ToString();
			}
		}
	}

	public void UpdataCost()
	{
		if (m_frushBtn != null)
		{
			// With a free refresh pending, only the free label shows. Otherwise the paid text and
			// the cost group show, coloured by whether m_freeCount is affordable.
			if (m_manager.m_smashData.m_freeFrush > 0)
			{
				m_freeFrushLabel.gameObject.SetActive(true);
				m_frushBtn.setText("");
				m_btnGo.SetActive(false);
			}
			else
			{
				m_freeFrushLabel.gameObject.SetActive(false);
				m_frushBtn.setText(LanUtil.getValue(310633));
				m_btnGo.SetActive(true);
				if (MoneyConfig.isEnoughMoney(m_manager.m_smashData.m_freeCount, 3))
				{
					m_moneyFBtn.text = string.Format(LanUtil.getValue(278004), "[3c646e]" + m_manager.m_smashData.m_freeCount);
				}
				else
				{
					m_moneyFBtn.text = string.Format(LanUtil.getValue(278004), "[ff1400]" + m_manager.m_smashData.m_freeCount);
				}
			}
		}
	}

	public void UpdateTimeHit()
	{
		// m_freeTime uses the same seconds scale as m_closeTime. The timer is built once and
		// re-initialised with Init on later calls. A zero free time hides it, while a time that is
		// set but already past leaves the timer as it was.
		if (m_manager.m_smashData.m_freeTime > 0L)
		{
			long remainTime = m_manager.m_smashData.m_freeTime - TimeUtil.getNowTick() / 1000L;
			if (remainTime > 0L)
			{
				if (m_timeHitDown == null)
				{
					TimeCountDown.m_titleType = 116;
					m_timeHitDown = UICreate.CreateTimeCountDowm(shuoming.gameObject, "time", (int)remainTime + 1, 0, 0, 1, 20, null);
					m_timeHitDown.setDeth(5);
					m_timeHitDown.setLocation(240, 0);
					m_timeHitDown.setColor(Color.red);
				}
				else
				{
					m_timeHitDown.Init((int)remainTime, 1, null);
					m_timeHitDown.gameObject.SetActive(true);
				}
			}
		}
		else if (m_timeHitDown != null)
		{
			m_timeHitDown.gameObject.SetActive(false);
		}
	}

	public void FreedTip()
	{
		// The tip label is made on the first call; after that, its text follows whether a free
		// time is set.
		if (m_freeTip == null)
		{
			m_freeTip = UICreate.createLabelType(shuoming.gameObject, "", 107024, 0, 0, 1, 1, 20);
			m_freeTip.pivot = UIWidget.Pivot.Left;
			m_freeTip.transform.localPosition = new Vector3(26f, 0f);
		}
		if (m_manager.m_smashData.m_freeTime > 0L)
		{
			m_freeTip.text = LanUtil.getValue(278000);
		}
		else
		{
			m_freeTip.text = LanUtil.getValue(278001);
		}
	}

	public void UpdataTimeEnd()
	{
	}

	private void doEndTime()
	{
		// End-timer callback. It hides the finished countdown and, if a tip label exists, sets the
		// closed text.
		if (m_timeEndDown != null)
		{
			m_timeEndDown.gameObject.SetActive(false);
		}
		if (m_timeTip != null)
		{
			m_timeTip.text = LanUtil.getValue(275010);
		}
	}

	private void ShowRewardPanel()
	{
		// Closes the shade, then fills the shared SmashEggRewards instance with the current data
		// and refreshes the red point.
		m_goShade.SetActive(false);
		if (m_view == null)
		{
			m_view = SmashEggRewards.getInstance();
		}
		m_view.SetData(m_manager.m_smashData);
		BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.smashegg, OperationManager.GetInstance().getAllRed());
	}

	private void UpdateItem(List<string> datas)
	{
	}

	public void PlayerALLEffect()
	{
		// Plays the break effect on every left cell, then schedules the reward panel and the
		// s_boardSmashEgg notification.
		if (m_cellLeftList != null)
		{
			for (int i = 0; i < m_cellLeftList.Count; i++)
			{
				SmashLeftCell cell = m_cellLeftList[i] as SmashLeftCell;
				cell.CreatEffect();
			}
		}
		// Unity's Invoke finds these methods by name. Renaming ShowRewardPanel or SendBorad breaks
		// the call without any compile error.
		Invoke("ShowRewardPanel", 0f);
		Invoke("SendBorad", 0f);
	}

	public void PlayerOneEffect(int index)
	{
		// Expects UpdataLeft to have filled m_cellLeftList. Only the first cell whose m_index
		// matches plays; if no cell matches, no reward panel or notification is scheduled.
		for (int i = 0; i < m_cellLeftList.Count; i++)
		{
			SmashLeftCell cell = m_cellLeftList[i] as SmashLeftCell;
			if (cell.m_data.m_index == index)
			{
				cell.CreatEffect();
				Invoke("ShowRewardPanel", 0f);
				Invoke("SendBorad", 0f);
				return;
			}
		}
	}

	private void SendBorad()
	{
		AppFacade.getInstance().SendNotification("s_boardSmashEgg");
	}

	public void ShardeGo()
	{
		m_goShade.SetActive(true);
	}

    protected void OnUpdate()
    {
		if (StartCJ == true)
		{
			m_grid.transform.Translate(new Vector3(0f, 0.0003f, 0f));
			if (m_grid.transform.localPosition.y > listConut)
			{
				m_grid.transform.localPosition = new Vector3(0f, 0f);
			}
		}
    }

	private void showDesView(GameObject go)
	{
		// m_fieldDes is reused across opens. Only its m_des is overwritten with the current
		// description before the menu opens.
		m_fieldDes.m_des = m_manager.m_smashDes;
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, m_fieldDes));
	}
	private RuleData m_fieldDes = new RuleData();
	private bool StartCJ = false;
}
