/*
 * Builds the welfare window: a vertical tab column beside four content panels, plus an online
 * bonus panel when that function is open, with only the sign-in panel visible at first. OnStart
 * stores the window in the static instance, builds the UI and registers a WelfareMediator. The
 * mediator's update calls land on the public updata methods, each refreshing one panel from
 * WelfareManager data, and destroy undoes the registration. OnClickTab keeps tab selection and
 * panel visibility in step and asks the server for gift pack or prayer data when those tabs are
 * chosen.
 */
using System.Collections.Generic;
using msg;
using UnityEngine;

namespace AssemblyCSharp
{
	public class WelfareWindow : Window
	{
		//福利界面中介者引用
		public WelfareMediator mediator;

		/// <summary>
		/// Set in OnStart and cleared in destroy.
		/// </summary>
		public static WelfareWindow instance;

		private CustomInlayButton btnSign;
		private CustomInlayButton btnPray;
		private CustomInlayButton btnGradereward;
		private CustomInlayButton btnExchangePackage;
		private CustomInlayButton btnOnlineBonus;

		public DaySignPanel DaySignPanel;
		public GraderewardPanel GraderewardPanel;
		public PrayPanel PrayPanel;
		public ExchangePackagePanel ExchangePackagePanel;

		/// <summary>
		/// Stays true from OnStart until the first click on the grade reward tab, so the gift pack
		/// request is sent once per window opening.
		/// </summary>
		private bool isnewopen;

		/// <summary>
		/// Static copy of the parent depth, refreshed each time initUI runs.
		/// </summary>
		public static int depth;

		public WelfareWindow()
		{
		}

		protected override void OnStart()
		{
			isnewopen = true;
			instance = this;
			setSize(1000, 530);

			initUI();
			// The mediator is registered only after initUI, so the notifications it routes find
			// the panels already built.
			mediator = new WelfareMediator(this);
			AppFacade.getInstance().RegisterMediator(mediator);
		}

