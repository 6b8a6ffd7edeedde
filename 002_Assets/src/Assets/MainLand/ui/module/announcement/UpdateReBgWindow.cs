/*
 * Builds and runs the background-download reward popup: a pause/resume button, a progress bar, a
 * grid of reward items and a claim button. OnStart builds the UI first and then registers a
 * mediator, which forwards notifications to refreshState and rInfo; destroy removes the mediator
 * and both timers. A frame timer shows progress read from UpdateResourceBackground's static
 * fields, and a time callback samples how much was downloaded since its last run. Both timers are
 * removed once the download reaches 100% or there is nothing to download. The claim only goes out
 * as the "sResourceRewardGet" notification, and only when the download is finished or empty.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class UpdateReBgWindow : BaseTipsWindow
{
	StyleProgressBar bar;
	Button pauseBtn;
	Button rewardBtn;
	AssemblyCSharp.UpdateReBgMediaor mediaor;
	UISprite bg1;
	Image bg2;
	UpdateReManager m_maneger;
	UnityEngine.GameObject m_dragRewardList;
	UIGrid m_gridReward;
	UILabel m_currentTip;
	UISprite m_redpotGo;
	float currentLoad;
	private int downSpeed = 0;
	private float currentLoaderSize = 0;
	protected override void OnStart ()
	{
		initUI ();
		mediaor = new AssemblyCSharp.UpdateReBgMediaor (this);
		AssemblyCSharp.AppFacade.getInstance ().RegisterMediator (mediaor);
	}

	protected override void OnLaterStart()
	{
		base.OnLaterStart ();
		this.transform.localScale = Vector3.one;
	}

	protected void initUI ()
	{
		updateReaderQ (3510);
		m_maneger = UpdateReManager.GetInstance ();
		//背景图片
		bg2 = UICreate.createImage(gameObject,UrlManager.GetImagesPath("bg/Jz_bg.jpg"),0,-5,712,410);
		bg2.name = "bg2";
		bg2.enable = false;
		bg2.onLoadComplete = OnLoadCommper;
		bg2.setDepth(0);
		pauseBtn = UICreate.createButton(gameObject, "button", 0, 0, 154, 56, 28);
		pauseBtn.setLocation(-85,-170,-10);
		pauseBtn.styleName = "ButtonAutono";
		pauseBtn.name = "pauseBtn";
		pauseBtn.setDepth(1);
		pauseBtn.onClick = onPauseClickHandler;

		// Gives the pause button its own UIPanel three depth steps above the parent panel, so it
		// draws over the rest of the window. This requires the parent to carry a UIPanel, as
		// GetDeth reads it.
		pauseBtn.gameObject.AddComponent<UIPanel> ().depth = GetDeth () + 3;

		if (pauseBtn != null)
		{
			// If the download is finished, or there is nothing to download, the button is greyed
			// and shows the finished text. Otherwise its label says whether a click will pause or
			// resume.
			if (AutoUpdateUtil.isUpdatingBgOver || UpdateResourceBackground.totalSize == 0)
			{
				pauseBtn.SetBtnGray (true);
				pauseBtn.changeLabelColor (new Color (0.50980395f, 0.50980395f, 0.50980395f));
				pauseBtn.setText (LanUtil.getValue ("279004"));
			}
			else
			{
				if (AutoUpdateUtil.isUpdatingBg)
				{
					pauseBtn.setText (LanUtil.getValue ("279002"));
				}
				else
				{
					pauseBtn.setText (LanUtil.getValue ("279003"));
				}
			}
		}

		// The bar is spanned across the 710-wide background. Its foreground starts at -355, the
		// left edge, so the value 0 to 100 fills from the left.
		if (bar == null)
		{
			bar = UICreate.create<StyleProgressBar> (gameObject, 0, 0, 0);
			bar.styleName = "ProgressBarDownLoad";
			bar.setBgSize(710, 5);
			bar.setFgSize(710, 4);
			bar.setMax(100);
			bar.setText("");
			bar.setLocation(0,-130);
			bar.setFgPosition(-355, 0);
			bar.setDepth (1);
			bar.setEffectColor(new Color32(130, 70, 10, 255));
			bar.setLabelPosition(new Vector3(355f, 15f, 0f));
			bar.setLabelPivot(UIWidget.Pivot.Right);
		}

		m_currentTip = UICreate.createLabelType(gameObject, LanUtil.getValue("279001"), 116, -170, -35, 1, 1, 20);
		// rewardBtn is not yet created here, so refreshState stops at its null guard. The full
		// state is applied later, when the server's answer arrives as "RupdateState".
		refreshState();

		// A vertically scrolling panel holds the reward grid: up to 10 icons per row, 90 units
		// apart, one per entry parsed from the "downres" config.
		m_dragRewardList = UICreate.initDragPanel (gameObject.transform, "", new Vector4 (250, 0, 700, 70), PopupUtil.getNewDepth (), true, null, UIScrollView.Movement.Vertical);
		m_dragRewardList.transform.localPosition = new Vector3 (-250, -85);
		m_gridReward = UICreate.create<UIGrid> (m_dragRewardList, 0, 0, 0);
		m_gridReward._maxPerLine = 10;
		m_gridReward.cellWidth = 90;
		ToolVO vo = null;
		for (int i = 0; i < m_maneger.m_listGet.Count; i++)
		{
			vo = MoreUtil.PackVo (m_maneger.m_listGet [i].m_itemId);
			vo.counts = m_maneger.m_listGet [i].m_itemCount;
			PackImage pack = UICreate.create<PackImage> (m_gridReward.gameObject, 0, 0, 0);
			pack.Value = vo;
			pack.cellType = PackConfig.cellClickType.DEFAULT;
			pack.ChangeItemFramSize (62, 62);
		}
		m_gridReward.Reposition ();
		rewardBtn = UICreate.createButton (gameObject, "button", 0, 0, 154, 56, 28);
		rewardBtn.setLocation (85, -170, -10);
		rewardBtn.styleName = "ButtonOrange";
		rewardBtn.name = "rewardBtn";
		rewardBtn.setDepth (1);
		rewardBtn.onClick = onRewardClickHandler;

		m_redpotGo = UICreate.createUISprite(rewardBtn.gameObject, "hongdian", 70, 20);
		m_redpotGo.depth = 3;
		m_redpotGo.gameObject.SetActive(false);

		// m_noGetReward is true only after the server has reported the reward as unclaimed. Until
		// then, the button shows the already-claimed text and stays disabled.
		if (m_maneger.m_noGetReward)
		{
			rewardBtn.setText (LanUtil.getValue ("109307"));
		}
		else
		{
			rewardBtn.setText (LanUtil.getValue ("109426"));
			rewardBtn.SetBtnGray (true);
			pauseBtn.changeLabelColor (new Color (0.50980395f, 0.50980395f, 0.50980395f));
			rewardBtn.enable = false;
		}

		FrameTimerManager.getInstance ().add (5, 0, onFrame);
		TimeManager.add (onTime);

		// Asks the proxy, through UpdateReCommand, for the reward state. The answer sets
		// UpdateReManager.m_noGetReward and returns as "RupdateState".
		AppFacade.getInstance ().SendNotification ("sResourceRewardState");
	}

	private void CloseWindow(GameObject go)
	{
		destroy ();
	}

	private void onTime()
	{
		// The bytes added since the previous onTime call. For example, 5120 then 6144 gives a
		// downSpeed of 1024.
		downSpeed = (int)(UpdateResourceBackground.currentSize - currentLoaderSize);
		currentLoaderSize = UpdateResourceBackground.currentSize;
	}

	private void onRewardClickHandler (GameObject go)
	{
		if (m_maneger.m_noGetReward == false)
			return;

		// While a download is still running, a click only shows a floating message and sends no
		// claim.
		if (AutoUpdateUtil.isUpdatingBgOver || UpdateResourceBackground.totalSize == 0)
		{
			AppFacade.getInstance ().SendNotification ("sResourceRewardGet");
		}
		else
		{
			FloatTextControl.Show(LanUtil.getValue(279007));
		}
	}

	private void onPauseClickHandler (GameObject go)
	{
		// Toggles the download. A click while downloading pauses it; any other click marks the
		// load as user-started and resumes it. The button is then redrawn to match.
		if (AutoUpdateUtil.isUpdatingBg)
		{
			UpdateResourceBackground.pauseToUpdate ();
		}
		else
		{
			AutoUpdateUtil.isClickLoad = true;
			UpdateResourceBackground.continueToUpdate (true);
		}
		refreshState ();
	}

	private void OnLoadCommper(GameObject obj)
	{

		// These elements are children of bg2, so they are created only after its image has loaded.
		UISprite closeBtn = UICreate.createUISprite (bg2.gameObject, "VIP_bg8_close", 330, 180, CloseWindow);
		closeBtn.depth = 1;
		UIAtlasImage leftLine1 = UICreate.createUIAtlasImage(bg2.gameObject,UrlManager.ModuleAtlasPath("Special","Jz_kuang"),-270,170,120,40);
		leftLine1.setDepth(1);
		UILabel label = UICreate.createLabelType(bg2.gameObject, LanUtil.getValue(LanUtil.getValue(310191)), 120, -270, 170, 1, 1, 25);
		UIAtlasImage leftLine2 = UICreate.createUIAtlasImage(bg2.gameObject,UrlManager.ModuleAtlasPath("Special","Jz_kuang"),-270,15,120,40);
		leftLine2.setDepth(1);
		UILabel label2 = UICreate.createLabelType(bg2.gameObject, LanUtil.getValue(LanUtil.getValue(310192)), 120, -270, 15, 1, 1, 25);
		UILabel descLabel = UICreate.createLabel (bg2.MainUITexture.gameObject, m_maneger.m_des, -330, 130, 100, 30, 23);
		descLabel.effectStyle = UILabel.Effect.None;
		descLabel.spacingY = 5;
		descLabel.transform.localPosition = new Vector3 (-330, 90);
		descLabel.depth = 3;
	}

	public void refreshState ()
	{
		if (pauseBtn == null) return;
		if (rewardBtn == null || bar == null)
			return;
		// When the download is done or empty, the pause button is disabled and the bar is set to
		// full. If the reward is still unclaimed, the red dot appears and the claim button is
		// enabled.
		if (AutoUpdateUtil.isUpdatingBgOver || UpdateResourceBackground.totalSize == 0)
		{
			pauseBtn.SetBtnGray (true);
			pauseBtn.changeLabelColor (new Color (0.50980395f, 0.50980395f, 0.50980395f));
			pauseBtn.setText (LanUtil.getValue ("279004"));
			pauseBtn.enable = false;
			if (m_maneger.m_noGetReward)
			{
				m_redpotGo.gameObject.SetActive (true);
				rewardBtn.enable = true;
			}
			bar.setValue (100);
		}
		else
		{
			pauseBtn.enable = true;
			if (AutoUpdateUtil.isUpdatingBg)
			{
				pauseBtn.setText (LanUtil.getValue ("279002"));
			}
			else
			{
				pauseBtn.setText (LanUtil.getValue ("279003"));
			}
		}
	}

	public void rInfo()
	{
		FloatTextControl.Show (LanUtil.getValue (279008));
		destroy ();
	}

	/// <summary>
	/// Runs on the frame timer set in initUI until the download completes or has no size.
	/// </summary>
	private void onFrame()
	{
		m_currentTip.text = LanUtil.getValue (279001);
		// A total of zero means there is nothing to download. The bar is shown full only when a
		// reward is waiting, and both timers stop.
		if (UpdateResourceBackground.totalSize == 0)
		{
			if (m_maneger.m_noGetReward)
			{
				bar.setValue (100);
				bar.setText ("(100%)");
			}
			FrameTimerManager.getInstance().remove(onFrame);
			TimeManager.remove (onTime);
			return;
		}
		bar.setValue ((int)UpdateResourceBackground.currentProgress);
		currentLoad = UpdateResourceBackground.currentSize + UpdateResourceBackground.loaderSize;
		// Sizes are divided by 1024 and rounded to two decimals. For example, currentSize 1536
		// plus loaderSize 512 gives 2048, which is shown as "2MB".
		bar.setText ((Math.Round (currentLoad / 1024f, 2) + "MB/" + Math.Round((UpdateResourceBackground.totalSize + UpdateResourceBackground.loaderSize) / 1024f, 2) + "MB")
		                                    + string.Format ("({0}%)", (int)UpdateResourceBackground.currentProgress));
		if (UpdateResourceBackground.currentProgress == 100)
		{
			downSpeed = 0;
			bar.setValue(100);
			refreshState();
			FrameTimerManager.getInstance().remove(onFrame);
			TimeManager.remove (onTime);
		}
	}

	/// <summary>
	/// Reads the depth of the UIPanel on the window's parent.
	/// </summary>
	private int GetDeth()
	{
		return transform.parent.GetComponent<UIPanel> ().depth;
	}

	/// <summary>
	/// Unregisters the mediator by its NAME and stops both timers, so no callbacks reach the
	/// destroyed window.
	/// </summary>
	public override void destroy ()
	{
		base.destroy ();
		AppFacade.getInstance ().RemoveMediator ("UpdateReBgMediaor");
		FrameTimerManager.getInstance().remove(onFrame);
		TimeManager.remove (onTime);
	}
}
