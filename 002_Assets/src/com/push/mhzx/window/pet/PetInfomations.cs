/*
 * Builds the magic-weapon info tab and lets the player spin its 3D model by dragging. Start
 * creates two container objects, loads three config dictionaries from MountEvolutionConfig and
 * then calls createUI. createUI lays out the widgets, fills them from MountAndPetDataCenter
 * through Initshowdata, and schedules refreshList. refreshList loads the model bundle, and
 * LoadWingComplete instantiates the model, naming it after the current pet id. Update and RayHit
 * rely on that name when they hit-test and rotate the model. init and dispose are the tab's entry
 * and exit hooks; dispose destroys the model and releases loaded resources, including every effect
 * path recorded in the static skillList.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;
using UnityEngine;

/// <summary>
/// 魔武信息面板
/// </summary>
public class PetInfomations : MonoBehaviour, ITabbed
{
		//魔武模型名称
		
		public string petModelName;
		
		//魔武模型GameObject
		public GameObject  petModel =null;
	
		
		private System.Collections.Generic.List<UISprite> skyStarList;
		
		private System.Collections.Generic.List<UISprite> landStarList;
		
		private System.Collections.Generic.List<UISprite> lifeStarList;
		
		//魔武信息界面
		private TextInput nameInput;//魔武名称
		
		
		private UILabel skySoulText;
		
		private UILabel landSoulText;
		
		private UILabel lifeSoulText;
		
		private UILabel aptitudeLab;
		
		private UILabel growUpLab;
		
		private UILabel lvlLab;
		
		private UILabel gongjiLab;
		
		private UILabel mingzhongLab;
		
		private UILabel baojiLab;
		
		private UILabel gongjiGrowAdd;
		
		private UILabel mingzhongGrowAdd;
		
		private UILabel baojiGrowAdd;
		
		private UILabel gongjiSoulAdd;
		
		private UILabel mingzhongSoulAdd;
		
		private UILabel baojiSoulAdd;
		
		private CustomInlayButton changeNameBtn;
		
		
		private CustomInlayButton freelifeBtn;
		
		private CustomInlayButton restOrfightBtn;
		

        /// <summary>
        /// Read by onFreeLifeHandler for the pet name shown in the release confirmation.
        /// </summary>
        private PetDetailInfoVO thispetinfo;

        
        private GameObject content;

        //提示按钮层
        private GameObject imgConteng;


        /// <summary>
        /// petData is the one read here: Initshowdata looks up the display name under the key
        /// "&lt;currentPetid&gt;.name".
        /// </summary>
        Dictionary<string, object> growUpData;
        Dictionary<string, object> petSoulData;
        Dictionary<string, object> petData;
        Dictionary<string, object> petSkillData;

        private DragList petsskilldraglist;


    /**创建标志*/
    private bool isHaveCreated;
    /**等待标志*/
    private bool isWaiting;
    /// <summary>
    /// 缓存元素
    /// </summary>
    private UISprite bgs;
    
    private UISprite bgs1;
    
    private UIAtlasSimpleBg bgs2;
    
    private UISprite bgs3;
    
    private UIAtlasSimpleBg leftfigure;
    
    private UIAtlasSimpleBg rightfigure;
    
    private UIAtlasSimpleBg line1 ;
    
    private List<UIAtlasSimpleBg> textbgs = new List<UIAtlasSimpleBg>();
	

    
    private UILabel labelPro;
    
    /// <summary>
    /// Resolved once, when the field is initialised; Initshowdata compares each entry with the same
    /// LanUtil lookups to decide which line it writes.
    /// </summary>
    private string[] baseKeys = { LanUtil.getValue(310232), LanUtil.getValue(310238), LanUtil.getValue(310239)};
 	
 	//是否设置数据完成
    private bool isSetDataYet = false;
    //是否点击到魔武
    bool isHitMounter = false;


    /// <summary>
    /// Static, so one list is shared by every instance; Start replaces it and dispose releases each
    /// id's effect resource before clearing it.
    /// </summary>
    private static List<int> skillList;
    
    private GameObject effectGo1;
    
    
    
    private GameObject effectGo2;
    
    
    
    private GameObject effectGo3;
    
    
    
    private GameObject effectGo4;
    
    
    private GameObject effectGo5;
    
    
    
    private GameObject effectGo6;
    
    
    private UILabel MWlevel;
    private UILabel ModelNameTxt;
    private GameObject MWskilllist;
    private GameObject MWskillGrid;
    private StyleProgressBar progressBar;
    private Button DevourBtn;
    string NowMWConfigid;
    UIEffect Effect1;

    private UILabel PropertyText;
    private string oldModelName;
    /// <summary>
    /// Loads the configs before createUI because Initshowdata, called from createUI, reads petData.
    /// </summary>
    void Start()
    {
        gameObject.name = "PetInfomations";
        transform.localScale = Vector3.one;

        // content carries the right panel, the devour button and the level-up effect, and is
        // raised 10.6 units.
        content = UICreate.createGameObject(gameObject, 0, 0, 0);
        content.transform.localPosition = new Vector3(0, 10.6f, 0);
        content.name = "content";


        skillList = new List<int>();


        //最前面那个遮挡层，用作盆骨成长新技能的强化提示等
        imgConteng = UICreate.createGameObject(gameObject, 0, 0, 0);
        // imgConteng sits at z 0.1, apart from the other layers.
        imgConteng.transform.localPosition = new Vector3(0f, 0f, 0.1f);

        growUpData = MountEvolutionConfig.getGrowUpConfig();
        petSoulData = MountEvolutionConfig.getSoulConfig();
        petData = MountEvolutionConfig.getPetConfig();

        createUI();

    }
    
    private void createUI()
    {
        Image bg = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/fq_bg.png"), 433, -268, 830, 440);
        bg.setEnable(false);
        bg.setGray(false);
        // Depths -2 and -1 put the outer background and then the info frame beneath the widgets
        // that follow.
        bg.setDepth(-2);

        Image infoBg = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/fqdz.png"), 246, -280, 367, 394);
        infoBg.setEnable(false);
        infoBg.setGray(false);
        infoBg.setDepth(-1);
        
        //术法石
        AtlasButton grenchBtn = UICreate.createAtlasBtn(gameObject, UrlManager.ModuleAtlasPath("magicWeapon", "fh"), "", 73, -123, 70, 80);
        grenchBtn.name = "StoneBtn";
        // Both buttons share OnBtnClick, which tells them apart by GameObject name, so the name
        // set above must stay "StoneBtn".
        grenchBtn.onClick = OnBtnClick;
		
        //经验条
        progressBar = UICreate.create<StyleProgressBar>(gameObject,270, -455, 0);
        progressBar.styleName = "ProgressBarInfoExp";
        // Places the bar one depth above the highest widget already under gameObject.
        progressBar.setDepth(NGUITools.CalculateNextDepth(gameObject));
        progressBar.setBgSize(390, 26);
        progressBar.setFgSize(300, 20);
        progressBar.setFgPosition(150, 2);
        progressBar.setValue(0);

        //魔武等级
        MWlevel = UICreate.createLabelType(gameObject, "lv.1", 101024, 48, -455, 1, 1);
        MWlevel.name = "MWlevel";

        //魔武名称
        ModelNameTxt = UICreate.createLabelType(infoBg.gameObject, LanUtil.getValue(310240), 101026, 128, 128, 30, 136);

        GameObject rightPanel = UICreate.createGameObject(content, 0, 0, 0);
        rightPanel.name = "RightPanel";

        UISprite tuxingline_4 = UICreate.createUISprite(gameObject, "line2", 684, -250, null, null);
        tuxingline_4.SetDimensions(330, 3);


        createTitle(gameObject, LanUtil.getValue(264062), 803f, -90);
        
        //吞噬按钮
        DevourBtn = UICreate.createButton(content, LanUtil.getValue(264007), 770, -530, 154, 56, 28);
        // Must match the "DevourBtn" branch in OnBtnClick.
        DevourBtn.name = "DevourBtn";
        DevourBtn.setDepth(2);
        DevourBtn.onClick = OnBtnClick;
        DevourBtn.setSize(148, 50);

        		 
        PropertyText = UICreate.createLabelType(rightPanel, "", 101022, 620, -220, 1, 1);
        // The top-left pivot makes the multi-line text grow downward from the position set two
        // lines below, which overrides the one passed at creation.
        PropertyText.pivot = UIWidget.Pivot.TopLeft;
        PropertyText.spacingY = 5;
        PropertyText.transform.localPosition = new Vector3(522f, -135f ,0);


        Initshowdata();
        // Invoke finds the method by its string name, so renaming refreshList stops the model
        // loading without any compile error. The 0.05 s delay lets the widgets exist first.
        Invoke("refreshList", 0.05f);
    }


    public void Initshowdata( )
    {
        MWlevel.text = MountAndPetDataCenter.MWServerData.level + LanUtil.getValue(310099);
        ModelNameTxt.text = JsonUtil.getString(petData, MountAndPetDataCenter.currentPetid + ".name");

        // The maximum is set before the value so the bar fills against the current maxExp; the
        // label then reads, for example, "40/100".
        progressBar.setMax((long)MountAndPetDataCenter.MWServerData.maxExp);
        progressBar.setValue((long)MountAndPetDataCenter.MWServerData.exp);
        progressBar.setText(MountAndPetDataCenter.MWServerData.exp + "/" + MountAndPetDataCenter.MWServerData.maxExp);

        string text = "";
        // The first key is skipped. The second appends its label and that property's value. The
        // third appends a label but reads the value under key 310243, not under the key it
        // matched.
        for (int k = 0; k < baseKeys.Length; k++)
        {

            if (baseKeys[k] == LanUtil.getValue(310232)) //战斗力
            {
                continue;
            }


            if (baseKeys[k] == LanUtil.getValue(310238))
            {
                text += LanUtil.getValue(310241) + PlayerInfoUtil.GetPropertyValve(LanUtil.getValue(310238)) + "\n";
            }
            else if (baseKeys[k] == LanUtil.getValue(310239))
            {
                text += LanUtil.getValue(310242) + PlayerInfoUtil.GetPropertyValve(LanUtil.getValue(310243)) + "\n";
            }

        }

        // A fixed closing line is always appended after the property lines.
        text += LanUtil.getValue(310244);

        PropertyText.text = text;
    }


    /** 显示魔武 */ 
    public void refreshList()
    {
        // The bundle path comes from currentPetid in the "mounts" folder, and LoadWingComplete
        // runs once it has loaded.
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(MountAndPetDataCenter.currentPetid, "mounts")
                                                   , LoadWingComplete, null, null, null, 2);
    }


	/** 模型加载完成 */  
	private void LoadWingComplete(LoadParam param) 
	{
        // Each completed load creates a new holder named "wingModel" and parents the model under
        // it.
        GameObject WingMore = UICreate.createGameObject(gameObject, 0, 0, 0);
        WingMore.name = "wingModel";
        WingMore.AddComponent<UILabel>();


        petModel =(GameObject) GameObject.Instantiate(param.assetbundle.Load(MountAndPetDataCenter.currentPetid,typeof(GameObject)));
        // The name must equal currentPetid, because RayHit accepts a hit only on an object with
        // that name.
        petModel.name = MountAndPetDataCenter.currentPetid;

        petModel.transform.parent = WingMore.transform;
        petModel.transform.localScale = new Vector3(1.2f,1.2f,1.2f);
        petModel.transform.localPosition = new Vector3(240F,-422f,-200f);
        // Turns the model 180° about Y at a fixed spot, scaled to 1.2.
        petModel.transform.localEulerAngles = new Vector3(0f,180);
        
        EffectUtil.resetShader(petModel.transform, false, true);
        



	}



	
