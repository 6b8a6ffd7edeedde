/*
 * Drives the pet growth tab. init() builds the widgets once through createUI, clears leftover
 * animation objects and asks for the selected pet's growth data. That data arrives in
 * setGrowUpValue, which fills the progress bar, cost labels, level panels and the four-entry title
 * list from the growth config. The grow button sends a promotion notification, and rGrowUpHandler
 * shows the result; on a level-up, playUpdateEffect and effect(true) start a chain of asset loads
 * and timed Invoke steps (loadMountsComplete, chengHaoAniComplete, loadlightenEffectDelay,
 * delayShowOther, delayHideImg) that reveal a newly reached title. isPlayOver blocks the button
 * while that chain runs, and dispose() releases widgets and bundles so a later init() rebuilds
 * from scratch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;
using UnityEngine;
public partial class PetGrowUp : MonoBehaviour, ITabbed
{
	
	/// <summary>
	/// Title-colour effect for the reached tier, loaded under effectName and placed at effectX;
	/// delayShowOther reveals it as the end point of the flying effect.
	/// </summary>
	private GameObject lightenEffectGo;
	
	
	
	private PetGrowUpItem currentGrowUpGO;
	
	private PetGrowUpItem nextGrowUpGO;
	
	/// <summary>
	/// Level-up effect shown over the progress bar; loaded on the first upgrade, then reused by
	/// toggling it off and on so it replays.
	/// </summary>
	private GameObject effectUpAni;
	
	/// <summary>
	/// Level-up text effect, created and replayed the same way as effectUpAni.
	/// </summary>
	private GameObject effectTxtUpAni;
	
	private ProgressBar growUpProgress;
	
	private Button growUpBtn;
	
	private int growUpValue;
	
	/// <summary>
	/// Material item ID for the current level, read from '&lt;level&gt;.needDanMedicineID'. While
	/// it is "0" the grow button shows an alert instead of sending a request, and the copper icon
	/// is hidden.
	/// </summary>
	private string needID = "0";
	
	private int needCount = 0;
	
	/// <summary>
	/// Growth data last passed to setGrowUpValue. Its growth_level keys every config lookup, so
	/// setMoney and the upgrade paths need setGrowUpValue to have run first. dispose sets it back
	/// to null.
	/// </summary>
	private PetGrowUpVO currentVO;
	
	private GameObject content;
	
	private GameObject imgConteng;
	
	private UILabel desLab;
	
	private MoneyLabel copperLab;
	
	/// <summary>
	/// Growth config read with keys '&lt;level&gt;.needGrowUpValue', '&lt;level&gt;.needMoney',
	/// '&lt;level&gt;.needDanMedicineID', '&lt;level&gt;.needDanMedicine' and the tier thresholds
	/// 'title.0' to 'title.3'.
	/// </summary>
	private Dictionary<string, object> growData;
	
	/// <summary>
	/// Auto-buy checkbox. Its state is copied to MountAndPetDataCenter.petGrowAutoBuy and restored
	/// from it on every setGrowUpValue; when it is checked, the grow request is sent without a gold
	/// confirmation.
	/// </summary>
	private CheckBox buySomething;
	
	private MoneyLabel moneylab;
	
	private UILabel moneyCost;
	
	private AssemblyCSharp.CustomInlayButton arrow_left;
	
	private AssemblyCSharp.CustomInlayButton arrow_right;
	
	/// <summary>
	/// Title list of four PetGrowUpVO cells, paged by moving its clip region and scroll transform
	/// in 290-unit steps.
	/// </summary>
	private DragList2 dragList;
	
	/// <summary>
	/// Guards createUI so init builds the widgets only once, until dispose resets it.
	/// </summary>
	private bool isCreate = false;
	
	private bool isDragEnable = false;
	
	private float barLocation = 0f;
	
	private int tempGrowUp = -1;
	
	/// <summary>
	/// Name of the title effect being loaded. effect() starts a new sequence only when the tier's
	/// name differs from it, and loadlightenEffectComplete clears it after use.
	/// </summary>
	private string effectName;
	
	/// <summary>
	/// X position for the fly and title effects: 200, or 495 for the top tier (index 3).
	/// </summary>
	private float effectX = 200f;
	
	private int totalValue;
	
	private UISprite bgs3;
	
	private UIAtlasSimpleBg rightfigure;
	
	private UIAtlasSimpleBg leftfigure;
	
	private UISprite bgs4;
	
	private PetMaterialPanel clickDescPanel;
	
	/// <summary>
	/// Title effects indexed by tier 0-3, matched against the 'title.&lt;i&gt;' thresholds in
	/// effect() and released in dispose.
	/// </summary>
	private List<string> effectNameList = new List<string>() { "GUI_chongWu_chengHao_green", "GUI_chongWu_chengHao_blue", "GUI_chongWu_chengHao_purple", "GUI_chongWu_chengHao_orange" };
	

	
	/// <summary>
	/// False while the level-up and title animation chain runs; sendGrowUpHandler ignores requests
	/// until it is true again.
	/// </summary>
	private bool isPlayOver = true;
	
	private GameObject flyEffectGo;
	
	/// <summary>
	/// Fly effect names indexed by currEffectIndex. createUI fills the list and dispose clears it,
	/// so a rebuild does not add the names twice.
	/// </summary>
	private List<string> flyEffectName = new List<string>();
	
	private GameObject growupButtonEffectGo;
	
	private GameObject growUpEffectGo;
	
	private GameObject progressLoadingUpGo;
	
	private GameObject chengzhangEffectGo;
	
	/// <summary>
	/// Set by a click that sends a request. Whichever of rGrowUpHandler, playUpdateEffect or
	/// setGrowUpValue runs first with chengzhangEffectGo loaded clears it and plays that effect for
	/// 0.8 s.
	/// </summary>
	private bool isGrowUpButtonClick = false;
	
	/// <summary>
	/// Model ID of the current pet, taken from the pet config key '&lt;petTypeID&gt;.modelID'; used
	/// as both the bundle path and the asset name for the model load.
	/// </summary>
	private string petModelName;
	
	private GameObject petModel;
	
	private GameObject lightenEffectAniGo;
	
	private Image growTxtImage;
	
	/// <summary>
	/// Every model name loaded so far, without duplicates, so dispose can release each bundle.
	/// </summary>
	private List<string> modelNameList = new List<string>();
	

	
	/// <summary>
	/// While true, the next level change fills the title list at once; after that, the list is
	/// refreshed only at the end of the title animation.
	/// </summary>
	private bool isFirstSetData = true;
	
	/// <summary>
	/// Number of tier thresholds the current level has reached (0-4); it chooses the title list
	/// page.
	/// </summary>
	private int growLvl = 0;
	
	/// <summary>
	/// Four cells for the title list, one per tier, each carrying the current level and its tier
	/// index.
	/// </summary>
	private List<object> tempValueList;
	
	/// <summary>
	/// Gold quote received through setPanelMoney; need_gold drives moneylab and the confirmation
	/// dialog.
	/// </summary>
	private Proto.Proto51400152 needMoney;
	
	/// <summary>
	/// Clip region X for each title list page: 144 plus 290 per page.
	/// </summary>
	private static float[] baseClipRegionX = new float[] { 144f, 434f, 724f, 1014f };
	
	/// <summary>
	/// Scroll X that pairs with each entry of baseClipRegionX. Each pair sums to 145 (144 + 1, 434
	/// - 289 and so on), so the page's content lines up under the clip window.
	/// </summary>
	private static float[] transPostionX = new float[] { 1f, -289f, -579f, -869f };
	
	/// <summary>
	/// Tier index of the title animation in progress. It stays -1 until effect() sets it, which
	/// happens before any load that reads it.
	/// </summary>
	private int currEffectIndex = -1;
	
	/// <summary>
	/// Names the object and resets its scale; init and dispose also reset isFirstSetData.
	/// </summary>
	private void Start()
	{
		name = "PetGrowUp";
		transform.localScale = Vector3.one;
		isFirstSetData = true;
	}

	
	/// <summary>
	/// Builds every widget and starts the four effect loads; init calls it while isCreate is false.
	/// </summary>
	private void createUI()
	{
		growData = MountEvolutionConfig.getGrowUpConfig();
		// Two panels share the window depth: content holds the controls, and imgConteng, set
		// slightly further back on z, holds the backgrounds and arrows.
		content = UICreate.createGameObject(gameObject, 0f, 0f, 0f);
		UIPanel contentPanel = content.AddComponent<UIPanel>();
		contentPanel.depth = CutePetWindow.depth;
		content.transform.localPosition = new Vector3(0f, 10.6f, 0f);
		
		imgConteng = UICreate.createGameObject(gameObject, 0f, 0f, 0f);
		UIPanel imgPanel = imgConteng.AddComponent<UIPanel>();
		imgPanel.depth = CutePetWindow.depth;
		imgConteng.transform.localPosition = new Vector3(0f, 0f, 0.1f);
		growUpBtn = UICreate.createButton(content, LanUtil.getValue("105429"), 620, -280, 154, 56, 28);
		growUpBtn.setSize(104, 52);
		growUpBtn.name = "growUpBtn";
		growUpBtn.onClick = new UIEventListener.VoidDelegate(sendGrowUpHandler);
		desLab = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
		desLab.transform.localPosition = new Vector3(45f, -260f, 0f);
		desLab.effectStyle = UILabel.Effect.None;
		copperLab = UICreate.createMoneyLabel(content, 1, 345f, -260f, -0.01f);
		copperLab.setLabelEffct(UILabel.Effect.None);
		copperLab.setIconVisible(false);
		copperLab.name = "copperLab";
		moneylab = UICreate.createMoneyLabel(content, 3, 415f, -296f, -0.01f);
		moneylab.setLabelEffct(UILabel.Effect.None);
		moneylab.name = "moneylab";
		moneyCost = UICreate.createBlackLabel(content, LanUtil.getValue("105405"), 0, 0, 100, 30, 20);
		moneyCost.transform.localPosition = new Vector3(355f, -297f, 0f);
		moneyCost.name = "moneyCost";
		moneyCost.gameObject.SetActive(false);
		moneylab.gameObject.SetActive(false);
		// Hidden until setGrowUpValue shows it and syncs its state.
		buySomething = UICreate.createCheckBox(content, "checkbox", 0, 0);
		buySomething.name = "autoUseBox";
		buySomething.setLocation(60, -295, 0);
		buySomething.setLabelEffect(UILabel.Effect.None);
		buySomething.setText("[1A251B]" + LanUtil.getValue("105407") + "[-]");
		buySomething.onStateChange = onBoxChange;
		buySomething.gameObject.SetActive(false);
		growUpProgress = UICreate.createProgressBar(content);
		growUpProgress.setLocation(48f, -228f);
		growUpProgress.styleName = "ProgressBarGreen";
		growUpProgress.setSize(600, 26);
		// Placeholder range; setGrowUpValue replaces it with the level's needGrowUpValue.
		growUpProgress.setMax(200L);
		growUpProgress.setValue(0L);
		growUpProgress.setText("");
		growUpProgress.name = "growUpProgress";
		
		
		// Side-by-side panels for the current and next level; setGrowUpValue fills them with
		// 'currentLvl' and 'nextLvl'.
		GameObject leftPanelGo = new GameObject();
		currentGrowUpGO = leftPanelGo.AddComponent<PetGrowUpItem>();
		leftPanelGo.transform.parent = content.transform;
		leftPanelGo.transform.localPosition = new Vector3(145f, -105f, -1f);
		leftPanelGo.name = "leftGrowPanel";
		leftPanelGo.transform.localScale = Vector3.one;
		GameObject rightPanelGo = new GameObject();
		nextGrowUpGO = rightPanelGo.AddComponent<PetGrowUpItem>();
		rightPanelGo.transform.parent = content.transform;
		rightPanelGo.transform.localPosition = new Vector3(545f, -105f, -1f);
		rightPanelGo.name = "rightGrowPanel";
		rightPanelGo.transform.localScale = Vector3.one;
		// The clip window is 575 wide, about two 290-wide cells. The paging code rewrites this
		// Vector4 and keeps its y, z and w.
		dragList = new DragList2(content, new Vector4(144f, 0f, 575f, 100f), AssemblyCSharp.DragList.Vertical, "dragList2");
		dragList.setCell<PetTitle>(95, 290, 1, 1, 0f, 0);
		dragList.setLocation(198, -377, -1);
		dragList.setBarVisible(false);
		dragList.depth = CutePetWindow.depth + 1;
		
		bgs3 = UICreate.createUISprite(imgConteng, "rightArrow", 345f, -100f, null, null);
		bgs3.SetDimensions(110, 60);
		bgs3.depth = 1;
		bgs4 = UICreate.createUISprite(imgConteng, "defaultBaseboard6", 343f, -363f, null, null);
		bgs4.SetDimensions(690, 125);
		bgs4.name = "bgs4";
		bgs4.depth = -1;
		
		leftfigure = UICreate.createUIAtlasSimpleBg(imgConteng, UrlManager.ModuleAtlasPath("pet", "leftFigure"), 35, -362, 62, 116, 0f);
		leftfigure.name = "leftfigure";
		
		rightfigure = UICreate.createUIAtlasSimpleBg(imgConteng, UrlManager.ModuleAtlasPath("pet", "rightFigure"), 651, -362, 62, 116, 0f);
		rightfigure.name = "rightfigure";
		
		
		arrow_left = UICreate.createCustomInlayButton(imgConteng, "left_arrow", "left_arrow", "left_arrow_gray", "left_arrow_gray", 35, -363, new UIEventListener.VoidDelegate(onLeftClick), "mount", false);
		arrow_right = UICreate.createCustomInlayButton(imgConteng, "right_arrow", "right_arrow", "right_arrow_gray", "right_arrow_gray", 655, -363, new UIEventListener.VoidDelegate(onRightClick), "mount", false);
		arrow_left.onClick = new UIEventListener.VoidDelegate(onLeftClick);
		arrow_right.onClick = new UIEventListener.VoidDelegate(onRightClick);
		
		clickDescPanel = gameObject.AddComponent<PetMaterialPanel>();
		clickDescPanel.setType(2);
		clickDescPanel.setVPositon(new Vector3(303f, -170f, 0f));
		clickDescPanel.name = "clickDescPanel";
		isCreate = true;
		// Five names, while effect() sets currEffectIndex to 0-3; dispose releases every name in
		// the list.
		flyEffectName.Add("GUI_greenPointMotion");
		flyEffectName.Add("GUI_bluePointMotion");
		flyEffectName.Add("GUI_purplePointMotion");
		flyEffectName.Add("GUI_orangePointMotion");
		flyEffectName.Add("GUI_redPointMotion");
		// These callbacks parent their effects to growUpBtn, growUpProgress and content, so the
		// loads start only after those widgets exist.
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_buttonHLight_Middle", "effects/petMount"), loadButtonEffectComplete, null, null, null, 2);
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_VIP_ButtonDown", "effects/vip"), loadGrowUpEffectComplete, null, null, null, 2);
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_VIP_loadingUp", "effects/vip"), progressLoadingUpComplete, null, null, null, 2);
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_CW_chengZhang", "effects/petMount"), loadChengZhangComplete, null, null, null, 2);
	}
	
	private void onLeftClick(GameObject go)
	{
		onLeftMove(1);
	}

	
	/// <summary>
	/// Pages the list back by moving the clip region left and the scroll transform right by 290 *
	/// step; both callers pass 1.
	/// </summary>
	private void onLeftMove(int step)
	{
		// clipX adds clipOffset, so a list that has been dragged is measured at its real position.
		int clipX = (int)(dragList.uiPanel.baseClipRegion.x + dragList.uiPanel.clipOffset.x);
		// Moves only if the result stays at or above the first page at 144: 434 goes to 144, but
		// 144 stays where it is.
		if (clipX - 290 >= 144)
		{
			dragList.uiPanel.baseClipRegion = new Vector4(dragList.uiPanel.baseClipRegion.x - 290 * step, 0f, 575f, 100f);
			Transform scrollTransform = dragList.myDragScrollList.transform;
			scrollTransform.localPosition = new Vector3(scrollTransform.localPosition.x + 290 * step, 0f, 0f);
		}
	}
	
	/// <summary>
	/// Jumps straight to page 0-3 using the paired tables; any other index throws
	/// IndexOutOfRangeException.
	/// </summary>
	private void goToPage(int page)
	{
		dragList.uiPanel.baseClipRegion = new Vector4(PetGrowUp.baseClipRegionX[page], 0f, 575f, 100f);
		Transform scrollTransform = dragList.myDragScrollList.transform;
		scrollTransform.localPosition = new Vector3(PetGrowUp.transPostionX[page], 0f, 0f);
	}
	
	private void onRightClick(GameObject go)
	{
		onRightMove(1);
	}
	
	/// <summary>
	/// Mirror of onLeftMove that pages forward by moving the clip right and the scroll left.
	/// </summary>
	private void onRightMove(int step)
	{
		int clipX = (int)(dragList.uiPanel.baseClipRegion.x + dragList.uiPanel.clipOffset.x);
		// Moves only while clipX + 290 is at most 724, so arrow paging stops at clip X 724;
		// goToPage(3) uses 1014.
		if (clipX + 290 <= 724)
		{
			dragList.uiPanel.baseClipRegion = new Vector4(dragList.uiPanel.baseClipRegion.x + 290 * step, 0f, 575f, 100f);
			Transform scrollTransform = dragList.myDragScrollList.transform;
			scrollTransform.localPosition = new Vector3(scrollTransform.localPosition.x - 290 * step, 0f, 0f);
		}
	}
	/// <summary>
	/// Refreshes the gold amount and stores the choice for later visits.
	/// </summary>
	private void onBoxChange(bool state)
	{
		this.setNeedMoneyLabel();
		MountAndPetDataCenter.petGrowAutoBuy = state;
		// The gold cost is shown only when the level has a material cost.
		if (this.needID != "0")
		{
			this.moneyCost.gameObject.SetActive(this.buySomething.Selected);
			this.moneylab.gameObject.SetActive(this.buySomething.Selected);
		}
	}
	/// <summary>
	/// Second step of the title animation. It replaces any earlier model with a hidden instance of
	/// petModelName, sets its animator to idle, releases the bundle, and loads the title animation,
	/// whose callback continues the chain.
	/// </summary>
	private void loadMountsComplete(AssemblyCSharp.LoadParam param)
	{
		if (petModel != null)
		{
			UnityEngine.Object.Destroy(petModel);
		}
		petModel = (UnityEngine.Object.Instantiate(param.assetbundle.Load(petModelName, typeof(GameObject)), transform.localPosition, Quaternion.identity) as GameObject);
		petModel.SetActive(false);
		petModel.transform.parent = gameObject.transform;
		petModel.transform.localScale = Vector3.one;
		petModel.transform.localPosition = new Vector3(200f, -188f, -40f);
		petModel.transform.eulerAngles = new Vector3(0f, 120f, 0f);
		petModel.SetActive(false);
		if (petModel != null)
		{
			Animator animator = petModel.GetComponent<Animator>();
			animator.SetInteger("action", 0);
			animator.speed = 0.8f;
		}
		AssemblyCSharp.LoadManager.getInstance().removeResource(param.url);
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_chengHao_ani", "effects/petMount"), chengHaoAniComplete, null, null, null, 2);
	}
	/// <summary>
	/// Grow button handler.
	/// </summary>
	private void sendGrowUpHandler(GameObject go)
	{
		// The press effect plays for 0.8 s on every click, even while an animation blocks the
		// request.
		if (this.growUpEffectGo != null)
			this.growUpEffectGo.SetActive(true);
		this.Invoke("delayStopGrowUpEffect", 0.8f);
		if (!this.isPlayOver)
		{
			return;
		}
		// The level has no material cost configured, so only an alert is shown.
		if (this.needID == "0")
		{
			OperateAlert.getInstance().show(LanUtil.getValue("105430"));
		}
		else
		{
			// Previous animation objects and sounds are cleared before the request, so the coming
			// result does not play over them.
			this.isGrowUpButtonClick = true;
			this.stopAudioEffectHandler();
			// The notification argument is 1 when the player has accepted spending gold, either
			// through the checkbox or through the dialog below, and 0 otherwise.
			if (this.buySomething.Selected)
			{
				this.yesHandler();
			}
			else
			{
				// A positive gold quote needs confirmation; yesHandler runs only if the player
				// agrees.
				if (this.needMoney != null && this.needMoney.need_gold > 0)
				{
					MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("105495"), this.needMoney.need_gold), new MyAlert.ConfirmCallback(this.yesHandler), LanUtil.getValue("105494"), null, 0, false, 24, 450, 250, 480, true);
				}
				else
				{
					AssemblyCSharp.AppFacade.getInstance().SendNotification("sPromotoPetGrowUp", 0);
				}
			}
		}
	}
	
	private void yesHandler()
	{
		AssemblyCSharp.AppFacade.getInstance().SendNotification("sPromotoPetGrowUp", 1);
	}
	
	/// <summary>
	/// Handles the server result of a grow attempt. It shows the amount gained or lost, and on a
	/// level-up it runs the full-bar effects and schedules playUpdateEffect.
	/// </summary>
	public void rGrowUpHandler(PetGrowUpVO vo)
	{
		if (vo.success_flag == 1)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("105431") + vo.change_value + LanUtil.getValue("105433"));
		}
		else
		{
			// On failure the amount is shown negated, so a change_value of -5 appears as 5.
			OperateAlert.getInstance().show(LanUtil.getValue("105432") + -vo.change_value + LanUtil.getValue("105433"));
		}
		// Level-up: block the button, hide any title animation still visible and cancel its
		// pending steps before the level-up effects replay.
		if (vo.upgrade_flag == 1)
		{
			this.isPlayOver = false;
			if (this.growTxtImage != null && this.growTxtImage.gameObject != null)
			{
				this.growTxtImage.gameObject.SetActive(false);
			}
			if (this.petModel != null)
			{
				this.petModel.SetActive(false);
			}
			if (this.lightenEffectAniGo != null)
			{
				this.lightenEffectAniGo.SetActive(false);
			}
			this.CancelInvoke("loadlightenEffectDelay");
			this.CancelInvoke("delayHideImg");
			this.CancelInvoke("delayShowOther");
			// The first upgrade loads the effect, and its callback plays the sound; later upgrades
			// toggle the kept instance off and on to restart it.
			if (this.effectUpAni == null)
			{
				AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_chongwu_loading", "effects/petMount"), loadUpdataEffectComplete, null, null, null, 2);
			}
			else
			{
				this.effectUpAni.SetActive(false);
				this.effectUpAni.SetActive(true);
				AudioManager.play("pet_grow_full", false);
			}
			if (this.effectTxtUpAni == null)
			{
				AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_chengZhang_tiMelverixZITI", "effects/petMount"), loadUpdataEffectTxtComplete, null, null, null, 2);
			}
			else
			{
				this.effectTxtUpAni.SetActive(false);
				this.effectTxtUpAni.SetActive(true);
			}
			// Value and max both read needGrowUpValue, so the bar is drawn full for currentVO's
			// level; playUpdateEffect later redraws it with the real growth_value.
			int growthLevelMaxValueForBar = JsonUtil.getInt(this.growData, this.currentVO.growth_level + ".needGrowUpValue");
			int growth_value = JsonUtil.getInt(this.growData, this.currentVO.growth_level + ".needGrowUpValue");
			this.growUpProgress.setMax(growthLevelMaxValueForBar);
			this.growUpProgress.setValue(growth_value);
			this.growUpProgress.setText(growth_value + "/" + growthLevelMaxValueForBar);
			if (this.progressLoadingUpGo != null)
			{
				// Spark x = 3 + value / max * (bar width - 7), which keeps it inside the bar ends;
				// a full bar on a 600-wide background puts it at 596.
				this.progressLoadingUpGo.transform.localPosition = new Vector3(3f + growth_value * 1f / growthLevelMaxValueForBar * (this.growUpProgress.bg.width - 7), 0f, 0f);
			}
			if (this.chengzhangEffectGo != null && this.isGrowUpButtonClick)
			{
				this.isGrowUpButtonClick = false;
				this.chengzhangEffectGo.SetActive(true);
				this.Invoke("delayStoChengZhangEffect", 0.8f);
			}
			// Defers the post-upgrade redraw through the frame timer; playUpdateEffect removes its
			// own registration, so it fires once.
			FrameTimerManager.getInstance().add(60, 1, new FrameTimeItem.OnTick0(this.playUpdateEffect), null, -1);
		}
	}

	
	/// <summary>
	/// Ends the level-up display. It hides the two level-up effects, redraws the bar with
	/// currentVO's actual value, and starts the title animation through effect(true).
	/// </summary>
	private void playUpdateEffect()
	{
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.playUpdateEffect));
		if (this.effectUpAni != null)
		{
			this.effectUpAni.SetActive(false);
		}
		if (this.effectTxtUpAni != null)
		{
			this.effectTxtUpAni.SetActive(false);
		}
		int growthLevelMaxValueForBar = JsonUtil.getInt(this.growData, this.currentVO.growth_level + ".needGrowUpValue");
		int growth_value = this.currentVO.growth_value;
		this.growUpProgress.setMax(growthLevelMaxValueForBar);
		this.growUpProgress.setValue(growth_value);
		this.growUpProgress.setText(growth_value + "/" + growthLevelMaxValueForBar);
		if (this.progressLoadingUpGo != null)
		{
			// Worked example: a value of 50 out of 200 on a 600-wide background gives 3 + 0.25 *
			// 593 = 151.25.
			this.progressLoadingUpGo.transform.localPosition = new Vector3(3f + growth_value * 1f / growthLevelMaxValueForBar * (this.growUpProgress.bg.width - 7), 0f, 0f);
		}
		if (this.chengzhangEffectGo != null && this.isGrowUpButtonClick)
		{
			this.isGrowUpButtonClick = false;
			this.chengzhangEffectGo.SetActive(true);
			this.Invoke("delayStoChengZhangEffect", 0.8f);
		}
		this.effect(true);
	}
	/// <summary>
	/// Button highlight effect, scaled to 0.75 on x to fit the button.
	/// </summary>
	private void loadButtonEffectComplete(AssemblyCSharp.LoadParam param)
	{
		this.growupButtonEffectGo = (UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_buttonHLight_Middle", typeof(GameObject))) as GameObject);
		this.growupButtonEffectGo.transform.parent = this.growUpBtn.transform;
		this.growupButtonEffectGo.transform.localScale = new Vector3(0.75f, 1f, 1f);
		this.growupButtonEffectGo.transform.eulerAngles = new Vector3(45f, 180f, 180f);
		this.growupButtonEffectGo.transform.localPosition = new Vector3(0f, 2f, 0f);
		// The child named 'plane 1' is switched to a custom alpha-blended particle shader; a
		// MeshRenderer is added first if the child has none.
		Transform planeTransform = this.growupButtonEffectGo.transform.Find("plane 1");
		if (planeTransform != null)
		{
			GameObject planeGo = planeTransform.gameObject;
			MeshRenderer meshRenderer = planeGo.GetComponent<MeshRenderer>();
			if (meshRenderer == null)
			{
				meshRenderer = planeGo.AddComponent<MeshRenderer>();
			}
			meshRenderer.renderer.material.shader = Shader.Find("Custom/Particles/Alpha Blended_4k");
		}
	}
	/// <summary>
	/// Progress spark effect, parented to the bar. Its first x uses the slider fraction with the
	/// same 3 + fraction * (width - 7) rule as the redraws.
	/// </summary>
	private void progressLoadingUpComplete(AssemblyCSharp.LoadParam param)
	{
		this.progressLoadingUpGo = (UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_VIP_loadingUp", typeof(GameObject))) as GameObject);
		this.progressLoadingUpGo.transform.parent = this.growUpProgress.transform;
		this.progressLoadingUpGo.transform.localScale = Vector3.one;
		this.progressLoadingUpGo.transform.eulerAngles = new Vector3(45f, 180f, 180f);
		if (this.growUpProgress.uiSlider != null)
			this.progressLoadingUpGo.transform.localPosition = new Vector3(3f + this.growUpProgress.uiSlider.value * (this.growUpProgress.bg.width - 7), 0f, 0f);
	}
	private void delayStopGrowUpEffect()
	{
		if (this.growUpEffectGo != null)
			this.growUpEffectGo.SetActive(false);
	}
	/// <summary>
	/// Press effect on the grow button, kept hidden until sendGrowUpHandler shows it for 0.8 s.
	/// </summary>
	private void loadGrowUpEffectComplete(AssemblyCSharp.LoadParam param)
	{
		this.growUpEffectGo = (UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_VIP_ButtonDown", typeof(GameObject))) as GameObject);
		this.growUpEffectGo.transform.parent = this.growUpBtn.transform;
		this.growUpEffectGo.transform.localScale = Vector3.one;
		this.growUpEffectGo.transform.eulerAngles = new Vector3(45f, 180f, 180f);
		this.growUpEffectGo.transform.localPosition = Vector3.zero;
		this.growUpEffectGo.SetActive(false);
	}
	private void delayStoChengZhangEffect()
	{
		if (this.chengzhangEffectGo != null)
			this.chengzhangEffectGo.SetActive(false);
	}
	/// <summary>
	/// Growth burst over the bar, which sits at x 48 and is 600 wide; it is shown for 0.8 s after a
	/// click's result arrives.
	/// </summary>
	private void loadChengZhangComplete(AssemblyCSharp.LoadParam param)
	{
		this.chengzhangEffectGo = (UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_CW_chengZhang", typeof(GameObject))) as GameObject);
		this.chengzhangEffectGo.transform.parent = content.transform;
		this.chengzhangEffectGo.transform.localScale = Vector3.one;
		this.chengzhangEffectGo.transform.eulerAngles = new Vector3(45f, 180f, 180f);
		this.chengzhangEffectGo.transform.localPosition = new Vector3(344f, -228f, 0f);
		this.chengzhangEffectGo.SetActive(false);
	}
	/// <summary>
	/// Replaces any earlier instance and releases the bundle once the object exists.
	/// </summary>
	private void loadUpdataEffectComplete(AssemblyCSharp.LoadParam param)
	{
		if (this.effectUpAni != null)
		{
			UnityEngine.Object.Destroy(this.effectUpAni);
		}
		this.effectUpAni = (UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_chongwu_loading")) as GameObject);
		this.effectUpAni.transform.parent = transform;
		this.effectUpAni.transform.localScale = Vector3.one;
		this.effectUpAni.transform.eulerAngles = new Vector3(45f, 0f, 180f);
		this.effectUpAni.transform.localPosition = new Vector3(40f, -218f, -10f);
		// The sound plays here only on the first load; later upgrades play it in rGrowUpHandler.
		AudioManager.play("pet_grow_full", false);
		AssemblyCSharp.LoadManager.getInstance().removeResource(param.url);
	}
	private void loadUpdataEffectTxtComplete(AssemblyCSharp.LoadParam param)
	{
		if (this.effectTxtUpAni != null)
		{
			UnityEngine.Object.Destroy(this.effectTxtUpAni);
		}
		this.effectTxtUpAni = (UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_chengZhang_tiMelverixZITI")) as GameObject);
		this.effectTxtUpAni.transform.parent = transform;
		this.effectTxtUpAni.transform.localScale = Vector3.one;
		this.effectTxtUpAni.transform.eulerAngles = Vector3.zero;
		this.effectTxtUpAni.transform.localPosition = new Vector3(160f, -180f, -10f);
		AssemblyCSharp.LoadManager.getInstance().removeResource(param.url);
	}
	/// <summary>
	/// Third step of the title animation. It creates the hidden title animation, plays its sound
	/// and schedules loadlightenEffectDelay for 3 seconds later, while the fly and title effects
	/// for the tier load in parallel.
	/// </summary>
	private void chengHaoAniComplete(AssemblyCSharp.LoadParam param)
	{
		if (this.lightenEffectAniGo != null)
		{
			UnityEngine.Object.Destroy(this.lightenEffectAniGo);
		}
		this.lightenEffectAniGo = (UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_chengHao_ani", typeof(GameObject))) as GameObject);
		this.lightenEffectAniGo.transform.parent = transform;
		this.lightenEffectAniGo.transform.localScale = Vector3.one;
		this.lightenEffectAniGo.transform.eulerAngles = Vector3.zero;
		this.lightenEffectAniGo.transform.localPosition = new Vector3(200f, -180f, -10f);
		this.lightenEffectAniGo.SetActive(false);
		AudioManager.play("pet_chenghao", false);
		AssemblyCSharp.LoadManager.getInstance().removeResource(param.url);
		// If either effect has not loaded within these 3 seconds, loadlightenEffectDelay skips the
		// flight and only refreshes the list.
		this.Invoke("loadlightenEffectDelay", 3f);
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(flyEffectName[currEffectIndex], "effects/petMount"), loadFlyEffectComplete, null, null, null, 2);
		AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effectName, "effects/petMount"), loadlightenEffectComplete, null, null, null, 2);
	}
	/// <summary>
	/// Both effects start hidden at effectX; the title effect marks where the fly effect's tween
	/// ends.
	/// </summary>
	private void loadFlyEffectComplete(AssemblyCSharp.LoadParam param)
	{
		if (this.flyEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.flyEffectGo);
			this.flyEffectGo = null;
		}
		this.flyEffectGo = (UnityEngine.Object.Instantiate(param.assetbundle.Load(this.flyEffectName[currEffectIndex], typeof(GameObject))) as GameObject);
		this.flyEffectGo.SetActive(false);
		this.flyEffectGo.transform.parent = transform;
		this.flyEffectGo.transform.localScale = Vector3.one;
		this.flyEffectGo.transform.eulerAngles = new Vector3(45f, 180f, 180f);
		this.flyEffectGo.transform.localPosition = new Vector3(this.effectX, -338f, -10f);
		AssemblyCSharp.LoadManager.getInstance().removeResource(param.url);
	}
	private void loadlightenEffectComplete(AssemblyCSharp.LoadParam param)
	{
		if (this.lightenEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.lightenEffectGo);
			this.lightenEffectGo = null;
		}
		this.lightenEffectGo = (UnityEngine.Object.Instantiate(param.assetbundle.Load(this.effectName, typeof(GameObject))) as GameObject);
		this.lightenEffectGo.SetActive(false);
		this.lightenEffectGo.transform.parent = transform;
		this.lightenEffectGo.transform.localScale = Vector3.one;
		this.lightenEffectGo.transform.eulerAngles = new Vector3(0f, 180f, 0f);
		this.lightenEffectGo.transform.localPosition = new Vector3(this.effectX, -338f, -10f);
		// Clearing the name lets a later effect(true) for the same tier start the sequence again.
		this.effectName = "";
		AssemblyCSharp.LoadManager.getInstance().removeResource(param.url);
	}
	/// <summary>
	/// Fourth step. The fly effect starts at (200, 0, 0) and tweens for 1 second to the title
	/// effect's position while the growth text image shows; delayShowOther follows after the same
	/// second.
	/// </summary>
	private void loadlightenEffectDelay()
	{ 
		// Fallback when an effect is missing: refresh the list with the new titles and unlock the
		// button without animating.
		if (this.flyEffectGo == null || this.lightenEffectGo == null)
		{
			this.dragList.setListData(this.tempValueList, false);
			this.dragList.dragable(this.isDragEnable);
			this.isPlayOver = true;
			return;
		}
		this.flyEffectGo.transform.localPosition = new Vector3(200f, 0f, 0f);
		this.flyEffectGo.SetActive(true);
		if (this.petModel != null && this.lightenEffectAniGo != null)
		{
			this.petModel.SetActive(false);
			this.lightenEffectAniGo.SetActive(false);
			this.lightenEffectGo.SetActive(false);
			this.growTxtImage.gameObject.SetActive(true);
			this.Invoke("delayShowOther", 1f);
			// iTween arguments: a 1-second move in local space to the title effect's position.
			Hashtable hashtable = new Hashtable();
			hashtable.Add("time", 1f);
			hashtable.Add("islocal", true);
			hashtable.Add("position", this.lightenEffectGo.transform.localPosition);
			iTween.MoveTo(this.flyEffectGo, hashtable);
		}
	}
	/// <summary>
	/// Fifth step. The fly effect has arrived, so it is hidden, the list shows the new title and
	/// the title effect appears; delayHideImg ends the chain 2 seconds later.
	/// </summary>
	private void delayShowOther()
	{
		this.flyEffectGo.SetActive(false);
		this.dragList.setListData(this.tempValueList, false);
		this.dragList.dragable(this.isDragEnable);
		if (this.lightenEffectGo != null)
		{
			this.lightenEffectGo.SetActive(true);
		}
		if (this.growTxtImage && this.growTxtImage.gameObject != null)
		{
			this.growTxtImage.gameObject.SetActive(false);
		}
		this.Invoke("delayHideImg", 2f);
	}
	/// <summary>
	/// Final step: hides the growth text image and unlocks the grow button, about 6 seconds (3 + 1
	/// + 2) after the title animation loaded.
	/// </summary>
	private void delayHideImg()
	{
		if (this.growTxtImage && this.growTxtImage.gameObject != null)
		{
			this.growTxtImage.gameObject.SetActive(false);
		}
		this.isPlayOver = true;
	}

	
	/// <summary>
	/// Refreshes the copper cost for currentVO's level and the gold label; setGrowUpValue must have
	/// set currentVO first.
	/// </summary>
	public void setMoney()
	{
		if (this.copperLab != null)
			this.copperLab.setText(MoneyConfig.makeMoneyString2(JsonUtil.getInt(this.growData, this.currentVO.growth_level + ".needMoney"), 1, true));
		this.setNeedMoneyLabel();
	}

	
	/// <summary>
	/// Stores the server's gold quote and redraws moneylab; the quote is kept until the next one
	/// replaces it.
	/// </summary>
	public void setPanelMoney(Proto.Proto51400152 data)
	{
		this.needMoney = data;
		this.setNeedMoneyLabel();
	}

	
	/// <summary>
	/// Writes need_gold into moneylab, and does nothing until both the quote and the widget exist.
	/// </summary>
	private void setNeedMoneyLabel()
	{
		if (this.needMoney != null && this.moneylab != null)
		{
			this.moneylab.setText(MoneyConfig.makeMoneyString2(needMoney.need_gold, 3, true));
		}
	}

	
	/// <summary>
	/// Main data entry. It takes the pet's growth state, rebuilds the title list when the level
	/// changes, and redraws the bar and costs. It also sets the button and checkbox, pages the
	/// list, and asks for the gold quote for this level's material and copper cost.
	/// </summary>
	public void setGrowUpValue(PetGrowUpVO vo)
	{
		// growLvl is recounted only when the level changed, or when currentVO is null after
		// dispose. Otherwise it stays 0 and the page is left where it is.
		this.growLvl = 0;
		if (this.currentVO == null || this.currentVO.growth_level != vo.growth_level)
		{
			if (this.tempValueList == null)
			{
				this.tempValueList = new List<object>();
			}
			this.tempValueList.Clear();
			for (int i = 0; i < 4; i++)
			{
				PetGrowUpVO petGrowUpVO = new PetGrowUpVO();
				petGrowUpVO.growth_level = vo.growth_level;
				petGrowUpVO.index = i;
				this.tempValueList.Add(petGrowUpVO);
				// Counts the tiers reached: a level that meets title.0 and title.1 but not title.2
				// gives growLvl 2, and the list goes to page 1.
				if (vo.growth_level >= JsonUtil.getInt(this.growData, "title." + i))
				{
					this.growLvl++;
				}
			}
			// Only the first fill is immediate; later level changes leave the list to the
			// animation chain, so the new title appears together with its effect.
			if (this.isFirstSetData)
			{
				this.isFirstSetData = false;
				this.dragList.setListData(this.tempValueList, true);
				this.dragList.dragable(this.isDragEnable);
			}
			// After a short frame delay, effect(false) sets effectX and unlocks the button when
			// the new level is no title threshold, without loading anything.
			FrameTimerManager.getInstance().add(5, 1, waitFun, null, -1);
		}
		this.currentVO = vo;
		this.totalValue = vo.growth_value;
		int growthLevelMaxValueForBar = JsonUtil.getInt(this.growData, currentVO.growth_level + ".needGrowUpValue");
		int growth_value = vo.growth_value;
		this.growUpProgress.setMax(growthLevelMaxValueForBar);
		this.growUpProgress.setValue(growth_value);
		this.growUpProgress.setText(growth_value + "/" + growthLevelMaxValueForBar);
		if (this.progressLoadingUpGo != null)
		{
			this.progressLoadingUpGo.transform.localPosition = new Vector3(3f + growth_value * 1f / growthLevelMaxValueForBar * (this.growUpProgress.bg.width - 7), 0f, 0f);
		}
		if (this.chengzhangEffectGo != null && this.isGrowUpButtonClick)
		{
			this.isGrowUpButtonClick = false;
			this.chengzhangEffectGo.SetActive(true);
			this.Invoke("delayStoChengZhangEffect", 0.8f);
		}
		this.currentGrowUpGO.setData(vo, "currentLvl");
		this.nextGrowUpGO.setData(vo, "nextLvl");
		
		this.growUpBtn.enable = true;
		// At the max level the button is disabled and the bar is drawn full, with value equal to
		// max.
		if (JsonUtil.getInt(MountEvolutionConfig.getGrowUpConfig(), "maxLvl") == vo.growth_level)
		{
			this.growUpBtn.enable = false;
			int maxLevelBarMax = JsonUtil.getInt(this.growData, currentVO.growth_level + ".needGrowUpValue");
			int maxLevelBarValue = JsonUtil.getInt(this.growData, currentVO.growth_level + ".needGrowUpValue");
			this.growUpProgress.setMax(maxLevelBarMax);
			this.growUpProgress.setValue(maxLevelBarValue);
			this.growUpProgress.setText(maxLevelBarValue + "/" + maxLevelBarMax);
			if (this.progressLoadingUpGo != null)
				this.progressLoadingUpGo.transform.localPosition = new Vector3(3f + maxLevelBarValue * 1f / maxLevelBarMax * (this.growUpProgress.bg.width - 7), 0f, 0f);
			if (this.chengzhangEffectGo != null && this.isGrowUpButtonClick)
			{
				this.isGrowUpButtonClick = false;
				this.chengzhangEffectGo.SetActive(true);
				this.Invoke("delayStoChengZhangEffect", 0.8f);
			}
		}
		// Material ID and count for this level; desLab shows them, and the copper label is placed
		// after it.
		this.needID = JsonUtil.getString(growData, currentVO.growth_level + ".needDanMedicineID");
		this.needCount = JsonUtil.getInt(growData, currentVO.growth_level + ".needDanMedicine");
		this.desLab.text = "[1A251B]" + LanUtil.getValue("105434") + "[-]" + ToolUtil.makeMaterialString5(this.needID, this.needCount, this.desLab, 2, true);
		this.copperLab.setText(MoneyConfig.makeMoneyString2(JsonUtil.getInt(this.growData, currentVO.growth_level + ".needMoney"), 1, true));
		// The copper label sits 30 units right of desLab's right edge: desLab at x 45 with width
		// 200 puts it at 275.
		float x = this.desLab.transform.localPosition.x + desLab.width + 30f;
		this.copperLab.transform.localPosition = new Vector3(x, -260f, 0f);
		this.setNeedMoneyLabel();
		
		this.buySomething.gameObject.SetActive(true);
		this.buySomething.Selected = MountAndPetDataCenter.petGrowAutoBuy;
		// When the pack holds fewer than needCount of the material and auto-buy is on, the cost
		// labels are made visible.
		if (PackListUtil.getInstance().getDragInfoVO(this.needID, true).counts < this.needCount)
		{
			if (this.buySomething.Selected)
			{
				this.desLab.gameObject.SetActive(true);
				this.copperLab.gameObject.SetActive(true);
			}
		}
		// Here the gold cost follows the checkbox alone, while onBoxChange also requires a
		// material cost.
		this.moneyCost.gameObject.SetActive(this.buySomething.Selected);
		this.moneylab.gameObject.SetActive(this.buySomething.Selected);
		if (this.needID == "0")
		{
			this.copperLab.setIconVisible(false);
		}
		else
		{
			this.copperLab.setIconVisible(true);
		}
		// Shows the page of the highest tier reached: growLvl n selects page n - 1, and 0 leaves
		// the page unchanged.
		if (this.growLvl == 4)
		{
			this.goToPage(3);
		}
		else if (this.growLvl == 3)
		{
			this.goToPage(2);
		}
		else if (this.growLvl == 2)
		{
			this.goToPage(1);
		}
		else if (this.growLvl == 1)
		{
			this.goToPage(0);
		}
		// needID must be a numeric string here, because int.Parse throws on anything else.
		petUtils.requestMoney(int.Parse(this.needID), this.needCount, JsonUtil.getInt(this.growData, this.currentVO.growth_level + ".needMoney"));
	}
	
	/// <summary>
	/// Frame-timer callback registered by setGrowUpValue; init and stopAudioEffectHandler remove it
	/// through the same method group.
	/// </summary>
	private void waitFun()
	{
		this.effect(false);
	}

	
	/// <summary>
	/// Opens the tab. It cancels pending animation steps, resets the flags, destroys leftover
	/// animation objects, builds the UI if needed and requests growth data.
	/// </summary>
	public void init()
	{
		CancelInvoke("delayHideImg");
		CancelInvoke("loadlightenEffectDelay");
		CancelInvoke("delayShowOther");
		FrameTimerManager.getInstance().remove(waitFun);
		this.isFirstSetData = true;
		this.isPlayOver = true;
		// Destroyed references are not set to null; once destruction completes, Unity's overloaded
		// == reports them as null, and the later null checks rely on that.
		if (this.lightenEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.lightenEffectGo);
		}
		if (this.lightenEffectAniGo != null)
		{
			UnityEngine.Object.Destroy(this.lightenEffectAniGo);
		}
		if (this.petModel != null)
		{
			UnityEngine.Object.Destroy(this.petModel);
		}
		if (this.growTxtImage != null)
		{
			this.growTxtImage.dispose();
			UnityEngine.Object.Destroy(this.growTxtImage);
		}
		if (this.flyEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.flyEffectGo);
		}
		if (this.effectUpAni != null)
		{
			UnityEngine.Object.Destroy(this.effectUpAni);
		}
		if (this.effectTxtUpAni != null)
		{
			UnityEngine.Object.Destroy(this.effectTxtUpAni);
		}
		
		if (!this.isCreate)
		{
			this.createUI();
		}
		if (this.growupButtonEffectGo != null)
		{
			this.growupButtonEffectGo.SetActive(false);
		}
		if (this.chengzhangEffectGo != null)
		{
			this.chengzhangEffectGo.SetActive(false);
		}
		// Data is requested only when the selected pet value is non-zero.
		if (MountAndPetDataCenter.currentSelectPet != 0)
		{
			AssemblyCSharp.AppFacade.getInstance().SendNotification("sGetPetGrowUp");
		}
	}
	
	/// <summary>
	/// Stops the two animation sounds and removes every pending step and object of the title
	/// animation, so a new grow request starts from an empty display. The widgets and button
	/// effects stay.
	/// </summary>
	private void stopAudioEffectHandler()
	{
		this.CancelInvoke("delayHideImg");
		this.CancelInvoke("loadlightenEffectDelay");
		this.CancelInvoke("delayShowOther");
		AudioManager.stop("pet_grow_full");
		AudioManager.stop("pet_chenghao");
		FrameTimerManager.getInstance().remove(waitFun);
		if (this.lightenEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.lightenEffectGo);
		}
		if (this.lightenEffectAniGo != null)
		{
			UnityEngine.Object.Destroy(this.lightenEffectAniGo);
		}
		if (this.petModel != null)
		{
			UnityEngine.Object.Destroy(this.petModel);
		}
		if (this.growTxtImage != null)
		{
			this.growTxtImage.dispose();
			UnityEngine.Object.Destroy(this.growTxtImage);
		}
		if (this.flyEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.flyEffectGo);
		}
		if (this.effectUpAni != null)
		{
			UnityEngine.Object.Destroy(this.effectUpAni);
		}
		if (this.effectTxtUpAni != null)
		{
			UnityEngine.Object.Destroy(this.effectTxtUpAni);
		}
	}
	
	/// <summary>
	/// Looks for a tier whose threshold equals the current level exactly, checking tier 3 first.
	/// With isShowEffect true and a new tier name, it sets up the growth text image and starts the
	/// model load that begins the title animation chain.
	/// </summary>
	private void effect(bool isShowEffect)
	{
        this.effectX = 200f;
        for (int i = 3; i >= 0; i--)
        {
			if (this.currentVO.growth_level == JsonUtil.getInt(this.growData, "title." + i))
			{
				if (i == 3)
				{
					// Top-tier effects sit further to the right.
					this.effectX = 495f;
				}
				if (this.effectName != this.effectNameList[i] && isShowEffect)
				{
					this.effectName = this.effectNameList[i];
					Dictionary<string, object> petConfig = MountEvolutionConfig.getPetConfig();
					this.petModelName = JsonUtil.getString(petConfig, currentVO.petTypeID + ".modelID");
					if (this.modelNameList.IndexOf(this.petModelName) == -1)
					{
						this.modelNameList.Add(this.petModelName);
					}
					// The text image is created once and reused; init, stopAudioEffectHandler and
					// dispose dispose it.
					if (this.growTxtImage == null)
					{
						this.growTxtImage = UICreate.createImage(content, "", 270, -180, 500, 70);
						this.growTxtImage.gameObject.SetActive(false);
						this.growTxtImage.name = "txtImage";
						this.growTxtImage.setDepth(1);
					}
					// Image files are numbered from 1, so tier 2 loads petGrow/3.png.
					this.growTxtImage.Url = UrlManager.GetImagesPath("petGrow/" + (i + 1) + ".png");
					this.currEffectIndex = i;
					AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(this.petModelName, "mounts"), loadMountsComplete, null, null, null, 2);
				}
				// Returns on the first matching tier, so only an exact threshold match can start
				// an animation.
				return;
			}
        }
        // No tier matches this level, so there is nothing to animate and the button is unlocked.
        this.isPlayOver = true;
	}

	
	/// <summary>
	/// Tears the tab down. It cancels timers and Invokes, disposes and destroys widgets and
	/// effects, releases each bundle the tab loaded, and resets isCreate and currentVO so the next
	/// init and setGrowUpValue start over.
	/// </summary>
	public void dispose()
	{
		CancelInvoke("delayHideImg");
		CancelInvoke("loadlightenEffectDelay");
		CancelInvoke("delayShowOther");
		FrameTimerManager.getInstance().remove(playUpdateEffect);
		FrameTimerManager.getInstance().remove(waitFun);
		this.isFirstSetData = true;
		
		if (this.leftfigure != null)
		{
			leftfigure.Clean();
			this.leftfigure = null;
		}
		if (this.rightfigure != null)
		{
			rightfigure.Clean();
			this.rightfigure = null;
		}
		if (this.dragList != null)
		{
			this.dragList.dispose();
			this.dragList = null;
		}
		if (this.growUpProgress != null)
		{
			// A max of 1 with a value of 0 empties the bar and moves the spark to x 3.
			this.growUpProgress.setMax(1L);
			this.growUpProgress.setValue(0L);
			this.growUpProgress.setText("");
			if (this.progressLoadingUpGo != null)
				this.progressLoadingUpGo.transform.localPosition = new Vector3(3f + 0f * (this.growUpProgress.bg.width - 7), 0f, 0f);
		}
		if (this.lightenEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.lightenEffectGo);
		}
		if (this.growupButtonEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.growupButtonEffectGo);
			this.growupButtonEffectGo = null;
		}
		if (this.growUpEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.growUpEffectGo);
			this.growUpEffectGo = null;
		}
		if (this.progressLoadingUpGo != null)
		{
			UnityEngine.Object.Destroy(this.progressLoadingUpGo);
			this.progressLoadingUpGo = null;
		}
		if (this.chengzhangEffectGo != null)
		{
			UnityEngine.Object.Destroy(this.chengzhangEffectGo);
			this.chengzhangEffectGo = null;
		}
		if (this.lightenEffectAniGo != null)
		{
			UnityEngine.Object.Destroy(this.lightenEffectAniGo);
		}
		if (this.petModel != null)
		{
			UnityEngine.Object.Destroy(this.petModel);
		}
		if (this.growTxtImage != null)
		{
			this.growTxtImage.dispose();
		}
		
		if (this.currentGrowUpGO != null)
		{
			this.currentGrowUpGO.dispose();
		}
		UnityEngine.Object.Destroy(this.currentGrowUpGO);
		this.currentGrowUpGO = null;
		if (this.nextGrowUpGO != null)
		{
			this.nextGrowUpGO.dispose();
		}
		UnityEngine.Object.Destroy(this.nextGrowUpGO);
		this.nextGrowUpGO = null;
		
		if (this.arrow_left != null)
		{
			UnityEngine.Object.Destroy(this.arrow_left);
			this.arrow_left = null;
		}
		if (this.arrow_right != null)
		{
			UnityEngine.Object.Destroy(this.arrow_right);
			this.arrow_right = null;
		}
		if (this.clickDescPanel != null)
		{
			this.clickDescPanel.dispose();
			this.clickDescPanel = null;
		}
		
		// Bundle URLs are built from the same names and folders as at load time, so each removal
		// matches its load.
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chongwu_loading", "effects/petMount"));
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_chengZhang_tiMelverixZITI", "effects/petMount"));
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_buttonHLight_Middle", "effects/petMount"));
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_VIP_ButtonDown", "effects/vip"));
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_VIP_loadingUp", "effects/vip"));
		AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_CW_chengZhang", "effects/petMount"));
		for (int i = 3; i >= 0; i--)
		{
			AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath(this.effectNameList[i], "effects/petMount"));
		}
		// Every model loaded during this lifetime, as recorded by effect().
		for (int j = 0; j < this.modelNameList.Count; j++)
		{
			AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath(this.modelNameList[j], "mounts"));
		}
		for (int k = 0; k < this.flyEffectName.Count; k++)
		{
			AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath(this.flyEffectName[k], "effects/petMount"));
		}
		// Emptied so the next createUI does not append a second set of names.
		this.flyEffectName.Clear();
		this.isGrowUpButtonClick = false;
		// Destroying the two containers removes the widgets parented to them.
		UnityEngine.Object.Destroy(this.content);
		UnityEngine.Object.Destroy(this.imgConteng);
		this.isCreate = false;
		this.currentVO = null;
	}
	
	/// <summary>
	/// Always reports true.
	/// </summary>
	public bool isCreated()
	{
		return true;
	}
	
	/// <summary>
	/// Localized tab title.
	/// </summary>
	public string getTitle()
	{
		return LanUtil.getValue("105435");
	}
	
	public string getEnglishTitle()
	{
		return "PetGrowUp";
	}
}
