/*
 * Shows the current pet's level, experience bar, name, stat text and skill list, and loads its 3D
 * model, which the player can spin by dragging. OnStart registers a PetInfoMediator and builds the
 * widgets in OnInitUI, which ends by calling Initshowdata. Initshowdata fills the widgets from
 * MountAndPetDataCenter and calls refreshList, which starts an asynchronous model load.
 * LoadWingComplete then instantiates the model and queues one more load per effect point, each
 * finished by loadMountEffect. Update reads mouse and touch input every frame, using RayHit to
 * decide whether a press landed on the model. The level-up popup and upgrade effect are shown on
 * demand and hidden by timed Invoke calls.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PetInfomationsPanel:Window
{
	public PetInfomationsPanel ()
	{
	
	}
	UILabel MWlevel;
	UILabel ModelNameTxt;
	
	GameObject MWskilllist;
	GameObject MWskillGrid;
	
	UIEffect Effect1;
	/// <summary>
	/// Three localized stat names; Initshowdata walks them in this order to decide which stat lines
	/// go into PropertyText.
	/// </summary>
	string[] baseKeys = new string[3] { LanUtil.getValue(264023), LanUtil.getValue(264024), LanUtil.getValue(264025) };

	UILabel PropertyText;

    PetInfoMediator cuteMediator;
	StyleProgressBar progressBar;
	DragList dragList;
	List<object> skilllist;
	string NowMWConfigid;

	UIAtlasImage uplevelbg;
	GameObject UpLevelGO;
	UIAtlasImage UpLevelbg;
	UILabel UpLevelGOLV;
	UILabel UpLevelGOAttack;
	UILabel UpLevelGOMes;
	UILabel UpLevelGOUPLV;
	
    Button DevourBtn;
	protected override void OnStart()
	{
		base.OnStart();
		// The mediator is registered before OnInitUI builds the widgets. Initshowdata returns
		// early while MWlevel is still null, so a refresh that arrives before the build changes
		// nothing.
		cuteMediator = new PetInfoMediator(this);
		AppFacade.getInstance().RegisterMediator(cuteMediator);
		transform.name = "PetInfomationsPanel";
		OnInitUI();
	}

	protected override void OnLaterStart()
	{
		base.OnLaterStart();
		// Only this one pet id moves the window, using its own width and height; every other pet
		// keeps the default location.
		if(MountAndPetDataCenter.currentPetid==70000001.ToString()){
			setLocation(-w/2,h/2+70,-300);
		}
	}
	LuaButtonList buttonList;
	void OnInitUI(){
		setSize(864,540);

		GameObject go =new GameObject("buttomlistxxx");
		buttonList  =go.AddComponent<LuaButtonList>();
		go.name = "ButtonList";
		go.layer = content.layer;
		go.transform.parent = content.transform;
		buttonList.setType(34,"PetInfomationsPanel","ButtonSwitch");

		UISprite board2 = UICreate.createUISprite(gameObject,"window_board",433,-302);
		board2.SetDimensions(824,434);
		board2.depth = -2;
	
		UISprite jiange = UICreate.createUISprite(gameObject,"window_jiange",452,-303);
		jiange.SetDimensions(20,436);
		jiange.depth = -2;
		SimpleBg bga = UICreate.createSimpleBg(jiange.gameObject,UrlManager.GetImagesPath("bg/bg_gangqi.png"),-207,-48,572,320);
		bga.depth = jiange.depth+1;
		
		Image bg = UICreate.createImage(gameObject,UrlManager.GetImagesPath("bg/bgdb_4.png"),235,-315,436,414);
		bg.setEnable(false);
		bg.setGray(false);
		bg.setDepth(-1);
		
		AtlasButton stone = UICreate.createAtlasBtn(gameObject,UrlManager.ModuleAtlasPath("magicWeapon","fh"),"",73,-135,85,85);
		stone.name = "StoneBtn";
		stone.onClick = OnBtnClick;
		RedPoint redpointstone = UICreate.createRedPoint(stone.gameObject, "PetStone", 26, 24);
		redpointstone.depth = 3;

		// The bar starts at 0 and receives its real maximum, value and text in Initshowdata.
		progressBar = UICreate.create<StyleProgressBar>(gameObject,272,-491);
		progressBar.styleName = "ProgressBarInfoExp";
		progressBar.setDepth(NGUITools.CalculateNextDepth(gameObject));
		progressBar.setBgSize(335,26);
		progressBar.setFgSize(335,20);
		progressBar.setFgPosition(-165,0);
		progressBar.setValue(0);
		
		MWlevel = UICreate.createLabelType(gameObject,"lv.1",107024,63,-491,1,1,20);
		MWlevel.effectStyle = UILabel.Effect.None;
		MWlevel.name = "MWlevel";
		
		UISprite juanzhou = UICreate.createUISprite(gameObject, "tab_juanzhou", 418, -176);
		juanzhou.SetDimensions(85, 165);
		ModelNameTxt = UICreate.createLabelType(juanzhou.gameObject, LanUtil.getValue(264026), 125026, -11, 5, 30, 136, 22);
		
		createTitle(gameObject, LanUtil.getValue(264062), 785, -125);
		
		DevourBtn = UICreate.createButton(gameObject,LanUtil.getValue(264007),770,-554,154,56,28);
		DevourBtn.name = "DevourBtn";
		DevourBtn.setDepth(2);
		DevourBtn.onClick = OnBtnClick;
		DevourBtn.setSize(148,55);
		DevourBtn.styleName = "ButtonOrange";
		DevourBtn.effectStyle(UILabel.Effect.None,Color.white);

		RedPoint redpointDevour = UICreate.createRedPoint(DevourBtn.gameObject, "PetLevelUp", 68, 20);
		redpointDevour.depth = 3;

		PropertyText = UICreate.createLabelType(gameObject, "", 101020, 620, -220, 1, 1, 20);
		PropertyText.pivot = UIWidget.Pivot.TopLeft;
        PropertyText.spacingY = 10;
		PropertyText.transform.localPosition  = new UnityEngine.Vector3(470,-160,0);

		createTitle(gameObject, LanUtil.getValue(264064), 785, -315);

		// Skill entries come from the pet config's "allPetskill" list and are bound to dragList in
		// Initshowdata, as 86-pixel cells laid out four per row.
		skilllist = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(),"allPetskill") as List<object>;
		dragList = new DragList(gameObject,new Vector4(133,-50,360,200),DragList.Horizontal,"dragList");
		dragList.setCell<MWSkillCell>(86,86,4,4,0f);		
		dragList.setLocation(518,-385,0);
		dragList.setBarVisible(false);
		int tempDepth = getParentDepth()+1;
		dragList.depth = tempDepth;
		dragList.dragable(true);
		
		UICreate.createUISprite(gameObject, "th", 25, -554);
		UILabel PropertyTxt = UICreate.createLabelType(gameObject,LanUtil.getValue(264065),107024,343,-554,1,1,20);
		PropertyTxt.effectStyle = UILabel.Effect.None;
		
		// The level-up popup gets its own UIPanel, with a render queue starting at 3400, and sits
		// at z -100. Its labels are filled by ShowUpLevelGO.
		UpLevelGO = UICreate.createGameObject(gameObject,0,0,0);

		UpLevelGO.AddComponent<UIPanel>();
		Transform uplevelGOTrans = UpLevelGO.transform;
		if(uplevelGOTrans != null)
		{
			UIPanel panel = UpLevelGO.GetComponent<UIPanel>();
			if(panel != null)
			{
				panel.renderQueue = UIPanel.RenderQueue.StartAt;
				panel.startingRenderQueue = 3400;
			}
			uplevelGOTrans.localPosition = new Vector3(250,-355,-100);
		}
		UIAtlasImage uplevelbg = UICreate.createUIAtlasImage(UpLevelGO,UrlManager.ModuleAtlasPath("magicWeapon","djts"),0,0,341,107);
		uplevelbg.setDepth(0);
		UpLevelGOLV = UICreate.createLabelType(UpLevelGO,"",101020,-98,-10,1,1,20);
		UpLevelGOLV.pivot = UIWidget.Pivot.Left;
		
		UpLevelGOUPLV = UICreate.createLabelType(UpLevelGO,"",108020,18,-10,1,1,20);
		UpLevelGOUPLV.pivot = UIWidget.Pivot.Left;
		
		UpLevelGOAttack = UICreate.createLabelType(UpLevelGO,"",101020,-108,-34,1,1,20);
		UpLevelGOAttack.pivot = UIWidget.Pivot.Left;
		
		UpLevelGOMes = UICreate.createLabelType(UpLevelGO,"",108020,-108,-68,1,1,20);
		UpLevelGOMes.pivot = UIWidget.Pivot.Left;

		UISprite upsign =  UICreate.createUISprite(UpLevelGO,"up_arrow",2,-10); 
		upsign.transform.eulerAngles = new Vector3(0,0,-90);
		// The popup stays hidden until ShowUpLevelGO sees a level increase.
		UpLevelGO.gameObject.SetActive(false);

		Initshowdata();
	}

	public void Initshowdata(){
		// Returns without changes if the UI is not built yet or no server data has arrived.
		if (MWlevel  == null || MountAndPetDataCenter.MWServerData == null)
		{
			return;
		}
		MWlevel.text = MountAndPetDataCenter.MWServerData.level+LanUtil.getValue(264066);
		ModelNameTxt.text = JsonUtil.getString(MountEvolutionConfig.getPetConfig(),MountAndPetDataCenter.currentPetid+".name");
		// For example, exp 30 and maxExp 120 fill a quarter of the bar and show the text "30/120".
		progressBar.setMax((long)MountAndPetDataCenter.MWServerData.maxExp);
		progressBar.setValue((long)MountAndPetDataCenter.MWServerData.exp);
		progressBar.setText(MountAndPetDataCenter.MWServerData.exp+"/"+MountAndPetDataCenter.MWServerData.maxExp);

		string Propertytext = "";

		// Each base key is compared with three localized stat names. A match appends that stat's
		// label, its value and a newline, and a key matching none adds nothing. Lines follow
		// baseKeys order, and one fixed closing line is appended after the loop.
		for (int i = 0; i < baseKeys.Length; i++)
		{
			if (baseKeys[i] == LanUtil.getValue(264058))
			{
				Propertytext = Propertytext + LanUtil.getValue(264068) + MountAndPetDataCenter.MWServerData.attack + "\n";
			}
			else if (baseKeys[i] == LanUtil.getValue(264059))
            {
				Propertytext = Propertytext + LanUtil.getValue(264070) + PlayerInfoUtil.GetPropertyValve(LanUtil.getValue(264069)) + "\n"; 
			}
            else if (baseKeys[i] == LanUtil.getValue(264060))
            {
				Propertytext = Propertytext + LanUtil.getValue(264073) + PlayerInfoUtil.GetPropertyValve(LanUtil.getValue(264074)) + "\n"; 
			}
		}
		Propertytext = Propertytext + LanUtil.getValue(264075);
		PropertyText.text = Propertytext;

		

		// The same skilllist is bound again on every refresh, and refreshList then reloads the
		// model.
		dragList.setListData(skilllist);
		refreshList();

	}
	
	//*****************************
	//数据更新操作
	//******************************
	
	
	//展示升级界面
	public void ShowUpLevelGO(msg.PetBaseInfo Old,msg.PetBaseInfo Now)
	{
		// Only a real level gain shows the popup; an equal or lower level leaves it as it is.
		if (Old.level < Now.level)
		{
			// Both the pending Invoke and any frame-timer entry for HideUpLevelGO are cancelled,
			// so back-to-back level-ups restart the full 3 seconds. For example, going from 4 to 6
			// shows the old level 4, the new level 6 and the experience taken from
			// MountAndPetDataCenter.addExp.
			CancelInvoke("HideUpLevelGO");
			FrameTimerManager.getTimer("default").remove(HideUpLevelGO);
			UpLevelGOLV.text = string.Format(LanUtil.getValue(310233),Old.level);
			UpLevelGOUPLV.text = Now.level + "";
			UpLevelGOMes.text = string.Format(LanUtil.getValue(310234),MountAndPetDataCenter.addExp);
			UpLevelGO.gameObject.SetActive(true);
            Invoke("HideUpLevelGO", 3.0f);
		}
	}
	
	//隐藏升级界面
	public void HideUpLevelGO()
	{
		if (UpLevelGO != null)
		{
			UpLevelGO.gameObject.SetActive(false);
		}
	}
	
	void OnBtnClick(GameObject go)
	{
		// Any button press closes the level-up popup first.
		HideUpLevelGO();
		// The GameObject names set in OnInitUI pick which module the "menuOpen" notification asks
		// to open, so renaming either button stops its branch from matching.
		if (go.name == "StoneBtn") {
			AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("PetStone", 0, 0));
		} else if (go.name == "DevourBtn") {
			AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("MWDevourWindow", 0, 0));
		} 
	}
	
	public void Playeffe(){
		// An effect still playing is destroyed first, so repeated calls don't stack copies.
		// DestroyEffect1 removes the new effect after one second.
		if (Effect1 != null)
		{
            Object.Destroy(Effect1.gameObject);
		}
		Effect1 = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_FQshengji","effects/mainUI"), 440, -240, 0);
		Invoke("DestroyEffect1", 1);
	}
	public void DestroyEffect1()
	{
		if (Effect1 != null)
		{
            Object.Destroy(Effect1.gameObject);
			// Clearing the field lets later calls see that there is nothing left to destroy.
			Effect1 = null;
		}
	}
	
	
	
	/// <summary>
	/// 创建自已的窗口的标题信息
	/// </summary>
	/// <returns>The title.</returns>
	/// <param name="parent">Parent.</param>
	/// <param name="title">Title.</param>
	private GameObject createTitle(GameObject parent, string title, float x = 0, float y = 0)
	{
		// Builds a container named "di" at (x, y) that holds a 216x50 background sprite and a
		// centered label. The container is returned so callers can handle the title as one object.
		GameObject titleBg = UICreate.createGameObject(parent, x, y, 0);
		titleBg.name = "di";
		UISprite titleSprite = UICreate.createUISprite(titleBg, "board2", -130, 0f, null, MyUISettings.atlas4);
		titleSprite.depth = 1;
		UILabel label = UICreate.createLabelType(titleBg, title, 107028, -180, 0, 100, 36, 20);
		label.effectStyle = UILabel.Effect.None;
		label.alignment = NGUIText.Alignment.Center;
		titleSprite.SetDimensions(216, 50);
		return titleBg;
	}
	
	
	//******************
	//模型相关显示
	//*********************
	string petModelid;
	public GameObject petModel = null;
	public void refreshList() {
		// Both the old model and its "wingModel" container are removed. Object.Destroy takes
		// effect at the end of the frame, so petModel.transform.parent can still be read on the
		// next line.
		if (petModel != null) {
			GameObject.Destroy(petModel);
			GameObject.Destroy(petModel.transform.parent.gameObject);
		}
		// The model asset name is read from "<currentPetid>.UImodelID" in the pet config. Nothing
		// new appears until LoadWingComplete runs when the bundle has loaded.
		petModelid = JsonUtil.getString(MountEvolutionConfig.getPetConfig(),MountAndPetDataCenter.currentPetid+".UImodelID");
		string path = UrlManager.ModelPath (petModelid, "mounts");
		LoadManager.getInstance().LoadSceneUnity3d(path, LoadWingComplete,null,null,null,2); 
	}
	
	
	
	private void LoadWingComplete(LoadParam param)
	{
		// Each load gets a new container, which refreshList later destroys through petModel's
		// parent.
		GameObject wingcontent = UICreate.createGameObject(gameObject,0,0,0);
		wingcontent.name = "wingModel";
		wingcontent.AddComponent<UILabel>();
		petModel = (GameObject)GameObject.Instantiate(param.assetbundle.Load(petModelid,typeof(GameObject)));
		// RayHit matches this name to tell a hit on the model from other colliders.
		petModel.name = MountAndPetDataCenter.currentPetid;
		petModel.transform.parent = wingcontent.transform;
		petModel.transform.localScale = new Vector3 (3, 3, 3);
		// X is fixed at 240 and Y comes from "<currentPetid>.UImodelY". Z is 500 for the same pet
		// id checked in OnLaterStart and -200 for all others.
		petModel.transform.localPosition = new Vector3(240 , JsonUtil.getFloat(MountEvolutionConfig.getPetConfig(),MountAndPetDataCenter.currentPetid+".UImodelY"), MountAndPetDataCenter.currentPetid==70000001.ToString() ? 500 : -200);
		petModel.transform.localEulerAngles = new Vector3(0,180);
		// The model is drawn at render queue 3495, above the popup panel's starting queue of 3400.
		EffectUtil.SetRenderQueue(petModel.transform,3495);
		
		// Effect points are keyed by model id, not pet id. In each entry, item 0 is the child path
		// to attach to and item 2 is the effect asset name. Entries with an empty name are
		// skipped, and each other one is loaded separately, with its name and point passed as
		// customParam.
		List<object> petpoint = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(),petModelid+".petPoint") as List<object>; 
		if(petpoint != null){
			List<object> temp;
			int length = petpoint.Count;
			string effectName;
			Dictionary<string,string> effectNamePath;
			string temppath; 
			for (int i = 0 ; i < length ; i ++)
			{
				temp = petpoint[i] as List<object>; 
				effectName = temp[2].ToString();
				if(effectName != ""){
					effectNamePath = new Dictionary<string,string>();
					effectNamePath["effectName"] = effectName;
					effectNamePath["effectPoint"] = temp[0].ToString();
					temppath = UrlManager.ModelPath (effectNamePath["effectName"],"effects/mainUI");
					LoadManager.getInstance().LoadSceneUnity3d(temppath, loadMountEffect,effectNamePath,null,null,2); 
				}
			}
		}

		EffectUtil.resetShader(petModel.transform);
		
	}
	
	public void loadMountEffect(LoadParam param){
		// customParam is the dictionary built in LoadWingComplete. The effect is parented under
		// whatever petModel is current when this load finishes, at the child found by the stored
		// path, with unit scale and zero offset.
		Dictionary<string,string> tempeffectName = param.customParam as Dictionary<string,string>;
		string parentpath = tempeffectName["effectPoint"];
		string effectname = tempeffectName["effectName"];
		Transform parent = petModel.transform.Find(parentpath);
		GameObject effects = (GameObject)GameObject.Instantiate(param.assetbundle.Load(effectname,typeof(GameObject)));
		effects.name = effectname;
		effects.transform.parent = parent;
		effects.transform.localScale = Vector3.one;
		effects.transform.localPosition = Vector3.zero;
		effects.transform.localRotation = new Quaternion(0,0,0,0);
		EffectUtil.resetShader(effects.transform);
	}
	
	/**************************** 
	 * 射线监测选中
	 * ***************************/
	 private void RayHit()
	{
		// With no model there is nothing to hit. A BoxCollider is added on the first test so the
		// physics raycast can find the model.
		if(petModel == null)return ;
		if(petModel.transform.GetComponent<BoxCollider>() == null)
		{
			BoxCollider box = petModel.transform.gameObject.AddComponent<BoxCollider>();
			box.size = new Vector3(80,100,100);
			box.center = new Vector3(0,100,0);
		}

		RaycastHit hit; 
		Ray ray = UICamera.mainCamera.ScreenPointToRay(UnityEngine.Input.mousePosition);
		// A hit counts only within 100 units and only on a collider whose object is named
		// currentPetid. Any other press clears isHitMounter, which stops rotation.
		if (Physics.Raycast(ray, out hit, 100) && hit.collider.gameObject.name == MountAndPetDataCenter.currentPetid)
		{
			isHitMounter = true;
			rotationObj = hit.collider.gameObject;
		}
		else
		{
			isHitMounter = false;
		}
	}
	 bool isHitMounter = false;
	 GameObject rotationObj;
	private void Update()
	{
		// The hit test runs only on the frame the button goes down. While the button is held, each
		// frame with horizontal mouse movement turns the model 5 degrees about its own up axis, in
		// the opposite sign to the movement.
		if (Input.GetMouseButtonDown(0)) {
			RayHit();
		}
		if (isHitMounter) {
			if (Input.GetMouseButton(0))
			{
				if (Input.GetAxis ("Mouse X") > 0)
				{
					rotationObj.transform.Rotate (Vector3.up, -5.0f, Space.Self);
				}
				if (Input.GetAxis ("Mouse X") < 0)
				{
					rotationObj.transform.Rotate (Vector3.up, 5.0f, Space.Self);
				}
			}
		}
		// Touch follows the same rule with the first touch: Began runs the hit test again, and
		// Moved rotates 5 degrees per frame by the sign of deltaPosition.x.
		if(Input.touchCount > 0)
		{
			Touch tTouch = Input.GetTouch(0);
			if( tTouch.phase == TouchPhase.Began)
			{
				RayHit();
			}
			else if (isHitMounter && tTouch.phase == TouchPhase.Moved)
			{
				float newx = tTouch.deltaPosition.x;
				if (newx < 0)
				{
					rotationObj.transform.Rotate (Vector3.up, 5.0f, Space.Self);
				}
				else if (newx > 0)
				{
					rotationObj.transform.Rotate (Vector3.up, -5.0f, Space.Self);
				}
			}
		}	
	}
}
