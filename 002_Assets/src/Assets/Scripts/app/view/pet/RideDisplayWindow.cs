/*
 * Builds a ride display window. A horizontal drag list holds the type 0 grades from the ride
 * config. Clicking a cell sets curGradeVO, loads that ride's model under an offscreen camera that
 * renders into a texture shown in the window, and fills either a stat comparison panel (type 0) or
 * an unlock and level-up panel (type 1). Buttons send facade notifications carrying the selected
 * grade. A RideDisplayMediator is registered in OnStart and removed by name in destroy, and it can
 * call UpdateData and UpdateShow to redraw after server changes.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Patterns;
using UnityEngine;

public class RideDisplayWindow : SubWindow
{
	private DragList dragList;
	
	//UI
	private UILabel labName;
	private Button btnChange;
	private Button btnUnlock;
	private Button btnLevelUp;
	private Button btnLevelUpAuto;

	/// <summary>
	/// Grade chosen in the list. It stays null until the first selection, and until then UpdateData
	/// and OnClick do nothing.
	/// </summary>
	private RideGradeVO curGradeVO;
	public RideDisplayCell selectedCell;
	RotationModel ratationModel;
	/// <summary>
	/// Lets SelectRide scroll the list to the chosen cell only on the first selection, so later
	/// clicks do not move the list.
	/// </summary>
	private bool startSelect = true;
	
	/// <summary>
	/// One stat row: a name label, the current value, and an arrow with a bonus label placed below.
	/// Rows are positioned by the x, y offset inside their parent.
	/// </summary>
	class PropertyCeil
	{
		public UILabel labText;
		public UILabel labValue;
		public UILabel labNextValue;
		public UISprite sprJian;
		
		public GameObject content;
		
		public PropertyCeil(GameObject parent,int x,int y)
		{
			content = UICreate.createGameObject (parent,x,y,0);
			labText = UICreate.createLabelType (content, "",107,-130,0,200,30,22);
			labValue = UICreate.createLabelType (content, "",106,-20,0,200,30,22);
			labNextValue = UICreate.createLabelType (content, "",108,-20,-40,200,30,22);
			// The arrow is turned a quarter turn on Z and starts hidden, so it only appears once
			// SetValue gets a positive bonus.
			sprJian = UICreate.createUISprite (content,"up_arrow",-50,-40,null,null);
			sprJian.transform.localEulerAngles = new Vector3(0,0,-90);
			sprJian.gameObject.SetActive(false);
		}
		/// <summary>
		/// A nextValue of zero or less hides the arrow and blanks the bonus. For example,
		/// SetValue("HP", 500, 150) shows "HP :", "500" and "+150" with the arrow, while a bonus of
		/// -20 shows only "500".
		/// </summary>
		public void SetValue(string text,int value, int nextValue)
		{
			labText.text = text + " :";
			labValue.text = value.ToString();
			if(nextValue <= 0)
			{
				sprJian.gameObject.SetActive(false);
				labNextValue.text = "";
			}
			else
			{
				sprJian.gameObject.SetActive(true);
				labNextValue.text = "+" + nextValue;
			}
		}
	}
	
	private PropertyCeil propertyHP;
	private PropertyCeil propertyAttack;
	private PropertyCeil propertyDefense;
	private PropertyCeil propertyMoveSpeed;
	
	private UILabel labTitleProperty;
	private UILabel labTitleItem;
	private UILabel labLevelCur;
	private UILabel labLevelNext;
    private UISprite sprLevelJian;
	private UILabel labHPCur;
	private UILabel labHPNext;
    private UISprite sprHPJian;
	private UILabel labSpeedCur;
	private UILabel labSpeedNext;
    private UISprite sprSpeedJian;
	private UILabel labExp;
	
	/// <summary>
	/// Created and registered in OnStart. destroy removes it by the literal name, which must match
	/// the name it registers under.
	/// </summary>
	private RideDisplayMediator mediaor;
	
	private UILabel labItemName;
	private ToolImage toolItem;
	
	private GameObject propertyContainer;
	private GameObject magicContainer;
	private GameObject wainingContainer;
	
	private UISprite itemRedPoint;

	/// <summary>
	/// Holds the camera that renders the ride model into a RenderTexture. destroy frees that
	/// texture explicitly, because destroying the game objects does not release it.
	/// </summary>
	private GameObject modelCamera;
	
    protected override void OnStart()
    {
		z=-15;
        // The UI is built before the mediator is registered, so the list, labels and buttons exist
        // by the time it is added to the facade.
        InitUI();

		mediaor = new RideDisplayMediator (this);
		AppFacade.getInstance().RegisterMediator(mediaor);
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        content.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 销毁方法
    /// </summary>
    public override void destroy()
    {
		// The camera's target texture is destroyed before base.destroy tears down the children,
		// while modelCamera can still be reached.
		LoadManager.UnloadUnusedAssets();
		if (modelCamera != null)
			UnityEngine.Object.Destroy(modelCamera.GetComponent<Camera>().targetTexture);
        base.destroy();

		if (dragList != null)
		{
			dragList.dispose();
			dragList = null;
		}
		AppFacade.getInstance().RemoveMediator ("RideDisplayMediator");
    }

    private void ShowSkillbyindex()
    {

    }

	private void UpdateDragList()
    {
        // Every key of the config's "grade" map is parsed as an int and looked up as a grade. Only
        // type 0 grades are listed, in the dictionary's key order. A key that is not an integer
        // makes int.Parse throw.
        Dictionary<string, object> configMap = RideManager.GetInstance().GetConfig();
        Dictionary<string, object> mapGrade = JsonUtil.getMiniObject(configMap, "grade") as Dictionary<string, object>;
        List<object> data = new List<object>();
		foreach(string key in mapGrade.Keys)
        {
            RideGradeVO gradeVO = RideManager.GetInstance().GetGradeVO(int.Parse(key));
            if (gradeVO.type == 0)
                data.Add(gradeVO);
        }

        dragList.setListData(data);
    }
	private void CreateNormal()
	{
		// Built lazily on the first type 0 update and reused afterwards. The null check makes
		// repeated calls cheap.
		if(propertyContainer!=null)return;
		
		propertyContainer = UICreate.createGameObject (content,700,-45,0);
		propertyContainer.transform.name = "PropertyContainer";

		// Four rows 80 units apart, from HP at y 0 down to move speed at y -240.
		propertyHP = new PropertyCeil(propertyContainer,0,0);
		propertyAttack = new PropertyCeil(propertyContainer,0,-80);
		propertyDefense = new PropertyCeil(propertyContainer,0,-160);
		propertyMoveSpeed = new PropertyCeil(propertyContainer,0,-240);
	}
	private void CreateMagic()
	{
		if(magicContainer!=null)return;
		// Built lazily on the first type 1 update. The labels' placeholder texts are overwritten
		// by UpdateMagicData before the container is shown.
		magicContainer = UICreate.createGameObject (content,660,-50,-400);
		
		labTitleProperty = createTitle(magicContainer," ");
        UILabel labLevel = UICreate.createLabelType(magicContainer, LanUtil.getValue("현재Lv:"), 101, -107, -45, 200, 30, 20);
		labLevelCur = UICreate.createLabelType (magicContainer, "1级",101,-13,-45,200,30,20);
		labLevelNext = UICreate.createLabelType (magicContainer, "2级",108,70,-45,200,30,20);
        sprLevelJian = UICreate.createUISprite(magicContainer, "up_arrow", 43, -45);
        sprLevelJian.transform.localEulerAngles = new Vector3(0, 0, -90);

        UILabel labSpeed = UICreate.createLabelType(magicContainer, LanUtil.getValue("이속증가:"), 101, -107, -75, 200, 30, 20);
		labSpeedCur = UICreate.createLabelType (magicContainer, "234",101,-13,-75,200,30,20);
		labSpeedNext = UICreate.createLabelType (magicContainer, "234",108,70,-75,200,30,20);
        sprSpeedJian = UICreate.createUISprite(magicContainer, "up_arrow", 43, -75);
        sprSpeedJian.transform.localEulerAngles = new Vector3(0, 0, -90);

        UILabel labHP = UICreate.createLabelType(magicContainer, LanUtil.getValue("HP추가:"), 101, -107, -105, 200, 30, 20);
		labHPCur = UICreate.createLabelType (magicContainer, "12345678",101,-13,-105,200,30,20);
		labHPNext = UICreate.createLabelType (magicContainer, "12345678",108,-13,-130,200,30,20);
        sprHPJian = UICreate.createUISprite(magicContainer, "up_arrow", -30, -130);
        sprHPJian.transform.localEulerAngles = new Vector3(0, 0, -90);

        labExp = UICreate.createLabelType(magicContainer, LanUtil.getValue("해제아이템:0"), 101, -107, -160, 225, 60, 20);

		labTitleItem = createTitle(magicContainer," ",0,-200);
		toolItem = UICreate.create<ToolImage> (magicContainer,0,-275,0);
		toolItem.setSize (PackUtil.packImageWidth, PackUtil.packImageHeight);
		toolItem.cellType = PackConfig.cellClickType.DEFAULT;
        // Red dot on the item icon, drawn 5 depth units above it so it stays on top.
        itemRedPoint = UICreate.createUISprite(toolItem.gameObject, "hongdian", 35, 35);
        itemRedPoint.depth = toolItem.getDepth() + 5;
		
        
		// The hint row is parented to content, not magicContainer, so UpdateMagicData toggles it
		// on its own.
		wainingContainer = UICreate.createGameObject (content,30,-415,0);
        UISprite spriteBitItem = UICreate.createUISprite(wainingContainer, "th", 0, 0);
		UILabel labWaining = UICreate.createLabelType (wainingContainer, LanUtil.getValue("해제 후 추가속성 및 탈것외형 획득"),101,15,0,325,30,20);
		
        // All three buttons share OnClick, which tells them apart by the transform names set here.
        // Renaming a button breaks its dispatch.
        btnUnlock = UICreate.createButton(magicContainer, LanUtil.getValue("해제"), 53, -362, 154, 56, 28);
		btnUnlock.transform.name = "BtnUnlock";
        btnUnlock.onClick = OnClick;

        btnLevelUp = UICreate.createButton(magicContainer, LanUtil.getValue("육성"), -107, -363, 154, 56, 28);
		btnLevelUp.transform.name = "BtnLevelUp";
        btnLevelUp.onClick = OnClick;

        btnLevelUpAuto = UICreate.createButton(magicContainer, LanUtil.getValue("자동 길들이기"), -264, -363, 154, 56, 28);
		btnLevelUpAuto.transform.name = "BtnLevelUpAuto";
        btnLevelUpAuto.onClick = OnClick;
	}
	/// <summary>
	/// 刷新变幻数据
	/// </summary>
	private void UpdateMagicData()	
	{
		CreateMagic();
		
		// A null record means this fashion grade has no unlock record yet, which selects the
		// unlock layout below. A non-null record selects the level-up layout.
		RideFashionVO fvo = RideManager.GetInstance().GetFashionVO(curGradeVO.id);

		bool unlocked = fvo == null;
		wainingContainer.SetActive(unlocked);
		labExp.gameObject.SetActive(!unlocked);
		btnUnlock.gameObject.SetActive(unlocked);
        btnChange.gameObject.SetActive(!unlocked);
		
		 // btnChange is shared with UpdateNormalData, which may have grayed it and pointed it at
		 // ShowTips. Both are reset here.
		 btnChange.SetBtnGray(false);
         btnChange.onClick = OnClick;
		
		//变幻道具
		if(unlocked)
		{
			ToolVO tvo = MoreUtil.PackVo(curGradeVO.unlockItem);
			toolItem.Value = tvo;
			toolItem.showItemCount = false;
			// Owned count of the unlock item from the pack. The red dot shows once it reaches
			// unlockItemCount; for example, owning 3 of a required 3 shows it.
			int tcount = (int)PackListUtil.getInstance().getDragInfoVO(curGradeVO.unlockItem,true).counts;
			toolItem.SetNeedCount(tcount,curGradeVO.unlockItemCount);
			
			labTitleProperty.text = LanUtil.getValue("해제속성");
			labTitleItem.text = LanUtil.getValue("해제아이템");
			
			labLevelCur.text = "[ff1400]" + LanUtil.getValue("미해제");
			labExp.text = "";
			labLevelNext.text = "";
			btnLevelUp.gameObject.SetActive(false);
            btnLevelUpAuto.gameObject.SetActive(false);
            sprLevelJian.gameObject.SetActive(false);
			
			itemRedPoint.gameObject.SetActive(curGradeVO.unlockItemCount <= tcount);
			
			labHPCur.text = "0";
			// Before unlocking, the current values show 0 and the next values preview the first
			// entries of the level lists.
			labHPNext.text = curGradeVO.hpList[0].ToString();
			labSpeedCur.text = "0";
			labSpeedNext.text = curGradeVO.moveSpeedList[0].ToString();
		}
		//进阶道具
		else 
		{
			ToolVO tvo = MoreUtil.PackVo(RideManager.GetInstance().levelUpItem);
			toolItem.Value = tvo;
			int tcount = (int)PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem,true).counts;
			// Level-up always asks for one item. The red dot needs at least one item and a level
			// below maxLevel.
			toolItem.SetNeedCount(tcount,1);
			
			string jie = LanUtil.getValue("레벨");
			labTitleProperty.text = LanUtil.getValue("속성증가");
			labTitleItem.text = LanUtil.getValue("육성아이템");

            // An exact equality check. At max level, the arrows, both level-up buttons and all
            // next values are hidden or blanked.
            bool maxLevel = fvo.level == curGradeVO.maxLevel;
            sprHPJian.gameObject.SetActive(!maxLevel);
            sprSpeedJian.gameObject.SetActive(!maxLevel);
            btnLevelUp.gameObject.SetActive(!maxLevel);
            btnLevelUpAuto.gameObject.SetActive(!maxLevel);
            sprLevelJian.gameObject.SetActive(!maxLevel);
            itemRedPoint.gameObject.SetActive(!maxLevel && tcount > 0);

			labLevelCur.text = fvo.level + jie;
            // fashion levels start at 1 while the stat lists are 0-based. At level 3, current
            // values read index 2 and next values index 3, with the next label "4" plus the level
            // word.
            labSpeedCur.text = curGradeVO.moveSpeedList[fvo.level - 1].ToString();
            labHPCur.text = curGradeVO.hpList[fvo.level - 1].ToString();

            if (maxLevel)
            {
                labLevelNext.text = "";
                labHPNext.text = "";
                labSpeedNext.text = "";
                labExp.text = "[41ff00]" + LanUtil.getValue("해당 탈것 변환 Max");
            }
            else
            {
                labLevelNext.text = (fvo.level + 1) + jie;
                labHPNext.text = curGradeVO.hpList[fvo.level].ToString();
                labSpeedNext.text = curGradeVO.moveSpeedList[fvo.level].ToString();
                labExp.text = LanUtil.getValue("다음Lv 필요: ") + fvo.nextExp;
            }
		}
	}

    private void InitUI()
    {
        setSize(800, 450);
        abt = LanUtil.getValue(112000);
		updateReaderQ(3403);

        Image imagebg1 = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/zqdz.png"), 365, -200, 308, 324);
        imagebg1.setEnable(false);
        imagebg1.setGray(false);
        imagebg1.setDepth(-1);

        Image imagebg2 = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/zqdz2.png"), 520, -140, 49, 214);
        imagebg2.setEnable(false);
        imagebg2.setGray(false);
        imagebg2.setDepth(0);

        //背景
        Image _imageBg7 = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/fq_bg.png"), 400, -195, 775, 364);
        _imageBg7.setEnable(false);
        _imageBg7.setGray(false);
        _imageBg7.setDepth(-2);

		labName = UICreate.createLabelType (imagebg1.gameObject,"",101,155,70,1,1,20);
		labName.depth = 1;

        // Horizontal list of 78x206 cells. Its depth sits one above the parent's, so cells draw
        // over the window background.
        dragList = new DragList(content, new Vector4(0, -135, 206, 360), DragList.Horizontal, "dragList");
        dragList.setCell<RideDisplayCell>(78, 206, 1, 1, 0,0);
        dragList.setLocation(110, -60, 0);
		dragList.setBarVisible(false);

        int depth = this.getParentDepth() + 1;
        dragList.depth = depth;
        dragList.dragable(true);
        dragList.onComplete = OnComplete;
        // These are static fields, so the callback and the first-select flag apply to every
        // RideDisplayCell and are overwritten by the latest window built.
        RideDisplayCell.OnClick = SelectRide;
        RideDisplayCell.isSelectFirst = RideManager.GetInstance().showGrade > 1000;

        btnChange = UICreate.createButton(content, LanUtil.getValue(112001), 710, -413, 154, 56, 28);
		btnChange.transform.name = "BtnChange";
       

        UpdateDragList();

        // A texture the size of the preview area that shows what modelCamera renders.
        UITexture modelTex = NGUITools.AddChild<UITexture>(imageContain);
        modelTex.gameObject.name = "ModelTexture";
        modelTex.transform.localPosition = new Vector3(281, -195, 0);
        modelTex.SetDimensions(535, 360);
        modelTex.depth = 0;

        // Resized to 535x360 before first use so it matches modelTex and the model is not
        // stretched.
        RenderTexture rt = new RenderTexture(50, 50, 10);
        rt.width = 535;
        rt.height = 360;

        // The camera is placed far from the UI at 2000, 2000 and turned 180 degrees on Y. It is
        // orthographic with a 5 unit far plane, so it only captures the model parented under it.
        modelCamera = UICreate.createGameObject(gameObject, 2000, 2000);
        modelCamera.name = "modelCamera";
        Camera cam = modelCamera.AddComponent<Camera>();
        cam.orthographic = true;
        cam.orthographicSize = 0.6f;
        cam.farClipPlane = 5;
        modelCamera.transform.eulerAngles = new Vector3(0, -180, 0);

        cam.targetTexture = rt;
        modelTex.mainTexture = rt;
    }

	public void UpdateShow()
	{
		// Rebuilds the list from config but keeps curGradeVO, the selected cell reference and the
		// panels as they are.
		UpdateDragList();
	}
    private void UpdateNormalData()
    {
		CreateNormal();
        btnChange.gameObject.SetActive(true);
        
        RideGradeVO vo = curGradeVO;
		
		// Grades above the player's ride level gray the change button and show a tip instead of
		// sending a change.
		bool isActive = (RideManager.GetInstance().level >= vo.needLevel);
		btnChange.SetBtnGray(!isActive);
		if(isActive)
		{
			btnChange.onClick = OnClick;
		}
		else
		{
			btnChange.onClick = ShowTips;
		}

        // Stats show the player's current grade. Each bonus is the selected grade minus the
        // current one, so selecting the current grade or a lower one shows no arrows.
        RideGradeVO currentVO = RideManager.GetInstance().GetGradeVO(RideManager.GetInstance().grade);

		propertyHP.SetValue(LanUtil.getValue(112002),currentVO.hp,vo.hp - currentVO.hp);
		propertyAttack.SetValue(LanUtil.getValue(112003),currentVO.attack,vo.attack - currentVO.attack);
		propertyDefense.SetValue(LanUtil.getValue(112004),currentVO.defense,vo.defense - currentVO.defense);
		propertyMoveSpeed.SetValue(LanUtil.getValue(112005),currentVO.moveSpeed,vo.moveSpeed - currentVO.moveSpeed);
    }

    public void UpdateData()
    {
		if(curGradeVO == null)
			return;
		
		// Every visible cell refreshes first, then the panel matching the grade type is filled.
		List<ListCell> list = dragList.getTileList.cellList;
        for (int i = 0; i < list.Count; i++)
        {
			((list[i] as RideDisplayCell)).UpdateData();
  
        }   
		
		if(curGradeVO.type == 0)
			UpdateNormalData();
		else
			UpdateMagicData();
		
		// Containers are built lazily, so only those that already exist are toggled. Type 0 shows
		// the stat rows and type 1 the fashion panel.
		if(propertyContainer)propertyContainer.SetActive(curGradeVO.type == 0);
		if(magicContainer)magicContainer.SetActive(curGradeVO.type == 1);
		
    }
    
	private void SelectRide(RideDisplayCell cell, RideGradeVO gradeVO)
    {
        // Deselects the previous cell, so only one cell shows as selected.
        if (selectedCell)
            selectedCell.SetSelectState(false);

        cell.SetSelectState(true);
        if (startSelect)
        {
            dragList.jumpToVerticalPage(cell.cellSeqIndex, false);
            startSelect = false;
        }

        selectedCell = cell;
        curGradeVO = gradeVO;

        // Splitting with an empty pattern cuts between every character. Joining with newlines
        // stacks the name vertically in the narrow label.
        string[] array = System.Text.RegularExpressions.Regex.Split(gradeVO.gradeName,"");
        string name = string.Join("\n", array);
        labName.text = name;

        string modelPath = UrlManager.ModelPath(gradeVO.resName, "mounts");
        // Cleared while a model loads, so loadMountEffect skips attaching effects until
        // SetRideEffect stores the new model.
        _avatar = null;
        // The rotation model is created once under modelCamera, and its load callback is set only
        // here. Later selections swap the model through ChangeModel.
        if (ratationModel == null)
        {
            ratationModel = UICreate.createRotationModel(modelCamera, modelPath, 0, 0, 0);
            ratationModel.SetLocation(90, -120, 800);
            ratationModel.setColliderCenter(1655, -207 * 10, -795);
            ratationModel.rotationY = 130;
            ratationModel.setColliderSize(530f, 340f, 10f);
            ratationModel.loadFinishCallback = SetRideEffect;
        }
        else
            ratationModel.ChangeModel(modelPath, false);

        // Redraws cells and panels for the newly chosen grade.
        UpdateData();
    }


    private GameObject _avatar;
   
	/// <summary>
	/// Runs when the model has loaded. It stores the model as _avatar, sets render queues on its
	/// renderers, and then applies the effect points configured for curGradeVO's resource.
	/// </summary>
	private void SetRideEffect(GameObject go)
	{
        _avatar = go;

		EffectUtil.SetRenderQueue(_avatar.transform, 3401);
		// One model name gets an extra step: the materials on one named child are moved to a later
		// render queue than the rest of the model.
		if (go.name == "600000003")
        {
            string namestr = "ZQ_3_JYTLJ_TX";
            Transform transform = go.transform.FindChild(namestr);
            if (transform)
                if (transform.renderer != null && transform.renderer.material != null)
                {
                    for (int i = 0; i < transform.renderer.materials.Length; i++)
                    {
                        transform.renderer.materials[i].renderQueue = 5400;
                    }
                } 
  
        }
		List<object> mapConfig = RideManager.GetInstance().GetEffectPoint(curGradeVO.resName);
		if(mapConfig != null)
		{
			int n = mapConfig.Count;
			for(int i = 0 ; i < n ; ++i)
			{
				// Each entry is a list read as [0] hook path, [1] built-in effect name, [2] UI
				// effect name, and [4] a three-number rotation read through JsonUtil paths such as
				// "2.4.1".
				List<object> info = mapConfig[i] as List<object>;
                string hook = info[0].ToString();
                string name = info[1].ToString();
                string uiname = info[2].ToString();
				float rx = JsonUtil.getFloat(mapConfig,i + ".4.0");
				float ry = JsonUtil.getFloat(mapConfig,i + ".4.1");
				float rz = JsonUtil.getFloat(mapConfig,i + ".4.2");

                // The model's built-in effect at hook/name is hidden whether or not a replacement
                // is loaded.
                var trans = _avatar.transform.Find(hook + "/" + name);
                if (trans)
                    trans.gameObject.SetActive(false);
		
				// Only entries naming a UI effect load a bundle. Their values go through the load
				// call as strings and are parsed back in loadMountEffect.
				if(uiname != "")
				{
					Dictionary<string,string> customParam = new Dictionary<string,string>();
					customParam["effectName"] = name;
					customParam["effectPoint"] = hook;
					customParam["uieffectName"] = uiname;
					customParam["rx"] = rx.ToString();
					customParam["ry"] = ry.ToString();
					customParam["rz"] = rz.ToString();
					
					string path = UrlManager.ModelPath(uiname,"effects/mainUI");
					LoadManager.getInstance().LoadSceneUnity3d (path, loadMountEffect, customParam, null, null, 2);
				}
			}
		}
	}
   public void loadMountEffect(LoadParam param)
	{
		// Rebuilds the rotation from the strings stored in SetRideEffect, then instantiates the
		// effect from the loaded bundle under the model's hook.
		Dictionary<string,string> dic = param.customParam as Dictionary<string,string>;
		string hook = dic["effectPoint"];
		string effectName = dic["effectName"];
		string uiname = dic["uieffectName"];
		float rx = float.Parse(dic["rx"]);
		float ry = float.Parse(dic["ry"]);
		float rz = float.Parse(dic["rz"]);
		
		Vector3 rotation = new Vector3(rx,ry,rz);
	
		if(_avatar!=null)
		{
			var parent=_avatar.transform.Find(hook);
			// A missing hook releases the loaded bundle and logs the hook instead of attaching
			// anything.
			if(parent==null)
			{
				LoadManager.getInstance().removeResource(param.url);
				Debug.Log("找到不坐骑特效挂点："+hook);
				return ;
			}
            // The prefab is looked up in the bundle by the UI effect name, and the clone takes
            // that name too.
            GameObject go = GameObject.Instantiate(param.assetbundle.Load(uiname, typeof(GameObject))) as GameObject;
            
			go.name = uiname;
            
			// It is reparented first and then reset to unit scale and zero position, so the effect
			// sits exactly on the hook with the configured rotation.
			go.transform.parent = parent;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition =  Vector3.zero;
			go.transform.localEulerAngles =	rotation;
			EffectUtil.resetShader(go.transform, false, true);

            // Its render queue is set above the model's, so it draws after the model.
            EffectUtil.SetRenderQueue(go.transform, 3405);

			// The bundle is released once the instance exists. The clone keeps what it needs.
			LoadManager.getInstance().removeResource(param.url);
			
		}
	}
    private void ShowTips(GameObject go)
    {
        FloatTextControl.Show(LanUtil.getValue(112006));
    }
    private void OnClick(GameObject go)
    {
		// Does nothing until a grade has been selected.
		if(curGradeVO == null)
			return;
		
		string name = go.transform.name;
		if(name == "BtnChange")
		{
			msg.RideShow vo = new msg.RideShow();
			// The change request carries whether the grade is a fashion grade (type 1) and its
			// grade number.
			vo.showFashion = (curGradeVO.type == 1); 
			vo.showGrade = (uint)curGradeVO.grade;
			AppFacade.getInstance().SendNotification("sChangeShow",vo);
		}
		else if(name == "BtnUnlock")
		{
			AppFacade.getInstance().SendNotification("sRideFashionActive",curGradeVO.grade);
		}
		else if(name == "BtnLevelUp")
		{
			// Both level-up buttons check the owned level-up item count. At zero they show a tip,
			// open quick buy for the item, and send nothing.
			var vo  = PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem,true);
 			int tcount = (int)vo.counts;
			if(tcount == 0)
			{
				FloatTextControl.Show(LanUtil.getValue("탈것단 부족"));
				MallConfig.QuickBuy(RideManager.GetInstance().levelUpItem);
				return ;
			}
			AppFacade.getInstance().SendNotification("sRideFashionLevelUp",curGradeVO.grade);
		}
		else if(name == "BtnLevelUpAuto")
		{
            var vo = PackListUtil.getInstance().getDragInfoVO(RideManager.GetInstance().levelUpItem, true);
            int tcount = (int)vo.counts;
			if(tcount == 0)
			{
				FloatTextControl.Show(LanUtil.getValue("탈것단 부족"));
				MallConfig.QuickBuy(RideManager.GetInstance().levelUpItem);
				return ;
			}
			AppFacade.getInstance().SendNotification("sRideFashionLevelUpAuto",curGradeVO.grade);
		}
		
    }
    private void OnComplete(GameObject go)
    {
        // Clears the forced ride id once the list finishes, so later list rebuilds do not jump to
        // it again.
        RideDisplayCell.forceShowRideID = 0;
        
    }

    private void OnBtnClick(GameObject go)
    {
		destroy();
    }
	/// <summary>
	/// Builds a 220x44 title sprite with a label on top in a container named "di", and returns the
	/// label so callers can set its text later.
	/// </summary>
	private UILabel createTitle(GameObject parent,string title,float x = 0, float y = 0)
    {
        GameObject contain = UICreate.createGameObject(parent, x, y);
		contain.name = "di";
        UISprite sp = UICreate.createUISprite(contain, "title", 0, 0);
        sp.depth = 1;
        UILabel lab = UICreate.createLabelType (contain, title, 101024, 0, 0,1,1,20);
		sp.SetDimensions(220, 44);

        return lab;
	} 
    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);

        if (data == null)
            return;
        RideDisplayCell.forceShowRideID = 0;

        // Text that is not an integer leaves the forced ride id at 0. A null data value keeps the
        // earlier id.
        int.TryParse(data.ToString(), out RideDisplayCell.forceShowRideID);
    }
}
