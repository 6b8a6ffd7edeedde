/*
 * Main pet growth window. The left area shows the current pet model, its name, an essence progress
 * bar and a button that opens the preview window. The right area shows two growth value rows, nine
 * star sprites, and buttons to grow the pet or open the PetJH module. OnStart loads the pet config
 * and builds the UI, ending with Initshowdata, which fills every value from MountAndPetDataCenter.
 * OnLaterStart then registers a PetGrowUpMediator, which destroy removes again. The model can be
 * spun by dragging or swiping, the same way as in the preview window.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;
using LuaInterface;
using AssemblyCSharp;
using Object = UnityEngine.Object;
public class PetGrowUpWindow : Window
{
    private PetGrowUpMediator PetGUMediator;
    public static PetGrowUpWindow instance;
    private LuaButtonList buttonList;

    private UILabel ModelNameTxt; //名字

    private UILabel ADDAttackValue;

    private GameObject Starslist;

    private Dictionary<string, object> petData;

    private ProgressBar progressBar;
    /// <summary>
    /// One value row: a bullet icon, a caption built from LanUtil.getValue(key) + " :", and an
    /// empty value label that Initshowdata fills in later.
    /// </summary>
    private  class PropertyCeil
    {
        public UILabel labText;
        public UILabel labValue;
        public string key;
        public PropertyCeil(GameObject parent, string key, float x = 0, float y = 0,int BT=0)
        {
            GameObject ceil = UICreate.createGameObject(parent, x, y);

            UISprite icon = UICreate.createUISprite(ceil, "dian_biaoshi1",-13, 0, null);
            labText = UICreate.createLabelType(ceil, LanUtil.getValue(key) + " :", 101025, 0, 0,100, 30);
            // The row whose key equals LanUtil.getValue(264057) puts its value at x 60 + BT in
            // style 108025. All other rows use x 80 + BT and style 101025. BT shifts the value to
            // the right, and InitUI passes i * 50.
            if (key == LanUtil.getValue(264057))
            {
                labValue = UICreate.createLabelType(ceil, "", 108025, 60 + BT, 0, 100, 30);
            }
            else
                labValue = UICreate.createLabelType(ceil, "", 101025, 80 + BT, 0, 100, 30);
           
            this.key = key;
        }
    }
    public GameObject petModel = null;

    private bool isHitMounter = false;
    /// <summary>
    /// One row is built per entry, in this order. Index 0 also gets the "+" prefix in InitUI.
    /// </summary>
    private string[] baseKeys = new string[] { LanUtil.getValue(LanUtil.getValue(310232)), LanUtil.getValue(264050) };

    private List<PropertyCeil> baseList = new List<PropertyCeil>();


    private GameObject rotationObj;
    Touch tTouch;
    private float newx;

    /// <summary>
    /// The number of star sprites. InitUI creates exactly this many children and Setstars walks all
    /// of them.
    /// </summary>
    private  int allstars = 9;
    private int stars = 1;
    /// <summary>
    /// Records the new window as the static instance.
    /// </summary>
    private PetGrowUpWindow()
    {
        instance = this;
    }
    protected override void OnStart()
    {
        petData = MountEvolutionConfig.getPetConfig();
        InitUI();
    }

    /// <summary>
    /// The mediator is registered after start. destroy removes it by name, so destroy expects
    /// OnLaterStart to have run.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        PetGUMediator = new PetGrowUpMediator(this);
        AppFacade.getInstance().RegisterMediator(PetGUMediator);
    }

    public override void show()
    {
        base.show();
    }

    public override void destroy()
    {
        // Releases the mount UI atlas and unused assets, then unregisters the mediator before the
        // base teardown.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("mount", "uiatlas"));
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator(PetGUMediator.MediatorName); ;
        base.destroy();
    }
    #region 初始化
    protected void InitUI()
    {
        setSize(1000, 570);
        gameObject.name = "PetGrowUp";

        //button
        GameObject buttonGo = new GameObject();
        buttonList = buttonGo.AddComponent<LuaButtonList>();
        buttonGo.name = "ButtonListForPetMount";
        buttonGo.layer = this.content.layer;
        buttonGo.transform.parent = this.content.transform;
        buttonList.gameObject.transform.localPosition = new Vector3(-140, 30, 0);
        buttonList.setType(13,  "PetGrowUp", "ButtonSwitch");
        GameObject leftGo = UICreate.createGameObject(this.content, 0f, 38);
        leftGo.name = "LeftPanel";
        UICreate.createUIAtlasSimpleBg(leftGo, UrlManager.ModuleAtlasPath("magicWeapon","fqbj"),
                                486, -254, 948, 400);
        UISprite mask= UICreate.createUIAtlasSimpleBg(leftGo, UrlManager.ModuleAtlasPath("magicWeapon", "fqdz"), 
                               312, -248, 423, 387);

        // OnBtnClick tells this button apart by the name "GrowshowBtn", so the name must not
        // change.
        AtlasButton showButton = UICreate.createAtlasBtn(leftGo, UrlManager.ModuleAtlasPath("magicWeapon", "fw"), LanUtil.getValue(264023), 68, -100, 70, 80);
        showButton.name = "GrowshowBtn";
        showButton.onClick = OnBtnClick;
        //经验进度条
        progressBar = UICreate.createProgressBar(leftGo);
        progressBar.styleName = "ProgressBarInfoExp";
        // Places the bar above leftGo's existing widgets. The value set here is overwritten when
        // Initshowdata sets the real max, value and text.
        progressBar.setDepth(NGUITools.CalculateNextDepth(leftGo));
        progressBar.setLocation(106, -440);
        progressBar.setSize(400, 22);
        progressBar.hideLeftRight();
        UISprite progressIconEXP = UICreate.createUIAtlasSimpleBg(progressBar.gameObject, UrlManager.ModuleAtlasPath("magicWeapon", "t1"),
                                26, 4, 40, 40);
        progressIconEXP.depth = 6;
        progressBar.setValue(1);
        //名字
		ModelNameTxt = UICreate.createLabelType(mask.gameObject,LanUtil.getValue(264026), 101028, 165, 90, 30, 156, 20);
        //Right
        GameObject rightGo = UICreate.createGameObject(this.content, 0f, 38);
        rightGo.name = "RightPanel";
        UISprite bgdi = UICreate.createUISprite(base.gameObject, "board9",
                                790 , -200, null,null);
        bgdi.name = "bgdi";
        bgdi.depth = 1;
        bgdi.SetDimensions(312, 104);
        // 成长信息
        GameObject b1 = createTitle(rightGo, LanUtil.getValue(264052), 890 , -90);
        GameObject baseGo = UICreate.createGameObject(rightGo);
        baseGo.name = "baseGo";
        // Row i sits at y -145 - 40 * i: row 0 at -145 and row 1 at -185.
        for (int i = 0; i < baseKeys.Length; i++)
        {
            PropertyCeil temp = new PropertyCeil(baseGo, baseKeys[i], 660, -145-i*40, i*50);
            baseList.Add(temp);
        }
        // Writes initial text into each value label. Initshowdata, called at the end of InitUI,
        // then overwrites every one of them from config.
        for (int i = 0; i < baseList.Count; i++)
        {
            PropertyCeil temp = baseList[i];
            if (i == 0)
            {
                baseList[i].labValue.text = "+"+(10000+i).ToString(); 
            }
            else
            {
                baseList[i].labValue.text = LanUtil.getValue(264053) + (10000 + i).ToString(); 
            }
        }
       
        //星星
        Starslist = UICreate.createGameObject(rightGo, 200, -410);
        for (int i = 0; i < allstars; i++)
        {
            // Example: star 3 gives three "xing" sprites at 28x26 (i = 0 to 2) and six "xing1"
            // sprites at 25x23. Each sprite is 26 units to the right of the previous one.
            if (i < MountAndPetDataCenter.MWServerData.star)
                UICreate.createUIAtlasSimpleBg(Starslist, UrlManager.ModuleAtlasPath("magicWeapon", "xing"), 
                    -12 + i * 26, 0, 28, 26);
            else
                UICreate.createUIAtlasSimpleBg(Starslist, UrlManager.ModuleAtlasPath("magicWeapon", "xing1"), 
                    -12 + i * 26, 0, 25, 23);
        }

        UISprite line1 = UICreate.createUISprite(this.content, "line2", 490, -418, null,null);
        line1.SetDimensions(900, 3);

        #region 按钮
        Button btnGo2 = UICreate.createButton(this.content, LanUtil.getValue(264030), 860, -455, 154, 56, 28);
        // These names must match the strings OnBtnClick compares against.
        btnGo2.name = "GrowupBtn";
        btnGo2.setDepth(2);
        btnGo2.onClick = OnBtnClick;
        Button btnGo3 = UICreate.createButton(this.content, LanUtil.getValue(264031), 700, -455, 154, 56, 28);
        btnGo3.name = "decomposeBtn";
        btnGo3.setDepth(2);
        btnGo3.onClick = OnBtnClick;
        #endregion
        // Runs last because it writes into the labels, the progress bar and the star sprites
        // created above.
        Initshowdata();
       
    }

    /// <summary>
    /// Reloads the model, sets the name from MountAndPetDataCenter.currentPetid, fills the rows
    /// from the "root.grade" table, then updates the essence bar and stars from MWServerData.
    /// </summary>
    public void Initshowdata()
    {
        refreshList();
        ModelNameTxt.text = JsonUtil.getString(petData, MountAndPetDataCenter.currentPetid + ".name");
        for (int i = 0; i < baseList.Count; i++)
        {
            PropertyCeil temp = baseList[i];
            List<object> grades = JsonUtil.getMiniObject(petData, "root.grade") as List<object>;
            // The table is indexed by grade - 1, so grade 1 reads row 0 and grade must be at least
            // 1. Within a row, entries are indexed by star count.
            List<object> grade = grades[((int)MountAndPetDataCenter.MWServerData.grade - 1)] as List<object>;
            bool isTrue = false;
            int stargg;
            // The row whose stored key equals LanUtil.getValue(310232) reads the current star's
            // entry. Every other row reads the entry for the next star.
            if (temp.key == LanUtil.getValue(310232))
            {
                stargg = (int)MountAndPetDataCenter.MWServerData.star;
            }
            else
            {
                // Example: at star 9 this becomes 10, which is clamped to 9 and flagged. The row
                // then shows the text LanUtil.getValue(264056) instead of a range. Each grade row
                // therefore needs entries for indices 0 through 9.
                stargg = (int)MountAndPetDataCenter.MWServerData.star +1;
                if (stargg > 9)
                { 
                    isTrue = true;
                    stargg = 9;
                }
                       
            }
            List<object> star = grade[stargg] as List<object>;
            if (isTrue)
                baseList[i].labValue.text = LanUtil.getValue(264056);
            else
                baseList[i].labValue.text = star[0].ToString() + "~" + star[1].ToString();
        }
        
        // Fills the bar from server essence, and the text reads "essence/max", for example
        // "30/100".
        progressBar.setMax(MountAndPetDataCenter.MWServerData.maxEssence);
        progressBar.setValue(MountAndPetDataCenter.MWServerData.essence);
        progressBar.setText(MountAndPetDataCenter.MWServerData.essence + "/" + MountAndPetDataCenter.MWServerData.maxEssence);
        Setstars(MountAndPetDataCenter.MWServerData.star);
    }
    #endregion
    #region 点击函数
    /// <summary>
    /// 按钮点击处理
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "GrowshowBtn")
        {
            if (petModel != null)
            {
                UnityEngine.Object.Destroy(petModel);
                UnityEngine.Object.Destroy(petModel.transform.parent.gameObject);
                petModel = null;
            }
               
            AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("PetGrowUpShow",0,0));
        }
        else if (go.transform.name == "decomposeBtn")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetJH", 0, 0));
        }
        else if (go.transform.name == "GrowupBtn")
        {
            AppFacade.getInstance().SendNotification("S_PET_PROMOTE");
        }
           
    }

    /// <summary>
    /// Public way to remove the model and its wrapper. It does nothing if no model is loaded.
    /// </summary>
    public void HideModel()
    {
        if (petModel != null)
        {
            UnityEngine.Object.Destroy(petModel);
            UnityEngine.Object.Destroy(petModel.transform.parent.gameObject);
            petModel = null;
        }
    }
    #endregion
    #region 显示信息函数
    /// <summary>
    /// Reads the star count from MWServerData and swaps each child's sprite URL. The sizes set in
    /// InitUI stay as they were. It relies on the nine children InitUI created under Starslist.
    /// </summary>
    private void Setstars(uint starsnum)
    {
        for (int i = 0; i < allstars; i++)
        {
            if (i < MountAndPetDataCenter.MWServerData.star)
                (Starslist.transform.GetChild(i).GetComponent<UIAtlasSimpleBg>()).Url = UrlManager.ModuleAtlasPath("magicWeapon", "xing");
             else
                (Starslist.transform.GetChild(i).GetComponent<UIAtlasSimpleBg>()).Url = UrlManager.ModuleAtlasPath("magicWeapon", "xing1");
        }
    }
    #endregion
    #region 组件
    /// <summary>
    /// Same strip as in the preview window, but the label sits at x -180, is 100 wide, uses style
    /// 107024 and keeps its default pivot.
    /// </summary>
    private GameObject createTitle(GameObject parent, string title, float x = 0, float y = 0)
    {
        GameObject go = UICreate.createGameObject(parent, x, y);
        go.name = "di";
        UISprite di = UICreate.createUISprite(go, "board2",
                                -130, 0, null, MyUISettings.atlas4);
        di.depth = 1;
        UILabel lbl = UICreate.createLabelType(go, title, 107024, -180, 0, 100, 36);
        di.SetDimensions(216, 50);
        return go;
    }

    /// <summary>
    /// Destroys any current model, then requests the bundle named by currentPetid. Every completed
    /// load instantiates a model, because no request counter is used here.
    /// </summary>
    public void refreshList()
    {
        if (petModel != null)
        {
            UnityEngine.Object.Destroy(petModel);
            UnityEngine.Object.Destroy(petModel.transform.parent.gameObject);
            petModel = null;
        }
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(MountAndPetDataCenter.currentPetid, "mounts"), LoadWingComplete, null, null, null, 2);
    }

    /// <summary>
    /// Reads currentPetid when the load completes, not when it was requested. It names the instance
    /// after that id, which RayHit compares against, and applies one fixed transform to every pet.
    /// </summary>
    private void LoadWingComplete(LoadParam param)
    {
        var go = UICreate.createGameObject(this.gameObject, 0, 0, 0);
        go.name = "wingModel";
        go.AddComponent<UILabel>();
        petModel = (Instantiate(param.assetbundle.Load(MountAndPetDataCenter.currentPetid, typeof(GameObject))) as GameObject);
        petModel.name = MountAndPetDataCenter.currentPetid;
        petModel.transform.parent = go.transform;
        petModel.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        petModel.transform.localPosition = new Vector3(306, -400, -200);
        petModel.transform.localEulerAngles = new Vector3(0, 180);
        EffectUtil.resetShader(petModel.transform, false, true);
    }
    /// <summary>
    /// Same hit test as the preview window: it adds a BoxCollider the first time, then casts up to
    /// 100 units from the UI camera. A hit counts only when the collider's name equals
    /// currentPetid, and the hit is logged.
    /// </summary>
    private void RayHit()
    {
        if (petModel == null)
            return;
        if (petModel.transform.GetComponent<BoxCollider>() == null)
        {
            BoxCollider c = petModel.transform.gameObject.AddComponent<BoxCollider>();
            c.size = new Vector3(80f, 100f, 100f);
            c.center = new Vector3(0, 100.0f, 0.0f);
        }
        RaycastHit hitInfo;
        Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hitInfo, 100) && hitInfo.collider.gameObject.name == MountAndPetDataCenter.currentPetid)
        {
            Debug.Log("========" + hitInfo.collider.name);
            isHitMounter = true;
            rotationObj = hitInfo.collider.gameObject;

        }
        else
        {
            isHitMounter = false;
        }
    }

    /// <summary>
    /// Same input handling as the preview window. A mouse press or touch Began re-runs the hit
    /// test. Then each frame of horizontal drag or swipe rotates the model 5 degrees about world
    /// up, in the direction opposite the movement's sign.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RayHit();
        }
        //电脑
        if (isHitMounter)
        {
            if (Input.GetMouseButton(0))
            {
                if (Input.GetAxis("Mouse X") > 0)
                {
                    rotationObj.transform.Rotate(Vector3.up, -5f, Space.World);
                }
                if (Input.GetAxis("Mouse X") < 0)
                {
                    rotationObj.transform.Rotate(Vector3.up, 5, Space.World);
                }
            }
        }
        if (Input.touchCount > 0)
        {
            tTouch = Input.GetTouch(0);
            if (tTouch.phase == TouchPhase.Began)
            {
                RayHit();
            }
            else if ((isHitMounter) && (tTouch.phase == TouchPhase.Moved))
            {
                newx = tTouch.deltaPosition.x;
                //往右滑动
                if (newx < 0)
                {
                    rotationObj.transform.Rotate(Vector3.up, 5, Space.World);
                }
                //往左滑动
                else if (newx > 0)
                {
                    rotationObj.transform.Rotate(Vector3.up, -5f, Space.World);
                }
            }
        }
    }
    #endregion
}