		protected void initUI()
		{
			//初始化面版当前层码
			depth = getParentDepth();
			var tabcontainer = UICreate.createGameObject(content, 0, 0);
			tabcontainer.transform.name = "TabContainer";

			var tabContainer_g = UICreate.createRect(tabcontainer, -575, 27, 215, 500);

			// The prefab supplies the grid that holds the tabs; the grid's child list is cleared
			// so only the tab buttons added below are arranged.
			var tabGo = GameObject.Instantiate(AssetMgr.Load("UI/Prefab/Qianjiangtangtablelct", typeof(GameObject)) as GameObject);

			var tabTransform = tabGo.transform;
			var subGrid = AfterLaunchUtil.AddPanelChild(tabContainer_g, tabTransform);
			var subit = subGrid.GetComponent<UIGrid>();
			subit.arrangement = UIGrid.Arrangement.Vertical;
			subit.children.Clear();

			// Each tab repeats one pattern: a CustomInlayButton for the selected look, a
			// GameObject whose name OnClickTab matches, a click handler, hover and press tint
			// handlers, then a background sprite and a label. The sign tab starts selected.
			btnSign = new CustomInlayButton();
			btnSign.init(0, 0, 215, 100, "qiandaotab", 1);
			var btn1 = UICreate.createGameObject(tabcontainer, 0, 0, 2);
			btn1.name = "btnSign";
			subit.AddChild(btn1.transform);
			// The lambda captures btn1, so OnClickTab receives the tab's own GameObject.
			EventDelegate.Add(btn1.GetComponent<UIButton>().onClick, () => { OnClickTab(btn1); });
			btn1.AddComponent<UIEventListener>().onHover = onHover;
			btn1.AddComponent<UIEventListener>().onPress = onPress;
			var btnSignContainer = UICreate.createGameObject(btn1);
			var btnSignBg = UICreate.createUISprite(btnSignContainer, "choose_left", 0, 0);
			btnSign.init(btnSignContainer, btnSignBg);
			btnSign.Label = UICreate.createLabelType(btnSignContainer, LanUtil.getValue(223034), 3, 35, 0, 1, 1, 22);
			btnSign.Selected = true;

			btnPray = new CustomInlayButton();
			btnPray.init(0, 0, 215, 100, "qiandaotab", 1);
			var btn2 = UICreate.createGameObject(tabcontainer, 0, 0, 2);
			btn2.name = "btnPray";
			subit.AddChild(btn2.transform);
			EventDelegate.Add(btn2.GetComponent<UIButton>().onClick, () => { OnClickTab(btn2); });
			btn2.AddComponent<UIEventListener>().onHover = onHover;
			btn2.AddComponent<UIEventListener>().onPress = onPress;
			var btnPrayContainer = UICreate.createGameObject(btn2);
			var btnPrayBg = UICreate.createUISprite(btnPrayContainer, "choose_left", 0, 0);
			btnPray.init(btnPrayContainer, btnPrayBg);
			btnPray.Label = UICreate.createLabelType(btnPrayContainer, LanUtil.getValue(223036), 3, 85, 40, 1, 1, 22);
			// The effect holder starts inactive under the tab, and the button keeps it as
			// effectContainer.
			var btnPrayGO = new GameObject("btnPrayEffect");
			NGUITools.SetActive(btnPrayGO, false);
			btnPrayGO.transform.parent = btnPrayContainer.transform;
			btnPrayGO.transform.localPosition = new Vector3(-20, 17);
			btnPrayGO.transform.localScale = new Vector3(0.8f, 0.8f);
			btnPray.effectContainer = btnPrayGO;
			// The prayer tab is active only when the Supplicate function is open. The exchange and
			// online bonus tabs follow the same rule below; the grade reward tab has no such
			// check.
			btn2.SetActive(FunctionManager.GetInstance().IsOpenedFunction("Supplicate"));

			btnGradereward = new CustomInlayButton();
			btnGradereward.init(0, 0, 215, 100, "qiandaotab", 1);
			var btn3 = UICreate.createGameObject(tabcontainer, 0, 0, 2);
			btn3.name = "btnGradereward";
			subit.AddChild(btn3.transform);
			EventDelegate.Add(btn3.GetComponent<UIButton>().onClick, () => { OnClickTab(btn3); });
			btn3.AddComponent<UIEventListener>().onHover = onHover;
			btn3.AddComponent<UIEventListener>().onPress = onPress;
			var btnGraderewardContainer = UICreate.createGameObject(btn3);
			var btnGraderewardBg = UICreate.createUISprite(btnGraderewardContainer, "choose_left", 0, 0);
			btnGradereward.init(btnGraderewardContainer, btnGraderewardBg);
			btnGradereward.Label = UICreate.createLabelType(btnGraderewardContainer, LanUtil.getValue(223035), 3, 85, 40, 1, 1, 22);
			var btnGraderewardGO = new GameObject("btnGraderewardEffect");
			NGUITools.SetActive(btnGraderewardGO, false);
			btnGraderewardGO.transform.parent = btnGraderewardContainer.transform;
			btnGraderewardGO.transform.localPosition = new Vector3(-20, 17);
			btnGraderewardGO.transform.localScale = new Vector3(0.8f, 0.8f);
			btnGradereward.effectContainer = btnGraderewardGO;

			btnExchangePackage = new CustomInlayButton();
			btnExchangePackage.init(0, 0, 215, 100, "qiandaotab", 1);
			var btn4 = UICreate.createGameObject(tabcontainer, 0, 0, 2);
			btn4.name = "btnExchangePackage";
			subit.AddChild(btn4.transform);
			EventDelegate.Add(btn4.GetComponent<UIButton>().onClick, () => { OnClickTab(btn4); });
			btn4.AddComponent<UIEventListener>().onHover = onHover;
			btn4.AddComponent<UIEventListener>().onPress = onPress;
			var btnExchangeContainer = UICreate.createGameObject(btn4);
			var btnExchangeBg = UICreate.createUISprite(btnExchangeContainer, "choose_left", 0, 0);
			btnExchangePackage.init(btnExchangeContainer, btnExchangeBg);
			btnExchangePackage.Label = UICreate.createLabelType(btnExchangeContainer, LanUtil.getValue(223037), 3, 85, 40, 1, 1, 22);
			var btnExchangeGO = new GameObject("btnExchangeEffect");
			NGUITools.SetActive(btnExchangeGO, false);
			btnExchangeGO.transform.parent = btnExchangeContainer.transform;
			btnExchangeGO.transform.localPosition = new Vector3(-20, 17);
			btnExchangeGO.transform.localScale = new Vector3(0.8f, 0.8f);
			btnExchangePackage.effectContainer = btnExchangeGO;
			btn4.SetActive(FunctionManager.GetInstance().IsOpenedFunction("LiBaoDuiHuan"));

			btnOnlineBonus = new CustomInlayButton();
			btnOnlineBonus.init(0, 0, 215, 100, "qiandaotab", 1);
			var btn5 = UICreate.createGameObject(tabcontainer, 0, 0, 2);
			btn5.name = "btnOnlineBonus";
			subit.AddChild(btn5.transform);
			EventDelegate.Add(btn5.GetComponent<UIButton>().onClick, () => { OnClickTab(btn5); });
			btn5.AddComponent<UIEventListener>().onHover = onHover;
			btn5.AddComponent<UIEventListener>().onPress = onPress;
			var btnOnlineContainter = UICreate.createGameObject(btn5);
			var btnOnlineBonusBg = UICreate.createUISprite(btnOnlineContainter, "choose_left", 0, 0);
			btnOnlineBonus.init(btnOnlineContainter, btnOnlineBonusBg);
			btnOnlineBonus.Label = UICreate.createLabelType(btnOnlineContainter, LanUtil.getValue(223038), 3, 85, 40, 1, 1, 22);
			var btnOnlineGO = new GameObject("btnOnlineBonusEffect");
			NGUITools.SetActive(btnOnlineGO, false);
			btnOnlineGO.transform.parent = btnOnlineContainter.transform;
			btnOnlineGO.transform.localPosition = new Vector3(-20, 17);
			btnOnlineGO.transform.localScale = new Vector3(0.75f, 0.75f);
			btnOnlineBonus.effectContainer = btnOnlineGO;
			btn5.SetActive(FunctionManager.GetInstance().IsOpenedFunction("OnlineBonus"));

			subGrid.GetComponent<UIGrid>().repositionNow = true;
			subGrid.AddComponent<UIDragScrollView>();
			// Soft clipping is added only when more than five children are registered in the grid.
			if (subit.children.Count > 5)
			{
				subit.gameObject.AddComponent<UIPanel>().clipping = UIDrawCall.Clipping.SoftClip;
			}

			// Each red point adds a marker on its tab and enables that tab's button only while the
			// matching function is open.
			if (RedPointManager.HaveRedPoint((int)RedPointState.GRADEWARD))
			{
				var go = UICreate.createFunctionOpen(70);
				go.transform.parent = btn3.transform;
				go.transform.localPosition = new Vector3(80, 25, 0);
				btn3.GetComponent<UIButton>().enabled = FunctionManager.GetInstance().IsOpenedFunction("LevelPack");
			}

			if (RedPointManager.HaveRedPoint((int)RedPointState.QIYUAN))
			{
				var go = UICreate.createFunctionOpen(70);
				go.transform.parent = btn2.transform;
				go.transform.localPosition = new Vector3(80, 25, 0);
				btn2.GetComponent<UIButton>().enabled = FunctionManager.GetInstance().IsOpenedFunction("Supplicate");
			}

			if (RedPointManager.HaveRedPoint((int)RedPointState.ONLINE_BONUS))
			{
				var go = UICreate.createFunctionOpen(70);
				go.transform.parent = btn5.transform;
				go.transform.localPosition = new Vector3(80, 25, 0);
				btn5.GetComponent<UIButton>().enabled = FunctionManager.GetInstance().IsOpenedFunction("OnlineBonus");
			}

			// Every panel follows the same order: attach to content, setPanels, createUI at the
			// shared offset, Initdata from current manager data, then AddDSChild sets its
			// visibility.
			DaySignPanel = UICreate.create<DaySignPanel>(content);
			DaySignPanel.setPanels();
			DaySignPanel.createUI(content, new Vector3(-8, 12));
			DaySignPanel.Initdata();
			AddDSChild(DaySignPanel.gameObject);

			GraderewardPanel = UICreate.create<GraderewardPanel>(content);
			GraderewardPanel.setPanels();
			GraderewardPanel.createUI(content, new Vector3(-8, 12));
			GraderewardPanel.Initdata();
			AddDSChild(GraderewardPanel.gameObject);

			PrayPanel = UICreate.create<PrayPanel>(content);
			PrayPanel.setPanels();
			PrayPanel.createUI(content, new Vector3(-8, 12));
			PrayPanel.Initdata();
			AddDSChild(PrayPanel.gameObject);

			ExchangePackagePanel = UICreate.create<ExchangePackagePanel>(content);
			ExchangePackagePanel.setPanels();
			ExchangePackagePanel.createUI(content, new Vector3(-8, 12));
			ExchangePackagePanel.Initdata();
			AddDSChild(ExchangePackagePanel.gameObject);

			if (FunctionManager.GetInstance().IsOpenedFunction("OnlineBonus"))
			{
				var onlineBonusPanel = UICreate.create<OnlineBonusPanel>(content);
				onlineBonusPanel.setPanels();
				onlineBonusPanel.createUI(content, new Vector3(-8, 12));
				onlineBonusPanel.Initdata();
				AddDSChild(onlineBonusPanel.gameObject);

				GameObject.DestroyImmediate(btn5.gameObject);
			}
			else GameObject.DestroyImmediate(btn5.gameObject);
		}

