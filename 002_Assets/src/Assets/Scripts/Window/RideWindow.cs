/*
 * Builds a mount panel and fills it from RideManager. OnStart first lays out the widgets: a left
 * display area, a right column with four stat rows, the level-up item slot, a double-bonus badge
 * and three bottom buttons. It then registers a RideMediator and calls RefreshData. RefreshData
 * renders the shown mount through an orthographic camera into a RenderTexture drawn by a
 * UITexture, and it reuses the camera, texture and model on later calls. When the model loads,
 * SetRideEffect hides its built-in effects and requests UI effects, which loadMountEffect attaches
 * to the model's mount points. Clicks are routed by GameObject name in OnBtnClick, ChangeItems
 * refreshes only the item count, and destroy removes the mediator and the render texture.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AssemblyCSharp;
using UnityEngine;

public class RideWindow : Window
{
	/// <summary>
	/// The four stat rows built in InitUI. RefreshData writes indexes 0 to 3, so InitUI must run
	/// before it.
	/// </summary>
	private List<PropertyCeil> baseList = new List<PropertyCeil>();

	private RideMediator rideMediator;

	private LuaButtonList buttonList;

	private UILabel labName;

	private UILabel labLevel;

	private UILabel labNextDesc;

	private ToolImage toolItem;

	private Button btnChange;

	private UILabel labItemName;

	private StyleProgressBar progressBar;

	/// <summary>
	/// Created on the first RefreshData that gets past the init check. Later calls only swap the
	/// model through ChangeModel.
	/// </summary>
	private RotationModel ratationModel;

	private GameObject LeftPanel;

	private UISprite doubleBonusBG;

	private UILabel useCount;

	/// <summary>
	/// Holds the double-bonus badge. SetDoubleBonusState shows or hides it and adds a tween to it.
	/// </summary>
	private GameObject parent;

	private RedPoint redPoint2;

	private TweenPosition tweenPosition;

	private UITexture uitexture;

	private GameObject modelCamera;

	/// <summary>
	/// Set by SetRideEffect once the model has loaded. loadMountEffect reads it when each effect
	/// finishes loading, so effects attach to whichever model was loaded last.
	/// </summary>
	private GameObject _avatar = null;

	protected override void OnStart()
	{
		// InitUI must come before RefreshData, because RefreshData writes to labels, rows and the
		// progress bar that only InitUI creates.
		this.InitUI();
		this.rideMediator = new RideMediator(this);
		AppFacade.getInstance().RegisterMediator(this.rideMediator);
		this.RefreshData();
	}

	protected override void OnLaterStart()
	{
		base.OnLaterStart();
	}

	public override void destroy()
	{
		LoadManager.UnloadUnusedAssets();
		// The mediator is removed by this name, so the name must match the one RideMediator
		// registers under.
		AppFacade.getInstance().RemoveMediator("RideMediator");
		// mainTexture is the RenderTexture that RefreshData made for the model camera, and it is
		// destroyed together with the window.
		if (this.uitexture != null)
			UnityEngine.Object.Destroy(this.uitexture.mainTexture);
		base.destroy();
	}

	protected void InitUI()
	{
		base.setSize(870, 530);
		base.gameObject.name = "ride";
		this.buttonList = UICreate.create<LuaButtonList>(this.content, -140f, 30f, 0f);
		this.buttonList.setType(6, "ride", "ButtonSwitch");
		this.LeftPanel = UICreate.createGameObject(this.content, 0f, 38f, 0f);
		this.LeftPanel.name = "LeftPanel";
		// The background and stand images are moved after creation, and that move replaces the
		// position passed to createImage.
		Image bgImage = UICreate.createImage(this.LeftPanel, UrlManager.GetImagesPath("bg/fq_bg.png"), 435, -272, 835, 437);
		bgImage.setDepth(-2);
		bgImage.gameObject.transform.localPosition = new Vector3(30f, 2053f, -1410f);
		bgImage.setEnable(false, false);
		Image standImage = UICreate.createImage(this.LeftPanel, UrlManager.GetImagesPath("bg/zqdz.png"), 273, -263, 367, 394);
		standImage.setEnable(false, false);
		standImage.gameObject.transform.localPosition = new Vector3(160f, 2063f, -1400f);
		standImage.setDepth(-1);
		Image nameBgImage = UICreate.createImage(this.LeftPanel, UrlManager.GetImagesPath("bg/zqdz2.png"), 416, -170, 49, 214);
		nameBgImage.setEnable(false);
		nameBgImage.setGray(false);
		nameBgImage.setDepth(0);
		// The names given to these sprites are the keys OnBtnClick compares against. The fashion
		// sprite keeps "BtnRideFashion", while the other two are renamed to "BtnStone" and
		// "BtnDisplay".
		UISprite btnFashion = UICreate.createUISprite(this.LeftPanel, "BtnRideFashion", 68f, -315f, new UIEventListener.VoidDelegate(this.OnBtnClick), null);
		btnFashion.depth = 1;
		btnFashion.name = "BtnRideFashion";
		UISprite btnStone = UICreate.createUISprite(this.LeftPanel, "BtnRideStone", 68f, -115f, new UIEventListener.VoidDelegate(this.OnBtnClick), null);
		btnStone.name = "BtnStone";
		btnStone.depth = 1;
		UISprite btnDisplay = UICreate.createUISprite(this.LeftPanel, "BtnRideDisplay", 68f, -215f, new UIEventListener.VoidDelegate(this.OnBtnClick), null);
		btnDisplay.name = "BtnDisplay";
		btnDisplay.depth = 1;
		this.progressBar = UICreate.create<StyleProgressBar>(this.LeftPanel, 273f, -435f, 0f);
		this.progressBar.styleName = "ProgressBarInfoExp";
		// The depth is taken from the widgets already under the window, so the bar draws above
		// them.
		this.progressBar.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
		this.progressBar.setBgSize(362, 26);
		this.progressBar.setFgSize(269, 19);
		this.progressBar.setFgPosition(-135, 2);
		this.progressBar.setValue(1L);
		// labName sits on the name background image. labLevel and labNextDesc are children of the
		// progress bar, so their offsets are relative to the bar.
		this.labName = UICreate.createLabelType(nameBgImage.gameObject, string.Empty, 101, 0, 0, 1, 1, 20);
		this.labName.depth = 2;
		this.labLevel = UICreate.createLabelType(this.progressBar.gameObject, string.Empty, 106, -220, 0, 1, 1, 20);
		this.labNextDesc = UICreate.createLabelType(this.progressBar.gameObject, string.Empty, 107, 0, -35, 1, 1, 20);
		GameObject rightPanel = UICreate.createGameObject(this.content, 675f, 0f, 0f);
		rightPanel.name = "RightPanel";
		// This local named parent hides the field of the same name inside InitUI. The badge code
		// below therefore reaches the field through this.parent.
		GameObject parent = this.createTitle(rightPanel, LanUtil.getValue(112022), 0f, -55f);
		GameObject parent2 = this.createTitle(rightPanel, LanUtil.getValue(112023), 0f, -280f);
		this.toolItem = UICreate.create<ToolImage>(rightPanel, 0f, -365f, 0f);
		this.toolItem.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		this.toolItem.cellType = PackConfig.cellClickType.DEFAULT;
		this.labItemName = UICreate.createLabelType(rightPanel.gameObject, string.Empty, 106, 0, -422, 1, 1, 20);
		GameObject baseGo = UICreate.createGameObject(rightPanel, 0f, -100f, 0f);
		baseGo.name = "baseGo";
		// Rows go 40 units apart at y 0, -40, -80 and -120. RefreshData fills them in that order
		// with hp, attack, defense and moveSpeed.
		for (int i = 0; i < 4; i++)
		{
			RideWindow.PropertyCeil item = new RideWindow.PropertyCeil(baseGo, 0, i * -40);
			this.baseList.Add(item);
		}
		// This start position, (145, -376), matches the tween's from value in SetDoubleBonusState.
		this.parent = UICreate.createGameObject(rightPanel, 145f, -376f, 0f);
		this.doubleBonusBG = UICreate.createUISprite(this.parent, "z-xuanz5", 0f, 0f, null, null);
		this.doubleBonusBG.transform.localEulerAngles = new Vector3(0f, -180f, -90f);
		this.doubleBonusBG.SetDimensions(120, 220);
		this.doubleBonusBG.depth = 1;
		UILabel labDoubleBonus = UICreate.createLabel(this.parent, LanUtil.getValue("113035"), -70, 28, 100, 30, 18);
		labDoubleBonus.applyGradient = true;
		labDoubleBonus.gradientBottom = new Color(1f, 0.8823529f, 0.21568628f);
		labDoubleBonus.gradientTop = new Color(1f, 0.9411765f, 0.8431373f);
		labDoubleBonus.depth = this.doubleBonusBG.depth + 1;
		this.useCount = UICreate.createLabel(this.parent.gameObject, string.Empty, -70, -20, 100, 30, 20);
		this.useCount.depth = this.doubleBonusBG.depth + 1;
		this.useCount.overflowMethod = UILabel.Overflow.ResizeHeight;
		this.useCount.width = 170;
		this.useCount.spacingY = 5;
		// SetDoubleBonusState writes useCount.text, so it must be called only after useCount
		// exists.
		this.SetDoubleBonusState();
		// The three buttons sit 158 units apart along the bottom, at x 780, 622 and 464.
		Button btnBreed = UICreate.createButton(this.content, LanUtil.getValue(112024), 780, -493, 154, 56, 28);
		btnBreed.name = "BtnBreed";
		btnBreed.setDepth(2);
		btnBreed.onClick = new UIEventListener.VoidDelegate(this.OnBtnClick);
		Button btnAutoBreed = UICreate.createButton(this.content, LanUtil.getValue(112025), 622, -493, 154, 56, 28);
		btnAutoBreed.name = "BtnAutoBreed";
		btnAutoBreed.setDepth(2);
		btnAutoBreed.onClick = new UIEventListener.VoidDelegate(this.OnBtnClick);
		this.btnChange = UICreate.createButton(this.content, LanUtil.getValue(112026), 464, -493, 154, 56, 28);
		this.btnChange.name = "BtnChange";
		this.btnChange.setDepth(2);
		this.btnChange.onClick = new UIEventListener.VoidDelegate(this.OnBtnClick);
		RedPoint stoneRedPoint = UICreate.createRedPoint(btnStone.gameObject, "RideStone", 30, 30);
		stoneRedPoint.depth = 3;
		RedPoint fashionRedPoint = UICreate.createRedPoint(btnFashion.gameObject, "RideFashion", 30, 30);
		fashionRedPoint.depth = 3;
		// Only this red point is switched on and off by the window, and it follows the level-up
		// item count.
		this.redPoint2 = UICreate.createRedPoint(this.toolItem.gameObject, "RideLevelUp", 38, 38);
		this.redPoint2.depth = 3;
	}

	/// <summary>
	/// Reads entry 1 of grownDoubleList, so that list must have at least two entries whenever the
	/// manager's state is on.
	/// </summary>
	public void SetDoubleBonusState()
	{
		GrownDoubleManager instance = GrownDoubleManager.GetInstance();
		if (!instance.state || instance.grownDoubleList[1].state == 0)
		{
			this.parent.gameObject.SetActive(false);
		}
		else
		{
			this.parent.gameObject.SetActive(true);
			// The tween is added only once and is re-enabled on later calls. It ping-pongs the
			// badge 10 units along x, between 145 and 155.
			if (this.tweenPosition == null)
			{
				this.tweenPosition = this.parent.AddComponent<TweenPosition>();
				this.tweenPosition.from = new Vector3(145f, -376f, 0f);
				this.tweenPosition.to = new Vector3(155f, -376f, 0f);
				this.tweenPosition.style = UITweener.Style.PingPong;
			}
			else
			{
				this.tweenPosition.enabled = true;
			}
			// The text is a prefix followed by used and total, for example 3 used of 10 shows as
			// "…3/10".
			this.useCount.text = LanUtil.getValue("113036") + instance.grownDoubleList[1].usedItemCount + "/" + instance.grownDoubleList[1].itemCount;
		}
	}

	public void RefreshData()
	{
		// Until the manager is initialized, nothing is drawn and the widgets keep their InitUI
		// state until RefreshData is called again.
		if (!RideManager.GetInstance().isInited)
		{
			return;
		}
		RideGradeVO gradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().grade);
		RideGradeVO nextGradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().grade + 1);
		// The model and the name follow showGrade, while the next-grade hint follows grade. The
		// two can differ.
		RideGradeVO showGradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().showGrade);
		RideLevelVO levelVO = RideManager.GetInstance().GetLevelVO(RideManager.GetInstance().level);
		RideLevelVO nextLevelVO = RideManager.GetInstance().GetLevelVO(RideManager.GetInstance().level + 1);
		string modelName = UrlManager.ModelMountsPath(showGradeVO.resName);
		// Created lazily under imageContain at 835x437, the same size the render texture gets
		// below.
		if (this.uitexture == null)
		{
			this.uitexture = NGUITools.AddChild<UITexture>(this.imageContain);
			this.uitexture.gameObject.name = "ModelTexture";
			this.uitexture.transform.localPosition = new Vector3(435f, -305f, 0f);
			this.uitexture.SetDimensions(835, 437);
			this.uitexture.depth = 0;
			this.uitexture.alpha = 1f;
		}
		if (this.modelCamera == null)
		{
			// The camera sits 2000 units up under the window and is turned 180 degrees about Y. It
			// clears only depth, with orthographic size 0.6 and far clip 5.
			this.modelCamera = UICreate.createGameObject(base.gameObject, 0f, 2000f, 0f);
			this.modelCamera.name = "modelCamera";
			Camera camera = this.modelCamera.AddComponent<Camera>();
			camera.orthographic = true;
			camera.clearFlags = CameraClearFlags.Depth;
			camera.orthographicSize = 0.6f;
			camera.farClipPlane = 5f;
			this.modelCamera.transform.eulerAngles = new Vector3(0f, -180f, 0f);
			// The 50x50 size given to the constructor is replaced by 835x437 before the texture is
			// assigned, so the render matches the UITexture.
			RenderTexture targetTexture = new RenderTexture(50, 50, 10)
			{
				width = 835,
				height = 437,
				generateMips = true
			};
			camera.targetTexture = targetTexture;
			this.uitexture.mainTexture = targetTexture;
		}
		if (this.ratationModel == null)
		{
			// SetRideEffect is hooked as the load callback here, when the model is first created.
			this.ratationModel = UICreate.createRotationModel(this.modelCamera, modelName, 0, 0, 0, null);
			this.ratationModel.SetLocation(-160f, -105f, 800f);
			this.ratationModel.setColliderCenter(-80f, -2165f, -795f);
			this.ratationModel.rotationY = 130;
			this.ratationModel.setColliderSize(435f, 355f, 10f);
			this.ratationModel.loadFinishCallback = new UIEventListener.VoidDelegate(this.SetRideEffect);
		}
		else
		{
			this.ratationModel.ChangeModel(modelName, false);
		}
		// Splitting on an empty pattern breaks the name between every character, including empty
		// strings at both ends. So "AB" becomes "\nA\nB\n" and is shown vertically.
		this.labName.text = string.Join("\n", Regex.Split(showGradeVO.gradeName, string.Empty));
		this.labLevel.text = string.Format("{0}{1}", RideManager.GetInstance().showLevel, LanUtil.getValue("레벨"));
		// With no next level, the bar is pinned full at 1/1 and shows a fixed text. Otherwise it
		// shows exp/totalExp, for example 40/100.
		if (nextLevelVO == null)
		{
			this.progressBar.setMax(1L);
			this.progressBar.setValue(1L);
			this.labNextDesc.text = string.Empty;
			this.progressBar.setText(LanUtil.getValue(112027));
		}
		else
		{
			this.progressBar.setMax((long)RideManager.GetInstance().totalExp);
			this.progressBar.setValue((long)RideManager.GetInstance().exp);
			this.progressBar.setText(RideManager.GetInstance().exp + "/" + RideManager.GetInstance().totalExp);
			if (nextGradeVO == null)
			{
				this.labNextDesc.text = LanUtil.getValue("탈것외형 Max, 계속 승급시 현재속성을 얻을 수 있습니다.");
			}
			else
			{
				// The level gap to the next grade is formatted in. For example, needLevel 20 at
				// level 15 gives 5.
				this.labNextDesc.text = string.Format(LanUtil.getValue(112028), nextGradeVO.needLevel - RideManager.GetInstance().level);
			}
		}
		// The button label follows isShow, and OnBtnClick toggles the same flag.
		this.btnChange.setText((!RideManager.GetInstance().isShow) ? LanUtil.getValue(112030) : LanUtil.getValue(112029));
		// At max level each stat is compared with itself, so SetValue hides every arrow because
		// value equals nextValue.
		if (nextLevelVO == null)
		{
			nextLevelVO = levelVO;
		}
		this.baseList[0].SetValue(LanUtil.getValue(112002), levelVO.hp, nextLevelVO.hp);
		this.baseList[1].SetValue(LanUtil.getValue(112003), levelVO.attack, nextLevelVO.attack);
		this.baseList[2].SetValue(LanUtil.getValue(112004), levelVO.defense, nextLevelVO.defense);
		this.baseList[3].SetValue(LanUtil.getValue(112005), levelVO.moveSpeed, nextLevelVO.moveSpeed);
		ToolVO levelUpTool = MoreUtil.PackVo(RideManager.GetInstance().levelUpItem);
		this.toolItem.Value = levelUpTool;
		// The bag count of the level-up item drives both the slot's need display and the red
		// point, which shows when at least one is held.
		int counts = (int)PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true).counts;
		this.toolItem.SetNeedCount(counts, 1L);
		this.redPoint2.gameObject.SetActive(counts > 0);
		this.labItemName.text = ToolUtil.getItemNameWithColor(levelUpTool);
	}

	/// <summary>
	/// Runs when the rotation model finishes loading. It sets the animator's action parameter to 2,
	/// then processes the effect list for the shown grade's resource.
	/// </summary>
	private void SetRideEffect(GameObject go)
	{
		this._avatar = go;
		Animator animator = go.GetComponent<Animator>();
		if (animator != null)
		{
			animator.SetInteger("action", 2);
		}
		RideGradeVO gradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().showGrade);
		List<object> effectPoint = RideManager.GetInstance().GetEffectPoint(gradeVO.resName);
		if (effectPoint != null)
		{
			int count = effectPoint.Count;
			for (int i = 0; i < count; i++)
			{
				// Each entry is a list: [0] is the mount point path, [1] the built-in effect name,
				// [2] the UI effect name, and [4] a rotation triple read by the path strings
				// "i.4.0" to "i.4.2".
				List<object> pointInfo = effectPoint[i] as List<object>;
				string uIpoint = pointInfo[0].ToString();
				string effectName = pointInfo[1].ToString();
				string uiEffectName = pointInfo[2].ToString();
				float rx = JsonUtil.getFloat(effectPoint, i + ".4.0");
				float ry = JsonUtil.getFloat(effectPoint, i + ".4.1");
				float rz = JsonUtil.getFloat(effectPoint, i + ".4.2");
				// Any built-in effect under that mount point is hidden whether or not a UI effect
				// replaces it.
				Transform builtInEffect = this._avatar.transform.Find(uIpoint + "/" + effectName);
				if (builtInEffect)
				{
					builtInEffect.gameObject.SetActive(false);
				}
				// Only entries with a non-empty UI effect name load a bundle. The values travel to
				// loadMountEffect as strings in effectParam.
				if (uiEffectName != string.Empty)
				{
					Dictionary<string, string> effectParam = new Dictionary<string, string>();
					effectParam["effectName"] = effectName;
					effectParam["effectPoint"] = uIpoint;
					effectParam["uieffectName"] = uiEffectName;
					effectParam["rx"] = rx.ToString();
					effectParam["ry"] = ry.ToString();
					effectParam["rz"] = rz.ToString();
					string url = UrlManager.ModelPath(uiEffectName, "effects/mainUI");
					LoadManager.getInstance().LoadSceneUnity3d(url, new LoadRequest.DownCompleteDelegate(this.loadMountEffect), effectParam, null, null, 2);
				}
			}
		}
	}

	/// <summary>
	/// Completion handler for the bundle loads requested by SetRideEffect. It parses the rotation
	/// strings back to floats and attaches the effect to the mount point named in the params.
	/// </summary>
	public void loadMountEffect(LoadParam param)
	{
		IDictionary customParam = param.customParam as IDictionary;
		string key = customParam["effectPoint"] as string;
		string effectName = customParam["effectName"] as string;
		string uiEffectName = customParam["uieffectName"] as string;
		float x = float.Parse(customParam["rx"].ToString());
		float y = float.Parse(customParam["ry"].ToString());
		float z = float.Parse(customParam["rz"].ToString());
		Vector3 localEulerAngles = new Vector3(x, y, z);
		// If no model is loaded when the bundle arrives, the effect is dropped.
		if (this._avatar != null)
		{
			Transform mountPoint = this._avatar.transform.Find(key);
			if (mountPoint == null)
			{
				// When the mount point is missing, the loaded resource is released and a log line
				// is written instead.
				LoadManager.getInstance().removeResource(param.url);
				OutLog.Log(new object[]
				{
					"找到不坐骑特效挂点：" + key
				});
			}
			else
			{
				// The asset is looked up by the UI effect name, so the bundle must contain an
				// object with that name.
				GameObject effectObject = UnityEngine.Object.Instantiate(param.assetbundle.Load(uiEffectName, typeof(GameObject))) as GameObject;
				effectObject.name = uiEffectName;
				effectObject.transform.parent = mountPoint;
				// Scale and position are reset so the effect sits exactly on the mount point, with
				// only the configured rotation applied.
				effectObject.transform.localScale = Vector3.one;
				effectObject.transform.localPosition = Vector3.zero;
				effectObject.transform.localEulerAngles = localEulerAngles;
				EffectUtil.resetShader(effectObject.transform, false, true);
				// The bundle is released only after the instance has been created from it.
				LoadManager.getInstance().removeResource(param.url);
			}
		}
	}

	private void OnBtnClick(GameObject go)
	{
		// Clicks are ignored until the manager is initialized.
		if (!RideManager.GetInstance().isInited)
		{
			return;
		}
		if (go.transform.name == "BtnBreed")
		{
			PackInfoVO dragInfoVO = PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true);
			int itemCount = (int)dragInfoVO.counts;
			// With no level-up items, both breed buttons show a message and open quick buy for
			// that item instead of sending a request.
			if (itemCount == 0)
			{
				FloatTextControl.Show(LanUtil.getValue("탈것단 부족"));
				MallConfig.QuickBuy(RideManager.GetInstance().levelUpItem);
			}
			else
			{
				AppFacade.getInstance().SendNotification("sBreedRide");
			}
		}
		else if (go.transform.name == "BtnAutoBreed")
		{
			int itemCount = (int)PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true).counts;
			if (itemCount == 0)
			{
				FloatTextControl.Show(LanUtil.getValue("탈것단 부족"));
				MallConfig.QuickBuy(RideManager.GetInstance().levelUpItem);
			}
			else
			{
				AppFacade.getInstance().SendNotification("sAutoBreedRide");
			}
		}
		else if (go.transform.name == "BtnChange")
		{
			// Mounting is blocked while the player is in changed shape. Dismounting, when isShow
			// is true, is always allowed.
			if (!RideManager.GetInstance().isShow && PlayerData.getInstance().data.changeShape)
			{
				FloatTextControl.Show("변신과정중에는 탑승할 수 없습니다.", 2);
			}
			else
			{
				msg.RideState rideState = new msg.RideState();
				// Sends the opposite of the current state: isShow true sends 0 and false sends 1.
				rideState.show = (uint)((!RideManager.GetInstance().isShow) ? 1 : 0);
				AppFacade.getInstance().SendNotification("sRideChangeState", rideState);
			}
		}
		else if (go.transform.name == "BtnDisplay")
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RideDisplayWindow", 0, 0, null, null));
		}
		else if (go.transform.name == "BtnRideFashion")
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RideFashionWindow", 0, 0, null, null));
		}
		else if (go.transform.name == "BtnStone")
		{
			// The module name is passed exactly as written, including its lowercase first letter.
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("rideStoneWindow", 0, 0, null, null));
		}
	}

	/// <summary>
	/// Builds a title group named "di": a 320x44 background sprite with a label over it. The caller
	/// positions the group through x and y.
	/// </summary>
	private GameObject createTitle(GameObject parent, string title, float x = 0f, float y = 0f)
	{
		GameObject result = UICreate.createGameObject(parent, x, y, 0f);
		result.name = "di";
		UISprite titleBg = UICreate.createUISprite(result, "title", 0f, 0f, null, null);
		titleBg.depth = 1;
		UILabel titleLabel = UICreate.createLabelType(result, title, 101024, 0, 0, 1, 1, 20);
		titleBg.SetDimensions(320, 44);
		return result;
	}

	/// <summary>
	/// Only entries that match the level-up item cause a refresh, and several matches just repeat
	/// the same refresh. This is cheaper than RefreshData because it leaves the model and stats
	/// alone.
	/// </summary>
	internal void ChangeItems(UpdateVO updateVO)
	{
		for (int i = 0; i < updateVO.uList.Count; i++)
		{
			PackUpdateVO packUpdateVO = updateVO.uList[i];
			if (ToolUtil.equalsId(packUpdateVO.id, RideManager.GetInstance().levelUpItem, true))
			{
				int counts = (int)PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true).counts;
				this.toolItem.SetNeedCount(counts, 1L);
				this.redPoint2.gameObject.SetActive(counts > 0);
			}
		}
	}

	/// <summary>
	/// One stat row made of a title, the current value, and an arrow with the next value to its
	/// right. The arrow is rotated -90 degrees and starts hidden.
	/// </summary>
	private class PropertyCeil
	{
		public UILabel labText;

		public UILabel labValue;

		public UILabel labNextValue;

		public UISprite sprJian;

		public GameObject content;

		public PropertyCeil(GameObject parent, int x, int y)
		{
			this.content = UICreate.createGameObject(parent, x, y, 0f);
			this.labText = UICreate.createLabelType(this.content, string.Empty, 107, -130, 0, 200, 30, 22);
			this.labValue = UICreate.createLabelType(this.content, string.Empty, 106, -20, 0, 200, 30, 22);
			this.labNextValue = UICreate.createLabelType(this.content, string.Empty, 108, 90, 0, 200, 30, 22);
			this.sprJian = UICreate.createUISprite(this.content, "up_arrow", 57f, 0f, null, null);
			this.sprJian.transform.localEulerAngles = new Vector3(0f, 0f, -90f);
			this.sprJian.gameObject.SetActive(false);
		}

		/// <summary>
		/// The arrow and next value show only when nextValue is non-zero and differs from value.
		/// For example, 100 and 120 shows "100 → 120", while 100 and 100, or a next value of 0,
		/// shows just 100.
		/// </summary>
		public void SetValue(string title, int value, int nextValue)
		{
			this.labText.text = title + " :";
			this.labValue.text = value.ToString();
			if (nextValue == 0 || value == nextValue)
			{
				this.sprJian.gameObject.SetActive(false);
				this.labNextValue.text = string.Empty;
			}
			else
			{
				this.sprJian.gameObject.SetActive(true);
				this.labNextValue.text = nextValue.ToString();
			}
		}
	}
}