/// <summary>
/// 添加魔武标题
/// </summary>
 	private GameObject createTitle( GameObject parent,string title,float x=0f,float y=0f)
    { 
    	 // Creates a holder at (x, y), places the title sprite and label at fixed offsets inside
    	 // it, and returns it; createUI ignores the return value.
    	 GameObject uicb = UICreate.createGameObject(parent,x,y,0f);
        uicb.name = "di";

        UISprite uicbsp = UICreate.createUISprite(uicb, "title", -130, 0, null, null);
        uicbsp.depth = 1;

        UILabel nameLabel = UICreate.createLabelType(uicb, title, 101022, -180, 0, 100, 36);

        uicbsp.SetDimensions(320, 40);
        

        return uicb;
    }


    /// <summary>
    /// 播放特效
    /// </summary>
    public void Playeffe()
    {
        // Destroys the previous effect first, so at most one level-up effect is tracked in
        // Effect1.
        if(Effect1!=null)
            Destroy(Effect1.gameObject);

        Effect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_FQshengji", "effects/mainUI"), 500, -240);

        

    }


    


    /// <summary>
    /// Each button opens its window through a "menuOpen" notification; any other name does nothing.
    /// </summary>
    private void OnBtnClick(GameObject go) 
    {
        if (go.name == "StoneBtn")
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetStone", 0, 0, null, null));
		}

        else if (go.name == "DevourBtn")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MWDevourWindow", 0, 0, null, null));
            
        }

    }

	public int getParentDepth()
	{
		// Requires an object with a UIPanel exactly four parents up; a shorter hierarchy or a
		// missing panel throws a NullReferenceException.
		return base.transform.parent.parent.parent.parent.GetComponent<UIPanel>().depth;
	}

	public void init()
	{
		        isSetDataYet = false;
        // Before creation it only sets the waiting flag. Afterwards it requests pet info when a
        // pet is selected, and resets the model's Animator to action 0 at speed 0.8; this assumes
        // the model has an Animator.
        if (!isHaveCreated)
        {
            isWaiting = true;

        }
        else
        {
            if (MountAndPetDataCenter.currentSelectPet != 0)
                AppFacade.getInstance().SendNotification("sGetPetInfo");
            if (petModel != null)
            {
                Animator animator = petModel.GetComponent<Animator>();
                animator.SetInteger("action", 0);
                animator.speed = 0.8f;
            }
        }
	}

	/// <summary>
	/// Cleans or disposes each widget that is not null and nulls it, destroys the model, and drops
	/// the effect references. It then releases the model resource and every skill-effect resource.
	/// </summary>
	public void dispose()
	{
		if(bgs2 != null)
        {
        	bgs2.Clean();
        }

        if (petModel != null)
        {
            Destroy(petModel);
            petModel = null;
        }



        if (leftfigure != null)
        {
            leftfigure.Clean();
        }


        if (rightfigure != null)
        {
            rightfigure.Clean();
        }

		

        if (changeNameBtn != null)
        {
            changeNameBtn.dispose();
            changeNameBtn = null;

        }
        if (freelifeBtn != null)
        {
            freelifeBtn.dispose();
            freelifeBtn = null;

        }
        if (restOrfightBtn != null)
        {
            restOrfightBtn.dispose();
            restOrfightBtn = null;

        }
        if (textbgs.Count > 0)
        {
            foreach (UIAtlasSimpleBg bg in textbgs)
            {
                bg.Clean();
            }
            textbgs.Clear();
        }




        if (line1 != null)
        {
            line1.Clean();
            line1 = null;
        }
        if (petsskilldraglist != null)
        {
            petsskilldraglist.dispose();
            petsskilldraglist = null;
        }
        
        effectGo1 = null;

        
        
        
        effectGo2 = null;
        
        
        
        effectGo3 = null;
        
        
        
        
        effectGo4 = null;
        
        
        
        
        effectGo5 = null;
        
        
        
        
        effectGo6 = null;
        
        
        // The path is built with the same ModelPath(..., "mounts") form used for loading;
        // petModelName is cleared afterwards.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath(petModelName,"mounts"));
        petModelName = "";
        
		int len = 0;
                
                
                int leng = skillList.Count;
        		for (len = 0; len < leng; len++)
        		{
        		     // Each id in skillList maps to an effect under "effects/petMount". The list
        		     // is then cleared, so a later dispose does not release these again.
        		     LoadManager.getInstance().removeResource( UrlManager.ModelPath(skillList[len].ToString(), "effects/petMount") );                        
                }
        		skillList.Clear();
	}


    private void onFreeLifeHandler(GameObject go)
    {
        
        // An empty name shows a notice instead of the dialog; otherwise choosing yes in the dialog
        // calls yesCallBack.
        if (nameInput.getText() == "")
        {
            OperateAlert.getInstance().show(LanUtil.getValue("105464"));
        }
        else
            MyAlert.getInstance().showWindow(LanUtil.getValue("105465") + thispetinfo.petName + LanUtil.getValue("105466"), yesCallBack,
                                                        LanUtil.getValue("105454") + thispetinfo.petName, null, 0, false, 24, 450, 250, 480, true);
    }

    private void yesCallBack()
    {
        AppFacade.getInstance().SendNotification("sFreePetLife");
    }

    public bool isCreated()
    {
        // Returns true unconditionally; it does not read isHaveCreated.
        return true;

    }


    public string getTitle()
    {
        return LanUtil.getValue("105471");
    }

    public string getEnglishTitle()
    {
        return "PetInfomations";

    }

	/// <summary>
	/// Does nothing until the model has loaded. On the first call it adds a box collider so the ray
	/// has something to hit.
	/// </summary>
	void RayHit()
    {
		if (petModel == null)
		{
			return;
		}
        if (petModel.transform.GetComponent<BoxCollider>() == null)
        {
            petModel.transform.gameObject.AddComponent<BoxCollider>().size = new Vector3(80, 100, 100);
            petModel.transform.gameObject.AddComponent<BoxCollider>().center = new Vector3(0, 100, 0);
        }

        RaycastHit hit;
        // Casts from the UI camera through the mouse position over at most 100 units. Only the
        // object named currentPetid counts as a hit, and it is kept in rotationObj for Update.
        Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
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

    GameObject rotationObj;
    /// <summary>
    /// A press, whether mouse button down or touch Began, runs the hit test. While the press holds
    /// on the model, each frame with horizontal movement turns it 5° about its local up axis.
    /// Moving right turns it -5° and moving left +5°, whatever the drag distance.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RayHit();
        }

        if (isHitMounter && Input.GetMouseButton(0))
        {
            if (Input.GetAxis("Mouse X") > 0)
            {
                rotationObj.transform.Rotate(Vector3.up, -5, Space.Self);
            }
            if (Input.GetAxis("Mouse X") < 0)
            {
                rotationObj.transform.Rotate(Vector3.up, 5, Space.Self);
            }
        }

        if (Input.touchCount > 0)
        {
            tTouch = Input.GetTouch(0);
            if (tTouch.phase == TouchPhase.Began)
            {
                RayHit();
            }
            else if (isHitMounter && tTouch.phase == TouchPhase.Moved)
            {
                newx = tTouch.deltaPosition.x;
                if (newx < 0)
                {
                    rotationObj.transform.Rotate(Vector3.up, 5, Space.Self);
                }
                else if (newx > 0)
                {
                    rotationObj.transform.Rotate(Vector3.up, -5, Space.Self);
                }
            }
        }
    }
    /// <summary>
    /// Kept as fields only to hold the current frame's first touch and its horizontal delta.
    /// </summary>
    Touch tTouch;
    
    float newx;
}