		//加进页签的页: 开窗时只显示签到页 (与选中的签到页签一致)
		private void AddDSChild(GameObject go)
		{
			go.SetActive(go == DaySignPanel.gameObject);
		}

		//页签按下 (悬停同) 时压暗底图, 同 CustomInlayButton 的点击遮罩
		private void onHover(GameObject go, bool state)
		{
			onPress(go, state);
		}

		private void onPress(GameObject go, bool state)
		{
			// 186/255 is about 0.73 per channel; releasing restores white.
			go.GetComponentInChildren<UISprite>().color = state ? new Color(186f / 255f, 186f / 255f, 186f / 255f) : Color.white;
		}

		protected override void OnLaterStart()
		{
			base.OnLaterStart();
		}

		private void OnClickTab(GameObject go)
		{
			// Any running prayer effect is cleared before switching tabs.
			PrayPanel.DestroyEffe();
			var name = go.transform.name;
			// Selection and visibility both compare the clicked object's name, so the names given
			// in initUI must match these strings exactly.
			btnSign.Selected = name == "btnSign";
			btnPray.Selected = name == "btnPray";
			btnGradereward.Selected = name == "btnGradereward";
			btnExchangePackage.Selected = name == "btnExchangePackage";
			DaySignPanel.gameObject.SetActive(name == "btnSign");
			GraderewardPanel.gameObject.SetActive(name == "btnGradereward");
			PrayPanel.gameObject.SetActive(name == "btnPray");
			ExchangePackagePanel.gameObject.SetActive(name == "btnExchangePackage");
			// The grade reward tab requests gift pack info only on its first click after opening.
			// The prayer tab requests prayer info on every click, and the other tabs send nothing.
			if (name == "btnGradereward")
			{
				if (isnewopen)
				{
					AppFacade.getInstance().SendNotification("sgetGiftPackInfo");
					isnewopen = false;
				}
			}
			else
			{
				if (name == "btnPray") AppFacade.getInstance().SendNotification("sgetSupplicate");
			}
		}

		public override void destroy()
		{
			// Clears the static reference and tears down the window, then removes the mediator so
			// later notifications no longer reach it.
			instance = null;
			base.destroy();
			AppFacade.getInstance().RemoveMediator(WelfareMediator.NAME);
		}

		public void updatasigndata()
		{
			// Called from WelfareMediator; returns quietly if the panel has not been built.
			if (DaySignPanel == null) return;
			DaySignPanel.Initdata();
		}

		public void updataGraderewarddata()
		{
			if (GraderewardPanel == null) return;
			GraderewardPanel.Initdata();
		}

		public void updataPraydata()
		{
			if (PrayPanel == null) return;
			PrayPanel.Initdata();
		}

		public void PlayPrayeffect(int i)
		{
			if (PrayPanel == null) return;
			// i is the prayer kind sent by WelfareProxy: 1 after a copper prayer, 2 after an
			// experience prayer.
			PrayPanel.PlayEffe(i);
		}

		public void ShowTip(List<EquipVO> list)
		{
			// Shows the detail of the first entry only, so the list must be non-null and
			// non-empty.
			ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, list[0]);
		}
	}
}
