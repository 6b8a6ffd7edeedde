/*
 * Previews pets one at a time. The left side has a horizontal drag list built from the config's
 * "allPet" entries. The right side shows the selected pet's name, skills and growth percentage,
 * along with a 3D model. OnStart loads the pet config and builds the UI. When the list finishes
 * building, the first cell is clicked after a short delay. Every selection runs through
 * OnMWCeilBtnClick, which sets curid and then rebuilds the model, skills and growth text from it.
 * Models load asynchronously, and a sequence counter drops results that arrive late. Update spins
 * the model on a mouse drag or a one-finger swipe, but only after a press has hit the model.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;
using LuaInterface;
using AssemblyCSharp;
using Object = UnityEngine.Object;

public class PetGrowUpShowWindow :SubWindow
{
    /// <summary>
    /// Filled in OnStart before InitUI runs. Every lookup keys into it as curid + "." + field, or
    /// as "allPet".
    /// </summary>
    private Dictionary<string, object> petDataConfig; 
    private Dictionary<string, List<int>> petSkillconfig = new Dictionary<string, List<int>>();
	public GameObject curBtn;
	public int curMwindex = 0;
    public List<object> ALLMw;
    private GameObject petModel = null;
    private string petModelid;
    /// <summary>
    /// Incremented on each model request. A load callback only continues if the value it captured
    /// still equals this field, so only the newest request instantiates a model.
    /// </summary>
    private int petModelLoadSeq = 0;
    private UILabel GrowUptxt;
    private GameObject skilllistGo;
    private DragList dragList;
    /// <summary>
    /// Set in InitUI and cleared in destroy, so it stays null while no window is open.
    /// </summary>
    public static PetGrowUpShowWindow instance;
    /// <summary>
    /// The selected pet id. SetGrowUptxt parses it as an int, so it must be numeric.
    /// </summary>
    public string curid;
    public UILabel ModelNameTxt;
    /// <summary>
    /// Set by RayHit when a press lands on the model's collider. Update rotates the model only
    /// while it is true.
    /// </summary>
    private bool isHitMounter = false;
    private GameObject rotationObj;
    Touch tTouch;
    private float newx;

    protected override void OnStart()
    {
        z = -550;
        petDataConfig = MountEvolutionConfig.getPetConfig();
        InitUI();
    }

    /// <summary>
    /// Unloads unused assets, sends SHOW_GROW_MODEL, clears the static instance and
    /// MountAndPetDataCenter.NOWMWGrowupCell, and only then runs the base teardown.
    /// </summary>
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().SendNotification("SHOW_GROW_MODEL");
        instance = null;
        MountAndPetDataCenter.NOWMWGrowupCell = null;
        base.destroy();
    }

    private void ShowSkillbyindex()
    {
        // Clears the previous pet's skill cells. Unity's Destroy takes effect at the end of the
        // frame, so the children keep their indices while this loop runs.
        if (skilllistGo.transform.childCount > 0)
        {
            for (int i = 0; i < skilllistGo.transform.childCount; i++)
            {
                GameObject curChild = skilllistGo.transform.GetChild(i).gameObject;
                UnityEngine.Object.Destroy(curChild);
            }
        }
        // Each Skilllist entry is a list whose element 0 is the skill id and element 1 is the
        // level. The config must contain a Skilllist for curid.
        List<object> Skilllist = JsonUtil.getMiniObject(petDataConfig, curid + ".Skilllist") as List<object>;
        for (int i = 0; i < Skilllist.Count; i++)
        {
            List<object> skillone = Skilllist[i] as List<object>;
            string SkillId = skillone[0].ToString();
            string SkilllLevel = skillone[1].ToString();

            int x;
            int y;
            // The first two skills go on the top row at y -138, and every later skill sits 90
            // lower. x steps by 85 from -126: i=0 gives -126, i=1 gives -41, i=2 gives -126 on the
            // second row, i=3 gives -41 and i=4 gives 44.
            if (i <= 1)
            {
                x = -126 + i * 85;
                y = -138;
            }
            else
            {
                x = -126 + (i - 2) * 85;
                y = -138 - 90;
            }
            // Each skill becomes a 70x70 cell, and its level is shown as "Lv." followed by the
            // level.
            PetSkillItemCell cell = new PetSkillItemCell(skilllistGo, SkillId, x, y, 70, 70);
            cell.labValue.text = "Lv." + SkilllLevel;
        }
    }
    #region 基础信息
    private void InitUI()
	{
        instance = this;

        setSize(770 + 30, 440);
		abt = LanUtil.getValue (264044);

        //Left
        GameObject leftGo = UICreate.createGameObject(this.content, 0f, 0f);
        leftGo.name = "LeftPanel";
        UISprite mask = UICreate.createUIAtlasSimpleBg(leftGo, UrlManager.ModuleAtlasPath("magicWeapon","fqdz"), 365, -170, 380, 348);
        
        ModelNameTxt = UICreate.createLabelType(mask.gameObject,LanUtil.getValue(264026), 101026, 146, 90, 30, 156, 20);

        GameObject rightGo = UICreate.createGameObject(this.content, 0f, 0f);
        rightGo.name = "RightPanel";
        GameObject d1 = createTitle(rightGo, LanUtil.getValue(264046), 814 , 16);
        GameObject d2 = createTitle(rightGo, LanUtil.getValue(264047), 814, -100);
        GrowUptxt = UICreate.createLabelType(rightGo, LanUtil.getValue(264048), 108022, 600,-22, 200, 30, 20);

        skilllistGo = UICreate.createGameObject(rightGo, 765f, -35);
        // Each element of this list becomes the data for one MWGrowupCell once setListData is
        // called below.
        ALLMw = JsonUtil.getMiniObject(petDataConfig, "allPet") as List<object>;
        // 左侧可拖动列表
        dragList = new DragList(content, new Vector4(0, -180, 206, 430), DragList.Horizontal, "dragList");
        dragList.setCell<MWGrowupCell>(78, 206, 1, 1, 0f, 0);
        dragList.setLocation(105, 26);
        dragList.setBarVisible(false);
       
		// Draws the list one depth level above the parent panel.
		int depth = getParentDepth() + 1;
		dragList.depth=depth;
        dragList.dragable(true);
        // Runs OnComplete once the list has built its cells, which leads to the first pet being
        // selected automatically.
        dragList.onComplete = OnComplete;
        dragList.setListData(ALLMw);

    }

    private void OnComplete(GameObject go)
    {
        // Invoke finds the method by its name string, so renaming Choicefirst without updating
        // this string stops the automatic selection.
        this.Invoke("Choicefirst", 0.2f);
    }

    private void Choicefirst()
    {
        // Calls the first cell's onAllClick with that cell's own GameObject, which is the same
        // path a user tap takes. The list must contain at least one cell.
        dragList.getTileList.cellList[0].GetComponent<MWGrowupCell>().onAllClick(dragList.getTileList.cellList[0].gameObject);
    }
    public void SetGrowUptxt()
    {
        // Computes the percentage from the id's offset above 70000001. For example, curid
        // "70000003" gives (2 * 8) + 4 = 20, so the label shows "20%".
        GrowUptxt.text = LanUtil.getValue(264049) + ((int.Parse(curid) - 70000001) * 8 + 4).ToString() + "%";
    }

	/// <summary>
	/// curid is assigned first because the name lookup, refreshList, ShowSkillbyindex and
	/// SetGrowUptxt all read it.
	/// </summary>
	public void OnMWCeilBtnClick(string id)
	{
		curid = id;
        ModelNameTxt.text = JsonUtil.getString(petDataConfig, curid + ".name");
        refreshList();
        ShowSkillbyindex();
        SetGrowUptxt();
	}
    #endregion

    /// <summary>
    /// Destroys the current model together with the wrapper object LoadWingComplete created for it,
    /// then requests the bundle for the new modelID.
    /// </summary>
    public void refreshList()
    {
        if (petModel != null)
        {
            UnityEngine.Object.Destroy(petModel);
            UnityEngine.Object.Destroy(petModel.transform.parent.gameObject);
            petModel = null;
        }
        petModelid = JsonUtil.getString(petDataConfig, curid + ".modelID");
        // Example: selecting pet A takes seq 1, then selecting B before A's bundle arrives takes
        // seq 2. A's callback sees 1 != 2 and is dropped, and only B's model is built.
        int seq = ++petModelLoadSeq;
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(petModelid, "mounts"), p => { if (seq == petModelLoadSeq) LoadWingComplete(p); }, null, null, null, 2);

    }

    /// <summary>
    /// Creates a "Model" wrapper under the window at the origin, instantiates the asset named
    /// petModelid from the bundle, and parents the instance to that wrapper.
    /// </summary>
    private void LoadWingComplete(LoadParam param)
    {
        var go = UICreate.createGameObject(this.gameObject, 0, 0, 0);
        go.name = "Model";
        go.AddComponent<UILabel>();
        petModel = (Instantiate(param.assetbundle.Load(petModelid, typeof(GameObject))) as GameObject);
        // RayHit matches the collider name against petModelid + "1", so this suffix and that check
        // must change together.
        petModel.name = petModelid + "1";
        petModel.transform.parent = go.transform;
        //判断坐骑id  设置坐骑位置
        if (petModelid == "70000001")
        {
            petModel.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            petModel.transform.localPosition = new Vector3(360, -438, -200);
            petModel.transform.localEulerAngles = new Vector3(20, 180);

        }
        else if(petModelid == "70000002")
        {
            petModel.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            petModel.transform.localPosition = new Vector3(360, -386, -200);
            petModel.transform.localEulerAngles = new Vector3(20, 180);
        }
        else if (petModelid == "70000003")
        {
            petModel.transform.localScale = new Vector3(1f, 1f, 1f);
            petModel.transform.localPosition = new Vector3(360, -355, -200);
        }
        else if (petModelid == "70000004")
        {
            petModel.transform.localScale = new Vector3(2f, 2f, 2f);
            petModel.transform.localPosition = new Vector3(360, -430, -200);
            petModel.transform.localEulerAngles = new Vector3(10, 180);
        }
        else if (petModelid == "70000005")
        {
            petModel.transform.localScale = new Vector3(1f, 1f, 1f);
            petModel.transform.localPosition = new Vector3(366, -358, -200);
            petModel.transform.localEulerAngles = new Vector3(20, 180);
        }
        else if (petModelid == "70000006")
        {
            petModel.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
            petModel.transform.localPosition = new Vector3(366, -420, -200);
            petModel.transform.localEulerAngles = new Vector3(20, 180);
        }
        else if (petModelid == "70000007")
        {
            petModel.transform.localScale = new Vector3(1f, 1f, 1f);
            petModel.transform.localPosition = new Vector3(366, -358, -200);
            petModel.transform.localEulerAngles = new Vector3(20, 180);
        }
        else if (petModelid == "70000008")
        {
            petModel.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
            petModel.transform.localPosition = new Vector3(366, -358, -200);
            petModel.transform.localEulerAngles = new Vector3(20, 180);
        }
        
        EffectUtil.resetShader(petModel.transform, false, true);
    }

    #region 模型旋转
    /// <summary>
    /// Adds a BoxCollider (80x100x100, centered 100 units up) the first time it runs, so the ray
    /// has something to hit. It then casts up to 100 units from the UI camera through the pointer
    /// position.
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
        // Only a hit whose name matches the model counts. Any other hit, or no hit, clears
        // isHitMounter, so pressing elsewhere stops rotation.
        if (Physics.Raycast(ray, out hitInfo, 100) && hitInfo.collider.gameObject.name == petModelid + "1")
        {
            isHitMounter = true;
            rotationObj = hitInfo.collider.gameObject;

        }
        else
        {
            isHitMounter = false;
        }
    }

    /// <summary>
    /// The mouse rotates the model 5 degrees per frame about world up while the button is held and
    /// it moves horizontally: moving right turns it -5, moving left +5. The amount does not scale
    /// with speed or frame time.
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
        // Uses only the first touch. A Began phase re-runs RayHit, and a Moved phase rotates by
        // the same 5-degree step, with the sign set by the horizontal delta.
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
    #region 组件
    /// <summary>
    /// Builds a titled strip: a 216x50 "board2" sprite at x -130 behind a centered label at x -210,
    /// both inside a container placed at (x, y).
    /// </summary>
    private GameObject createTitle(GameObject parent, string title, float x = 0, float y = 0)
    {
        GameObject go = UICreate.createGameObject(parent, x, y);
        go.name = "di";
        UISprite di = UICreate.createUISprite(go, "board2",
                              -130, 0, null, MyUISettings.atlas4);
        di.depth = 1;
        UILabel lbl = UICreate.createLabelType(go, title, 107023, -210, 0, 160, 36);
        lbl.pivot = UIWidget.Pivot.Center;
        di.SetDimensions(216, 50);
        return go;
    }
#endregion

}
