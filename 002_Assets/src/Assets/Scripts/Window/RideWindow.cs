using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AssemblyCSharp;
using UnityEngine;

public class RideWindow : Window
{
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

	private RotationModel ratationModel;

	private GameObject LeftPanel;

	private UISprite doubleBonusBG;

	private UILabel useCount;

	private GameObject parent;

	private RedPoint redPoint2;

	private TweenPosition tweenPosition;

	private UITexture uitexture;

	private GameObject modelCamera;

	private GameObject _avatar = null;

	protected override void OnStart()
	{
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
		AppFacade.getInstance().RemoveMediator("RideMediator");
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
		Image image = UICreate.createImage(this.LeftPanel, UrlManager.GetImagesPath("bg/fq_bg.png"), 435, -272, 835, 437);
		image.setDepth(-2);
		image.gameObject.transform.localPosition = new Vector3(30f, 2053f, -1410f);
		image.setEnable(false, false);
		Image image2 = UICreate.createImage(this.LeftPanel, UrlManager.GetImagesPath("bg/zqdz.png"), 273, -263, 367, 394);
		image2.setEnable(false, false);
		image2.gameObject.transform.localPosition = new Vector3(160f, 2063f, -1400f);
		image2.setDepth(-1);
		Image image3 = UICreate.createImage(this.LeftPanel, UrlManager.GetImagesPath("bg/zqdz2.png"), 416, -170, 49, 214);
		image3.setEnable(false);
		image3.setGray(false);
		image3.setDepth(0);
		UISprite uISprite = UICreate.createUISprite(this.LeftPanel, "BtnRideFashion", 68f, -315f, new UIEventListener.VoidDelegate(this.OnBtnClick), null);
		uISprite.depth = 1;
		uISprite.name = "BtnRideFashion";
		UISprite uISprite2 = UICreate.createUISprite(this.LeftPanel, "BtnRideStone", 68f, -115f, new UIEventListener.VoidDelegate(this.OnBtnClick), null);
		uISprite2.name = "BtnStone";
		uISprite2.depth = 1;
		UISprite uISprite3 = UICreate.createUISprite(this.LeftPanel, "BtnRideDisplay", 68f, -215f, new UIEventListener.VoidDelegate(this.OnBtnClick), null);
		uISprite3.name = "BtnDisplay";
		uISprite3.depth = 1;
		this.progressBar = UICreate.create<StyleProgressBar>(this.LeftPanel, 273f, -435f, 0f);
		this.progressBar.styleName = "ProgressBarInfoExp";
		this.progressBar.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
		this.progressBar.setBgSize(362, 26);
		this.progressBar.setFgSize(269, 19);
		this.progressBar.setFgPosition(-135, 2);
		this.progressBar.setValue(1L);
		this.labName = UICreate.createLabelType(image3.gameObject, string.Empty, 101, 0, 0, 1, 1, 20);
		this.labName.depth = 2;
		this.labLevel = UICreate.createLabelType(this.progressBar.gameObject, string.Empty, 106, -220, 0, 1, 1, 20);
		this.labNextDesc = UICreate.createLabelType(this.progressBar.gameObject, string.Empty, 107, 0, -35, 1, 1, 20);
		GameObject gameObject = UICreate.createGameObject(this.content, 675f, 0f, 0f);
		gameObject.name = "RightPanel";
		GameObject parent = this.createTitle(gameObject, LanUtil.getValue(112022), 0f, -55f);
		GameObject parent2 = this.createTitle(gameObject, LanUtil.getValue(112023), 0f, -280f);
		this.toolItem = UICreate.create<ToolImage>(gameObject, 0f, -365f, 0f);
		this.toolItem.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
		this.toolItem.cellType = PackConfig.cellClickType.DEFAULT;
		this.labItemName = UICreate.createLabelType(gameObject.gameObject, string.Empty, 106, 0, -422, 1, 1, 20);
		GameObject parent3 = UICreate.createGameObject(gameObject, 0f, -100f, 0f);
		parent3.name = "baseGo";
		for (int i = 0; i < 4; i++)
		{
			RideWindow.PropertyCeil item = new RideWindow.PropertyCeil(parent3, 0, i * -40);
			this.baseList.Add(item);
		}
		this.parent = UICreate.createGameObject(gameObject, 145f, -376f, 0f);
		this.doubleBonusBG = UICreate.createUISprite(this.parent, "z-xuanz5", 0f, 0f, null, null);
		this.doubleBonusBG.transform.localEulerAngles = new Vector3(0f, -180f, -90f);
		this.doubleBonusBG.SetDimensions(120, 220);
		this.doubleBonusBG.depth = 1;
		UILabel uILabel = UICreate.createLabel(this.parent, LanUtil.getValue("113035"), -70, 28, 100, 30, 18);
		uILabel.applyGradient = true;
		uILabel.gradientBottom = new Color(1f, 0.8823529f, 0.21568628f);
		uILabel.gradientTop = new Color(1f, 0.9411765f, 0.8431373f);
		uILabel.depth = this.doubleBonusBG.depth + 1;
		this.useCount = UICreate.createLabel(this.parent.gameObject, string.Empty, -70, -20, 100, 30, 20);
		this.useCount.depth = this.doubleBonusBG.depth + 1;
		this.useCount.overflowMethod = UILabel.Overflow.ResizeHeight;
		this.useCount.width = 170;
		this.useCount.spacingY = 5;
		this.SetDoubleBonusState();
		Button button = UICreate.createButton(this.content, LanUtil.getValue(112024), 780, -493, 154, 56, 28);
		button.name = "BtnBreed";
		button.setDepth(2);
		button.onClick = new UIEventListener.VoidDelegate(this.OnBtnClick);
		Button button2 = UICreate.createButton(this.content, LanUtil.getValue(112025), 622, -493, 154, 56, 28);
		button2.name = "BtnAutoBreed";
		button2.setDepth(2);
		button2.onClick = new UIEventListener.VoidDelegate(this.OnBtnClick);
		this.btnChange = UICreate.createButton(this.content, LanUtil.getValue(112026), 464, -493, 154, 56, 28);
		this.btnChange.name = "BtnChange";
		this.btnChange.setDepth(2);
		this.btnChange.onClick = new UIEventListener.VoidDelegate(this.OnBtnClick);
		RedPoint redPoint = UICreate.createRedPoint(uISprite2.gameObject, "RideStone", 30, 30);
		redPoint.depth = 3;
		RedPoint redPoint2 = UICreate.createRedPoint(uISprite.gameObject, "RideFashion", 30, 30);
		redPoint2.depth = 3;
		this.redPoint2 = UICreate.createRedPoint(this.toolItem.gameObject, "RideLevelUp", 38, 38);
		this.redPoint2.depth = 3;
	}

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
			this.useCount.text = LanUtil.getValue("113036") + instance.grownDoubleList[1].usedItemCount + "/" + instance.grownDoubleList[1].itemCount;
		}
	}

	public void RefreshData()
	{
		if (!RideManager.GetInstance().isInited)
		{
			return;
		}
		RideGradeVO gradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().grade);
		RideGradeVO gradeVO2 = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().grade + 1);
		RideGradeVO gradeVO3 = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().showGrade);
		RideLevelVO levelVO = RideManager.GetInstance().GetLevelVO(RideManager.GetInstance().level);
		RideLevelVO levelVO2 = RideManager.GetInstance().GetLevelVO(RideManager.GetInstance().level + 1);
		string modelName = UrlManager.ModelMountsPath(gradeVO3.resName);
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
			this.modelCamera = UICreate.createGameObject(base.gameObject, 0f, 2000f, 0f);
			this.modelCamera.name = "modelCamera";
			Camera camera = this.modelCamera.AddComponent<Camera>();
			camera.orthographic = true;
			camera.clearFlags = CameraClearFlags.Depth;
			camera.orthographicSize = 0.6f;
			camera.farClipPlane = 5f;
			this.modelCamera.transform.eulerAngles = new Vector3(0f, -180f, 0f);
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
		string[] array = Regex.Split(gradeVO3.gradeName, string.Empty);
		this.labName.text = string.Join("\n", array);
		this.labLevel.text = string.Format("{0}{1}", RideManager.GetInstance().showLevel, LanUtil.getValue("레벨"));
		if (levelVO2 == null)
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
			if (gradeVO2 == null)
			{
				this.labNextDesc.text = LanUtil.getValue("탈것외형 Max, 계속 승급시 현재속성을 얻을 수 있습니다.");
			}
			else
			{
				this.labNextDesc.text = string.Format(LanUtil.getValue(112028), gradeVO2.needLevel - RideManager.GetInstance().level);
			}
		}
		string str = (!RideManager.GetInstance().isShow) ? LanUtil.getValue(112030) : LanUtil.getValue(112029);
		this.btnChange.setText(str);
		if (levelVO2 == null)
		{
			levelVO2 = levelVO;
		}
		this.baseList[0].SetValue(LanUtil.getValue(112002), levelVO.hp, levelVO2.hp);
		this.baseList[1].SetValue(LanUtil.getValue(112003), levelVO.attack, levelVO2.attack);
		this.baseList[2].SetValue(LanUtil.getValue(112004), levelVO.defense, levelVO2.defense);
		this.baseList[3].SetValue(LanUtil.getValue(112005), levelVO.moveSpeed, levelVO2.moveSpeed);
		ToolVO value = MoreUtil.PackVo(RideManager.GetInstance().levelUpItem);
		this.toolItem.Value = value;
		int counts = (int)PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true).counts;
		this.toolItem.SetNeedCount(counts, 1L);
		this.redPoint2.gameObject.SetActive(counts > 0);
		this.labItemName.text = ToolUtil.getItemNameWithColor(value);
	}

	private void SetRideEffect(GameObject go)
	{
		this._avatar = go;
		Animator component = go.GetComponent<Animator>();
		if (component != null)
		{
			component.SetInteger("action", 2);
		}
		RideGradeVO gradeVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().showGrade);
		List<object> effectPoint = RideManager.GetInstance().GetEffectPoint(gradeVO.resName);
		if (effectPoint != null)
		{
			int count = effectPoint.Count;
			for (int i = 0; i < count; i++)
			{
				List<object> list = effectPoint[i] as List<object>;
				string uIpoint = list[0].ToString();
				string text = list[1].ToString();
				string text2 = list[2].ToString();
				float num = JsonUtil.getFloat(effectPoint, i + ".4.0");
				float num2 = JsonUtil.getFloat(effectPoint, i + ".4.1");
				float num3 = JsonUtil.getFloat(effectPoint, i + ".4.2");
				Transform transform = this._avatar.transform.Find(uIpoint + "/" + text);
				if (transform)
				{
					transform.gameObject.SetActive(false);
				}
				if (text2 != string.Empty)
				{
					Dictionary<string, string> dictionary = new Dictionary<string, string>();
					dictionary["effectName"] = text;
					dictionary["effectPoint"] = uIpoint;
					dictionary["uieffectName"] = text2;
					dictionary["rx"] = num.ToString();
					dictionary["ry"] = num2.ToString();
					dictionary["rz"] = num3.ToString();
					string url = UrlManager.ModelPath(text2, "effects/mainUI");
					LoadManager.getInstance().LoadSceneUnity3d(url, new LoadRequest.DownCompleteDelegate(this.loadMountEffect), dictionary, null, null, 2);
				}
			}
		}
	}

	public void loadMountEffect(LoadParam param)
	{
		IDictionary customParam = param.customParam as IDictionary;
		string key = customParam["effectPoint"] as string;
		string text = customParam["effectName"] as string;
		string text2 = customParam["uieffectName"] as string;
		float x = float.Parse(customParam["rx"].ToString());
		float y = float.Parse(customParam["ry"].ToString());
		float z = float.Parse(customParam["rz"].ToString());
		Vector3 localEulerAngles = new Vector3(x, y, z);
		if (this._avatar != null)
		{
			Transform transform = this._avatar.transform.Find(key);
			if (transform == null)
			{
				LoadManager.getInstance().removeResource(param.url);
				OutLog.Log(new object[]
				{
					"找到不坐骑特效挂点：" + key
				});
			}
			else
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(param.assetbundle.Load(text2, typeof(GameObject))) as GameObject;
				gameObject.name = text2;
				gameObject.transform.parent = transform;
				gameObject.transform.localScale = Vector3.one;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localEulerAngles = localEulerAngles;
				EffectUtil.resetShader(gameObject.transform, false, true);
				LoadManager.getInstance().removeResource(param.url);
			}
		}
	}

	private void OnBtnClick(GameObject go)
	{
		if (!RideManager.GetInstance().isInited)
		{
			return;
		}
		if (go.transform.name == "BtnBreed")
		{
			PackInfoVO dragInfoVO = PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true);
			int num = (int)dragInfoVO.counts;
			if (num == 0)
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
			int num2 = (int)PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true).counts;
			if (num2 == 0)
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
			if (!RideManager.GetInstance().isShow && PlayerData.getInstance().data.changeShape)
			{
				FloatTextControl.Show("변신과정중에는 탑승할 수 없습니다.", 2);
			}
			else
			{
				msg.RideState rideState = new msg.RideState();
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
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("rideStoneWindow", 0, 0, null, null));
		}
	}

	private GameObject createTitle(GameObject parent, string title, float x = 0f, float y = 0f)
	{
		GameObject result = UICreate.createGameObject(parent, x, y, 0f);
		result.name = "di";
		UISprite uISprite = UICreate.createUISprite(result, "title", 0f, 0f, null, null);
		uISprite.depth = 1;
		UILabel uILabel = UICreate.createLabelType(result, title, 101024, 0, 0, 1, 1, 20);
		uISprite.SetDimensions(320, 44);
		return result;
	}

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

		public void SetValue(string text, int value, int nextValue)
		{
			this.labText.text = text + " :";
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
