/*
 * Builds and runs a window where the player picks one of seven rotating icons, a single or
 * multi-player mode and one of four difficulties, then enters or opens the rank view. OnStart
 * builds the widgets that need no atlas and requests the module atlas; when the atlas arrives,
 * loadAtlasSuccess sends S_AIFUBEN_INFO. The public setData then builds the atlas sprites, selects
 * difficulty 1 and fills the result labels from the shared AIFuBenData singleton. isInitYet stays
 * false until initFuBenModel finishes, which blocks mode switching meanwhile. Enter, rank and
 * destroy write the choices back into AIFuBenData or send notifications.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Meta;
using AssemblyCSharp;
public class AIFuBenWindow : Window
{
	private string TXT_ENTER = LanUtil.getValue("105311");
	private string TXT_RANK = LanUtil.getValue("105312");
	private string TXT_MODEL_SELECT = LanUtil.getValue("105313");
	private string TXT_BOTTOM1 = LanUtil.getValue("105314");
	private string TXT_BOTTOM2 = LanUtil.getValue("105315");
	private string TXT_BOTTOM3 = LanUtil.getValue("105316");

	// 是否已经初始化完毕
	private bool isInitYet = false;

	// 副本图标位置
	private List<float> fubenBtnPosXList = new List<float>() { 609, 764, 741, 484, 231, 197, 359 };
	/// <summary>
	/// Seven icon slots read in parallel by slot index: slot 3 is the front centre at scale 1, and
	/// scale falls off symmetrically to 0.45 at slots 0 and 6. initFuBenIcon maps each button to a
	/// slot, and loadEffectComplete places its effect under slot 3.
	/// </summary>
	private List<float> fubenBtnPosYList = new List<float>() { -60, -119, -222, -244, -212, -114, -61 };
	private List<float> fubenBtnScaleList = new List<float>() { 0.45f, 0.65f, 0.86f, 1f, 0.86f, 0.65f, 0.45f };

	/// <summary>
	/// X positions of the four difficulty sprites, index 0 to 3, all on row modelBtnPosY;
	/// modelClickHandler reuses them to move the highlight frame.
	/// </summary>
	private List<float> modelBtnPosXList = new List<float>() { 372, 455, 538, 621 };
	private float modelBtnPosY = -396;

	// 禁止副本图标位置
	private List<float> abidenPosXList = new List<float>() { 609, 764, 741, 484, 231, 197, 359 };
	/// <summary>
	/// Same coordinates as the icon slots, but initAbidenSp reads them by raw loop index, so these
	/// sprites stay fixed and do not follow the rotation.
	/// </summary>
	private List<float> abidenPosYList = new List<float>() { -60, -119, -222, -244, -212, -114, -61 };
	private List<float> abidenScaleList = new List<float>() { 0.45f, 0.65f, 0.86f, 1f, 0.86f, 0.65f, 0.45f };

	private UILabel openLabel;
	private UILabel scoreLabel;
	private UILabel fubenNameLabel;

	private const string effectName = "GUI_qiYaoChuanSong";

	//选中模式
	private int sltModel = -1;
	/// <summary>
	/// Time.realtimeSinceStartup of the last accepted mode switch, compared in changeModelHandler.
	/// </summary>
	private float lastClickTime = 0;

	private const string descKey = "aiFubenDesc";
	private const string descNo = "102300";

	private bool isSingleModel = true;
	private Button changeModelSBtn;
	private Button changeModelTBtn;
	private const string BG_SINGLE_PLAYER = "aiFuben/single_bg.png";// 单人背景
	private const string BG_MULTI_PLAYER = "aiFuben/multi_bg.png";// 多人背景
	private UIAtlasSimpleBg centerBg;
	private UISprite toDaySprite;
	private UISprite shopSprite;

	private Button enterBtn;
	private Button rankBtn;

	private UILabel modelSelectLabel;
	private UISprite modelBgSprite;
	private UILabel bottomLabel1;
	private UILabel bottomLabel2;
	private UILabel bottomLabel3;

	private GameObject effectGo;
	private GameObject freeEffect;
	private GameObject selectEffect;

	private List<InlayButtonForAIFuBen> fubenBtnList;   // 副本彩色按钮
	private List<UISprite> fubenModelBtnList;
	private List<UISprite> abidenSpList;        //禁止副本按钮

	private UIAtlas aiFubenAtlas;//本界面本图集
	//配置
	private Dictionary<string, object> configDic;

	protected override void OnStart()
	{
		// Rows of this config are looked up by AIFuBenData.index as a string; a missing key makes
		// the Dictionary indexer in initUI and setData throw.
		configDic = ConfigManager.getInstance().getMiniJson("seven_script_rank") as Dictionary<string, object>;
		fubenBtnList = new List<InlayButtonForAIFuBen>();
		fubenModelBtnList = new List<UISprite>();
		abidenSpList = new List<UISprite>();

		resetData();
		AppFacade.getInstance().RegisterMediator(new AIFuBenMediator(this));

		// The second call wins, leaving the window at 968 by 570.
		setSize((int)GlobalVar.fullScreenWidth, (int)GlobalVar.fullScreenHeight);
		setSize(968, 570);
		// StartCoroutine runs each body up to its first yield at once, so all initUI widgets exist
		// before OnStart returns; only the atlas load finishes later through its callback.
		StartCoroutine(this.loadAtlas());
		StartCoroutine(this.initUI());
	}

	protected override void OnLaterStart()
	{
		base.OnLaterStart();
		btnClose.setLocation(960, -12, -10);
		//气泡
		this.abv.gameObject.SetActive(true);
		// Centres the bubble horizontally on the window width.
		this.abv.transform.localPosition = new Vector3(this.w / 2, -22, 0);
	}

	private IEnumerator loadAtlas()
	{
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("aiFuBen", "").Replace("?", ""), loadAtlasSuccess, null);
		yield return 0;
	}

	private void loadComplete(LoadParam param)
	{
		// Handles the window being gone before the bundle finished: the loaded resource is still
		// released and nothing is instantiated.
		if (transform == null)
		{

			LoadManager.getInstance().removeResource(param.url);
			return;
		}
		// Instantiates the selection effect; setSelectEffectPos then corrects its height for the
		// current mode.
		this.selectEffect = Instantiate(param.assetbundle.Load("xuanfu", typeof(GameObject))) as GameObject;
		this.selectEffect.transform.parent = this.transform;
		this.selectEffect.transform.localScale = new Vector3(0.9f, 2.5f, 1);
		this.selectEffect.transform.localPosition = new Vector3(20, -400, 0f);
		EffectUtil.resetShader(this.selectEffect.transform);

		LoadManager.getInstance().removeResource(param.url);
		setSelectEffectPos();
	}

	private void setSelectEffectPos()
	{
		if (this.selectEffect)
		{
			// Single mode sits at y -400 and multi mode 100 units lower at -500;
			// changeModelHandler calls this again after each switch.
			if (isSingleModel)
				this.selectEffect.transform.localPosition = new Vector3(20, -400, 0f);
			else
				this.selectEffect.transform.localPosition = new Vector3(20, -500, 0f);
		}
	}

	private void loadAtlasSuccess(LoadParam param)
	{
		aiFubenAtlas = param.uiatlas;
		// Argument 0 requests single-player data and 1 multi-player; it is sent only after the
		// atlas is stored, because the builders in initUIWithAtlas read aiFubenAtlas.
		AppFacade.getInstance().SendNotification("S_AIFUBEN_INFO", isSingleModel ? 0 : 1);
	}

	//效果（设置显示）
	private void loadEffectComplete(LoadParam param)
	{
		// Replaces any earlier instance so repeated loads leave a single effect.
		if (effectGo != null)
		{
			Destroy(effectGo);
			effectGo = null;
		}
		effectGo = Instantiate(param.assetbundle.Load(effectName)) as GameObject;
		effectGo.transform.parent = this.transform;
		effectGo.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		effectGo.transform.eulerAngles = Vector3.zero;
		// Placed 50 units below front slot 3, at (484, -294).
		effectGo.transform.localPosition = new Vector3(fubenBtnPosXList[3]
			, fubenBtnPosYList[3] - 50
			, -1);

		// Stays hidden until initFuBenModel has run; initFuBenModel shows it if it already exists.
		effectGo.SetActive(isInitYet);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath(effectName, "effects"));
	}

	private void loadEffectError(LoadRequest param)
	{
		// Re-requests the same effect with itself as error handler, so each failure starts another
		// attempt.
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(effectName, "effects"), loadEffectComplete, null, loadEffectError);
	}

	private IEnumerator initUI()
	{
		//中间背景
		centerBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("aiFuBen", "bg1"), 481, -173, 1, 1, 0f);
		centerBg.depth = 1;

		// 选择副本背景板
		UICreate.createUISprite(content, "defaultBaseboard5", 485, -242, null).SetDimensions(943, 474);

		// 选择难度背景板
		UICreate.createUISprite(content, "defaultBaseboard6", 492, -390, null).SetDimensions(484, 94);

		// 切换副本按钮 - 单人/多人
		changeModelSBtn = UICreate.createButton(content, LanUtil.getValue(110221), 96, -336, 154, 56, 28);
		changeModelSBtn.name = "aifubenSBtn";
		changeModelSBtn.onClick = changeModelHandler;
		changeModelSBtn.setDepth(3);
		changeModelTBtn = UICreate.createButton(content, LanUtil.getValue(110222), 96, -405, 154, 56, 28);
		changeModelTBtn.name = "aifubenTBtn";
		changeModelTBtn.onClick = changeModelHandler;
		changeModelTBtn.setDepth(3);

		//进入副本与查看奖励
		enterBtn = UICreate.createButton(content, TXT_ENTER, 876, -336, 154, 56, 28);
		enterBtn.name = "enterBtn";
		enterBtn.onClick = enterFuBenHandler;
		enterBtn.setDepth(3);

		rankBtn = UICreate.createButton(content, TXT_RANK, 876, -405, 154, 56, 28);
		rankBtn.name = "rankBtn";
		rankBtn.onClick = rewardRankHandler;
		rankBtn.setDepth(3);

		bottomLabel1 = UICreate.createNormalLabel(content, "", 35, -442, 180, 30, 20);
		bottomLabel1.name = "bottomLabel1";
		bottomLabel1.depth = 3;
		bottomLabel1.text = TXT_BOTTOM1;
		bottomLabel2 = UICreate.createNormalLabel(content, "", 250, -442, 300, 30, 20);
		bottomLabel2.name = "bottomLabel2";
		bottomLabel2.depth = 3;
		bottomLabel2.text = TXT_BOTTOM2;
		bottomLabel3 = UICreate.createNormalLabel(content, "", 460, -442, 600, 30, 20);
		bottomLabel3.name = "bottomLabel3";
		bottomLabel3.depth = 3;
		bottomLabel3.text = TXT_BOTTOM3;

		//副本说明
		UICreate.createHyLabel(content, LanUtil.getValue(110223), 74, -34, descClickHandler).effectStyle = UILabel.Effect.None;
		//本场奖励
		openLabel = UICreate.createNormalLabel(content, "", 30, -14, 360, 30, 20);
		openLabel.name = "openLabel";
		openLabel.depth = 3;
		openLabel.text = "";

		//当前节操
		scoreLabel = UICreate.createNormalLabel(content, "", 30, -50, 300, 30, 20);
		scoreLabel.name = "scoreLabel";
		scoreLabel.depth = 3;
		// The score is read once here; setData does not refresh it.
		scoreLabel.text = string.Format(LanUtil.getValue("105323"), PlayerData.getInstance().data.moneyData.score);

		//副本名称（说明）
		fubenNameLabel = UICreate.createHyLabel(content, JsonUtil.getString(configDic[AIFuBenData.getInstance().index + ""], "desc"), 484, -323, gonglueHandler);
		fubenNameLabel.name = "fubenNameLabel";
		fubenNameLabel.applyGradient = true;
		fubenNameLabel.gradientBottom = new Color(255f / 255f, 175f / 255f, 4f / 255f, 1f);

		//选择模式
		modelSelectLabel = UICreate.createNormalLabel(content, "", 255, -350, 200, 30, 20);
		modelSelectLabel.name = "modelSelectLabel";
		modelSelectLabel.depth = 3;
		modelSelectLabel.text = TXT_MODEL_SELECT;

		yield return 0;
	}

	private void initUIWithAtlas()
	{
		// Order matters: initFuBenModel ends by setting isInitYet, so it runs last.
		initFuBenIcon();
		initAbidenSp();
		initFuBenModel();
	}

	/**
	 * 副本图片
	 */
	private void initFuBenIcon()
	{
		// A full list of seven means the buttons already exist and are only moved and rescaled;
		// otherwise they are created.
		bool isChange = false;
		if (fubenBtnList != null && fubenBtnList.Count == 7)
		{
			isChange = true;
		}
		int i = 0;
		int index = 0;
		string tempStr = "";
		for (i = 0; i < 7; i++)
		{
			// Rotates buttons around the slots by AIFuBenData.index. With index 2, button 0 lands
			// in slot (0+2+3)%7 = 5, and button 5 in slot (5+2+3)%7 = 3, the front slot at scale
			// 1.
			index = (i + AIFuBenData.getInstance().index + 3) % 7;
			InlayButtonForAIFuBen inlayBtn;
			if (isChange)
			{
				inlayBtn = fubenBtnList[i];
				inlayBtn.setScale(new Vector3(fubenBtnScaleList[index], fubenBtnScaleList[index], 1f));
				inlayBtn.setLocation(fubenBtnPosXList[index], fubenBtnPosYList[index], -3);
			}
			else
			{
				tempStr = LanUtil.StringProfile((i + 1) + "", "_btn");
				inlayBtn = UICreate.createInlayButton(content, tempStr, tempStr, "", "", fubenBtnPosXList[index], fubenBtnPosYList[index], -3, null, "aiFuBen", fubenBtnScaleList[index]);
				inlayBtn.setDepth(2);
				fubenBtnList.Add(inlayBtn);
			}
		}
	}

	/**
	 * 初始哈禁止图片
	 * */
	private void initAbidenSp()
	{
		if (abidenSpList != null && abidenSpList.Count == 6)
		{
			return;
		}

		int i = 0;
		string tempStr = "";
		// Creates seven sprites, one per slot, each at that slot's fixed position and scale.
		for (i = 0; i < 7; i++)
		{
			tempStr = LanUtil.StringProfile("abiden", i + "");
			UISprite abidenSp = UICreate.createUISprite(content, "forbiden", abidenPosXList[i], abidenPosYList[i], null, aiFubenAtlas);
			abidenSp.transform.localScale = new Vector3(abidenScaleList[i], abidenScaleList[i], 1f);
			abidenSp.name = tempStr;
			abidenSp.depth = 1;
			abidenSpList.Add(abidenSp);
		}
	}

	/**
	 * 副本名称，难度选择，进入副本
	 * */
	private void initFuBenModel()
	{
		bool isChange = false;
		// After the first build the four sprites are kept, and only their click handler and tint
		// follow the current best difficulty.
		if (fubenModelBtnList != null && fubenModelBtnList.Count == 4)
		{
			isChange = true;
		}
		int i = 0;

		string tempStr = "";
		UISprite buttonSp;

		UIEventListener spListener;

		for (i = 0; i < 4; i++)
		{
			if (isChange)
			{ //不重新创建按钮，修改按钮属性
				buttonSp = fubenModelBtnList[i];
				spListener = UIEventListener.Get(buttonSp.gameObject);
				// Zero-based difficulty i is unlocked when mybest_difficuty is at least i; a best
				// of 1 unlocks sprites 0 and 1 and greys 2 and 3 with no click handler.
				if (AIFuBenData.getInstance().mybest_difficuty >= i)
				{
					spListener.onClick = modelClickHandler;
					buttonSp.color = modelColor;
				}
				else
				{
					spListener.onClick = null;
					buttonSp.color = Color.gray;
				}
			}
			else
			{
				tempStr = LanUtil.StringProfile((i + 1) + "", "_bg");
				if (AIFuBenData.getInstance().mybest_difficuty >= i)
				{
					buttonSp = UICreate.createUISprite(content, tempStr, modelBtnPosXList[i], modelBtnPosY, modelClickHandler, aiFubenAtlas);
					// Records an unlocked sprite's original tint so later refreshes can restore it
					// in place of gray.
					modelColor = buttonSp.color;
				}
				else
				{
					// Locked sprites also get the click handler on the first build;
					// modelClickHandler itself rejects difficulties above the best.
					buttonSp = UICreate.createUISprite(content, tempStr, modelBtnPosXList[i], modelBtnPosY, modelClickHandler, aiFubenAtlas);
					buttonSp.color = Color.gray;
				}
				// modelClickHandler parses the first character of this name as the difficulty
				// number.
				buttonSp.name = tempStr;
				buttonSp.depth = 4;
				fubenModelBtnList.Add(buttonSp);
			}
		}

		if (modelBgSprite == null)
		{
			tempStr = "model_bg";
			// The highlight frame is created hidden and offset by (-1.2, 1) from a button;
			// modelClickHandler applies the same offset when it moves the frame.
			modelBgSprite = UICreate.createUISprite(content, tempStr, modelBtnPosXList[0] - 1.2f, modelBtnPosY + 1.0f, null, aiFubenAtlas);
			modelBgSprite.name = tempStr;
			modelBgSprite.depth = 3;
			modelBgSprite.enabled = false;
		}
		//商店
		if(shopSprite == null)
		{
			shopSprite = UICreate.createUISprite(content,"shop_icon", 90, -120, shopClickHandler, aiFubenAtlas);
			shopSprite.name = "shopSprite";
			shopSprite.depth = 3;				
		}

		//今日奖励界面
		if(toDaySprite == null)
		{
			toDaySprite = UICreate.createUISprite(content,"today", 483, -162, null, aiFubenAtlas);
			toDaySprite.name = "toDaySprite";
			toDaySprite.depth = 3;				
		}

		// An effect that loaded before this point was left hidden and is shown now.
		if (effectGo != null)
		{
			effectGo.SetActive(true);
		}
		// Marks the window ready; changeModelHandler does nothing until this is true.
		isInitYet = true;
	}

	//副本说明点击
	private void descClickHandler(GameObject go)
	{
		// Opens the introduction text stored under descKey in FactionUtil.config.
		IntroduceWindow.getInstance(FactionUtil.config[descKey].ToString(), -1).show();
	}

	//副本攻略点击
	private void gonglueHandler(GameObject go)
	{

		Dictionary<string, object> fubenConfig = ConfigManager.getInstance().getMiniJson("fuben") as Dictionary<string, object>;

		FubenDescPopup desc = UICreate.create<FubenDescPopup>(DataUtils.getMainUIGo);
		desc.show();
		// getFuBenId receives sltModel, the one-based selected difficulty.
		desc.setData(fubenConfig[AIFuBenUtil.getFuBenId(sltModel)] as Dictionary<string, object>);
	}

	// 进入商店
	private void shopClickHandler(GameObject go)
	{
		ShowWin.getInstance().showCoexistWins("pointsshopwindow", "packView", 35, null);
	}

	//切换单人/多人模式
	private void changeModelHandler(GameObject go)
	{
		if (isInitYet)
		{
			// Debounce: a second click 0.5 s after the last accepted one is dropped, while one
			// after 1.2 s goes through.
			if (Time.realtimeSinceStartup - lastClickTime < 1)
			{
				return;
			}
			lastClickTime = Time.realtimeSinceStartup;
			// The toggle is immediately overwritten by the button-name check, so the mode depends
			// only on which button was clicked.
			isSingleModel = !isSingleModel;
			if (go.name == "aifubenSBtn")
			{
				isSingleModel = true;
				centerBg.Url = UrlManager.GetImagesPath(BG_SINGLE_PLAYER);
			}
			else
			{
				isSingleModel = false;
				centerBg.Url = UrlManager.GetImagesPath(BG_MULTI_PLAYER);
			}
			setSelectEffectPos();
			// Blocks further switches until initFuBenModel runs again and sets the flag back.
			isInitYet = false;
			AppFacade.getInstance().SendNotification("S_AIFUBEN_INFO", isSingleModel ? 0 : 1);
			// Resets the selection to the first difficulty sprite.
			initDefault();
		}
	}

	/**
	 * 副本难度按钮点击
	 * */
	private void modelClickHandler(GameObject go)
	{
		// Takes the difficulty from the name's first character, so the name must begin with a
		// digit. With a best of 1, '2' passes (2-1 = 1) but '3' is rejected (3-1 = 2).
		int clickModel = int.Parse(go.name.Substring(0, 1));

		if (clickModel - 1 > AIFuBenData.getInstance().mybest_difficuty)
		{
			return;
		}

		sltModel = clickModel;
		Vector3 temp = modelBgSprite.transform.localPosition;
		temp.x = modelBtnPosXList[sltModel - 1];
		// Moves the highlight under the chosen sprite with the offset used at creation.
		modelBgSprite.transform.localPosition = temp + new Vector3(-1.2f, 1.0f, 0);
		modelBgSprite.enabled = true;
	}

	/**
	 * 进入副本按钮
	 * */
	private void enterFuBenHandler(GameObject go)
	{
		// -1 means no difficulty has been selected yet.
		if (sltModel == -1)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("105317"));
			return;
		}
		if (isSingleModel)
		{
			//进入单人副本的时候，退出队伍
			if (PlayerData.getInstance().data.teamVo.hasTeam && PlayerData.getInstance().data.teamVo.team_state == 2)
			{
				// A player in a team whose team_state is 2 sends sTeamerCloseWindow before the
				// single-player request.
				AppFacade.getInstance().SendNotification("sTeamerCloseWindow");
			}
			// The single-player request carries the one-based difficulty.
			AppFacade.getInstance().SendNotification("S_AIFUBEN_SINGLE", sltModel);
		}
		else
		{
			// Multi-player hands off through AIFuBenData: chargeSingle is 1 on this branch,
			// chargeModel is zero-based, and destroy keeps fubenID because the mode is not single.
			AIFuBenData.getInstance().chargeSingle = isSingleModel ? 0 : 1;
			AIFuBenData.getInstance().chargeModel = sltModel - 1;
			AIFuBenData.getInstance().fubenID = AIFuBenUtil.getFuBenId(sltModel);
			AIFuBenUtil.openAIFuBenTeam(AIFuBenData.getInstance().chargeModel);
			onClose(null);
		}
	}

	/**
	 * 查看奖励排行
	 * */
	private void rewardRankHandler(GameObject go)
	{
		AIFuBenData data = AIFuBenData.getInstance();
		// Clears and nulls any cached rank rows before the rank view opens.
		if (data.rankData != null)
		{
			data.rankData.Clear();
			data.rankData = null;
		}
		data.chargeSingle = isSingleModel ? 0 : 1;
		// Zero-based difficulty, matching chargeModel in enterFuBenHandler.
		data.chargeModel = sltModel - 1;

		AIFuBenUtil.openAIFuBenRank(isSingleModel);
		onClose(null);
	}

	/// <summary>
	/// Original tint of an unlocked difficulty sprite, captured in initFuBenModel.
	/// </summary>
	private Color modelColor;
	/// <summary>
	/// Refreshes the window from AIFuBenData. It needs aiFubenAtlas and the initUI widgets, and it
	/// resets the selection to difficulty 1 on each call.
	/// </summary>
	public void setData()
	{
		initUIWithAtlas();
		initDefault();
		//设置显示文本
		fubenNameLabel.text = "[u]" + JsonUtil.getString(configDic[AIFuBenData.getInstance().index + ""], "desc") + "[/u]";

		AIFuBenData data = AIFuBenData.getInstance();
		//初始化
		if (data.current_pass_time > 0)
		{
			// Index 7 shows the raw time value as text, while other indices use formateTime;
			// getModelStr receives the zero-based difficulty.
			bottomLabel1.text = LanUtil.StringProfile(TXT_BOTTOM1, (data.index == 7 ? data.current_pass_time + "" : AIFuBenUtil.formateTime(data.current_pass_time)), "-", AIFuBenUtil.getModelStr(data.current_model - 1));
		}
		else
		{
			// A time of zero or less shows the text under key 105310.
			bottomLabel1.text = LanUtil.StringProfile(TXT_BOTTOM1, LanUtil.getValue("105310"));
		}

		if (data.mybest_pass_time > 0)
		{
			bottomLabel2.text = LanUtil.StringProfile(TXT_BOTTOM2, (data.index == 7 ? data.mybest_pass_time + "" : AIFuBenUtil.formateTime(data.mybest_pass_time)), "-", AIFuBenUtil.getModelStr(data.mybest_difficuty - 1));
		}
		else
		{
			bottomLabel2.text = LanUtil.StringProfile(TXT_BOTTOM2, LanUtil.getValue("105310"));
		}
		if (data.best_pass_time > 0)
		{
			bottomLabel3.text = LanUtil.StringProfile(TXT_BOTTOM3, data.best_role_name, "  ", (data.index == 7 ? data.best_pass_time + "" : AIFuBenUtil.formateTime(data.best_pass_time)), "-", AIFuBenUtil.getModelStr(data.best_difficuty - 1));
		}
		else
		{
			bottomLabel3.text = LanUtil.StringProfile(TXT_BOTTOM3, LanUtil.getValue("105310"));
		}

		if(data.isHasReward)
		{	
			// Replaces any earlier reward effect before loading a new one.
			if (freeEffect != null)
			{
				Destroy(freeEffect);
				freeEffect = null;
			}
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_tianDiBaoKu", "effects"), freeLoad, null,null);
		}
	}

	public void freeLoad(LoadParam param)
	{
		freeEffect = Instantiate(param.assetbundle.Load("GUI_tianDiBaoKu")) as GameObject;
		freeEffect.transform.parent = this.gameObject.transform;
		freeEffect.transform.localPosition = new Vector3(1212,-266, -10);
		freeEffect.transform.localScale = new Vector3(0.96f,1.6f,1);
		EffectUtil.resetShader(freeEffect.transform);
		int childCount = freeEffect.transform.childCount;
		//设置粒子渲染队列紧贴之前渲染的窗口上方
		for(int i=0;i<childCount;i++)
		{
			// 4000 is Unity's Overlay queue value, so these particles draw after ordinary
			// geometry.
			freeEffect.transform.GetChild(i).renderer.material.renderQueue = 4000;
		}
		// GetChild(0) throws if the effect has no children; the first child gets its own position
		// and scale.
		Transform childTran = freeEffect.transform.GetChild(0);
		childTran.localPosition = new Vector3(-180,-114,0);
		childTran.localScale = new Vector3(130,100,100);
		
		LoadManager.getInstance().removeResource(param.url);
	}

	/**
	 * 初始化
	 * */
	private void initDefault()
	{
		int i = 0;
		// modelBgSprite and the difficulty sprites must already exist, so this runs only after
		// initFuBenModel.
		int len = fubenModelBtnList.Count;

		UISprite buttonSp;
		AIFuBenData data = AIFuBenData.getInstance();
		// The loop's net effect on modelBgSprite comes from its last pass: the frame is enabled
		// only when mybest_difficuty is at least 3.
		for (i = 0; i < len; i++)
		{
			buttonSp = fubenModelBtnList[i];
			modelBgSprite.enabled = false;
			if (data.mybest_difficuty >= i)
			{
				modelBgSprite.enabled = true;
			}
		}
		// Selects sprite 0, giving sltModel 1 with the frame shown, unless mybest_difficuty is
		// below 0.
		modelClickHandler(fubenModelBtnList[0].gameObject);
	}

	/**
	 * 初始化所有数据
	 * */
	private void resetData()
	{
		// Called in OnStart before the first request, so that request goes out as single-player
		// with argument 0.
		isSingleModel = true;
		lastClickTime = 0;
	}

	public override void destroy()
	{
		// Only single mode clears fubenID; multi mode keeps the id written by enterFuBenHandler.
		if (isSingleModel)
		{
			AIFuBenData.getInstance().fubenID = "";
		}
		AppFacade.getInstance().RemoveMediator("AIFuBenMediator");
		if (centerBg != null)
		{
			centerBg.Unload();
			centerBg = null;
		}
		// The icon buttons and difficulty sprites are released through shared helpers, and the
		// widgets below are destroyed one by one.
		DestoryUtil.disposeAIFuBenInlayButton(fubenBtnList);
		DestoryUtil.disposeUISprite(fubenModelBtnList);
		if (bottomLabel1 != null)
		{
			GameObject.Destroy(bottomLabel1);
			bottomLabel1 = null;
		}
		if (bottomLabel2 != null)
		{
			GameObject.Destroy(bottomLabel2);
			bottomLabel2 = null;
		}
		if (bottomLabel3 != null)
		{
			GameObject.Destroy(bottomLabel3);
			bottomLabel3 = null;
		}
		if (changeModelTBtn != null)
		{
			GameObject.Destroy(changeModelTBtn);
			changeModelTBtn = null;
		}
		if (changeModelSBtn != null)
		{
			GameObject.Destroy(changeModelSBtn);
			changeModelSBtn = null;
		}
		if (rankBtn != null)
		{
			GameObject.Destroy(rankBtn);
			rankBtn = null;
		}
		if (enterBtn != null)
		{
			GameObject.Destroy(enterBtn);
			enterBtn = null;
		}
		if (modelBgSprite != null)
		{
			GameObject.Destroy(modelBgSprite);
			modelBgSprite = null;
		}
		if (effectGo != null)
		{
			GameObject.Destroy(effectGo);
			effectGo = null;
		}

		if(freeEffect != null)
		{
			GameObject.Destroy(freeEffect);
			freeEffect = null;
		}

		base.destroy();
		// Releases the effect and atlas bundle URLs this window loads, after base.destroy.
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_tianDiBaoKu", "effects"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath(effectName, "effects"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("aiFuBen", "uiatlas"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("xuanfu","effects"));
	}
}
