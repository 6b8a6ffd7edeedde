/*
 * Popup shown after a pet grade-up. While it is open it hides PetGrowUpPanel's own model, and
 * destroy shows that model again. It shows a dimmed backdrop, a result image, the current pet's
 * name, an OK button and an effect, then loads the pet's 3D model from an asset bundle.
 * MountAndPetDataCenter.currentPetid picks the model, the name and the per-pet placement. After
 * loading, dragging the model with the mouse or a finger turns it about its vertical axis.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;


public class PetGrowGradeWindow : SubWindow
{
    /// <summary>
    /// Set by RayHit when a press lands on the model; Update rotates only while this is true.
    /// </summary>
    private bool isHitMounter = false;
    protected override void OnStart()
    {
        z = -201;
        InitUI();
    }
    GameObject petModel;
    private string petModelid;
    /// <summary>
    /// Gives the model back to PetGrowUpPanel before unloading unused assets and tearing down the
    /// window.
    /// </summary>
    public override void destroy()
    {
        if (PetGrowUpPanel.instance != null)
        {
            PetGrowUpPanel.instance.isshowmodel = true;
            PetGrowUpPanel.instance.HidepetModel(true);
        }
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }
    /// <summary>
    /// Hides the panel's model first, so only this window's model shows while it is open.
    /// </summary>
    void InitUI()
    {
        if (PetGrowUpPanel.instance != null)
        {
            PetGrowUpPanel.instance.isshowmodel = false;
            PetGrowUpPanel.instance.HidepetModel(false);
        }
        setSize(1, 1);

        UISprite black_bg = UICreate.createUISprite(content, "black_bg", 0, 0, new UIEventListener.VoidDelegate(OnBtnClick));
        black_bg.transform.localPosition = new Vector3(0, 0, -100);

        // Giving the backdrop the same name as the button means OnBtnClick closes the window on a
        // click anywhere on it, not only on OK.
        black_bg.name = "OKBtn";
        black_bg.SetDimensions(1500, 1500);
        black_bg.alpha = 0.8f;
        black_bg.depth = 0;

        Image nextImage = UICreate.createImage(this.gameObject, UrlManager.GetImagesPath("bg/shengjiechenggong.png"), 0, 0, 572, 526);
        nextImage.setEnable(false);
        nextImage.setGray(false);
        nextImage.setDepth(getParentDepth() + 5);
        UICreate.createUIAtlasImage(nextImage.gameObject, UrlManager.ModuleAtlasPath("magicWeapon", "shengjiechenggong_2"), 0, 215, 273, 60).setDepth(getParentDepth() + 6);
        UILabel nextName = UICreate.createLabelType(nextImage.gameObject, "", 101022, 0, -180, 1, 1, 20);
        nextName.depth = getParentDepth() + 6;
        // The name comes from currentPetid, so that id must already be set, for example by
        // SetcurrentPetid, before this window opens.
        nextName.text = JsonUtil.getString(MountEvolutionConfig.getPetConfig(), MountAndPetDataCenter.currentPetid+".name");



        Button okbtn = UICreate.createButton(nextImage.gameObject, LanUtil.getValue(264022), 0, -236, 154, 56, 28);
        okbtn.name = "OKBtn";

        okbtn.setDepth(getParentDepth() + 6);
        okbtn.setSize(133, 46);
        okbtn.onClick = new UIEventListener.VoidDelegate(OnBtnClick);
        okbtn.styleName = "ButtonOrange";//这里可以改变按钮的样式		

        UICreate.createEffect(this.gameObject, UrlManager.ModelPath("GUI_rankup", "effects/mainUI"),10,-26);
        refreshList();
    }

    void OnBtnClick(GameObject go)
    {
        if (go.name == "OKBtn")
        {
            destroy();
        }
    }

    /// <summary>
    /// Destroys any model already shown, so repeated calls replace the model instead of stacking
    /// copies; the load is asynchronous and finishes in LoadWingComplete.
    /// </summary>
    public void refreshList()
    {
        if (petModel != null)
        {
            GameObject.Destroy(petModel);
            petModel = null;
        }
        // Kept in a field because the load callback needs it as the asset name to pull from the
        // bundle.
        petModelid = JsonUtil.getString(MountEvolutionConfig.getPetConfig(), MountAndPetDataCenter.currentPetid + ".UImodelID");

        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(petModelid, "mounts"), LoadWingComplete, null, null, null, 2);
    }
    /// <summary>
    /// Wraps the instance in a holder object and names the instance after currentPetid, which
    /// RayHit relies on to recognise clicks on it.
    /// </summary>
    private void LoadWingComplete(LoadParam param)
    {

        var gog = UICreate.createGameObject(gameObject, 0, 0, 0);
        gog.name = "wingModel";
        gog.AddComponent<UILabel>();
        petModel = Instantiate(param.assetbundle.Load(petModelid, typeof(GameObject))) as GameObject;
        petModel.name = MountAndPetDataCenter.currentPetid;
        petModel.transform.parent = gog.transform;
        // Render queue 3500 - 5 = 3495.
        EffectUtil.SetRenderQueue(petModel.transform, 3500 - 5);
        // Per-pet scale, position and tilt. Ids not listed keep the prefab's transform, and
        // 70000003 keeps the prefab's rotation and sits lower, at -250.
        switch (MountAndPetDataCenter.currentPetid)
        {
            case "70000001":
                petModel.transform.localScale = new Vector3(5, 5, 5);
                petModel.transform.localPosition = new Vector3(0, -150, -200);
                petModel.transform.localEulerAngles = new Vector3(20, 180,0);
                break;
            case "70000002":
                petModel.transform.localScale = new Vector3(5, 5, 5);
                petModel.transform.localPosition = new Vector3(0, -145, -200); petModel.transform.localEulerAngles = new Vector3(20, 180, 0);
                break;
            case "70000003":
                petModel.transform.localScale = new Vector3(5, 5, 5);
                petModel.transform.localPosition = new Vector3(0, -250, -200);
                break;
            case "70000004":
                petModel.transform.localScale = new Vector3(5, 5, 5);
                petModel.transform.localPosition = new Vector3(0, -150, -200); petModel.transform.localEulerAngles = new Vector3(10, 180, 0);
                break;
            case "70000005":
                petModel.transform.localScale = new Vector3(5, 5, 5);
                petModel.transform.localPosition = new Vector3(0, -150, -200);
                petModel.transform.localEulerAngles = new Vector3(20, 180, 0);
                break;

            case "70000006":
                petModel.transform.localScale = new Vector3(5, 5, 5);
                petModel.transform.localPosition = new Vector3(0, -150, -200);
                petModel.transform.localEulerAngles = new Vector3(20, 180, 0);
                break;
            case "70000007":
                petModel.transform.localScale = new Vector3(5, 5, 5);
                petModel.transform.localPosition = new Vector3(0, -150, -200);
                petModel.transform.localEulerAngles = new Vector3(20,180, 0);
                break;
            case "70000008":
                petModel.transform.localScale = new Vector3(5, 5, 5);
                petModel.transform.localPosition = new Vector3(0, -150, -200);
                petModel.transform.localEulerAngles = new Vector3(20, 180,0);
                break;
        }

        EffectUtil.resetShader(petModel.transform, false);     
    }

    private GameObject rotationObj;
    /// <summary>
    /// Adds a collider to the model once, on the first press. A hit counts only if the ray meets an
    /// object named after currentPetid within 100 units; any other press clears isHitMounter and
    /// stops rotation.
    /// </summary>
    private void RayHit()
    {
        if (petModel == null) return;
        if (petModel.transform.GetComponent<BoxCollider>() == null)
        {
            BoxCollider box = petModel.transform.gameObject.AddComponent<BoxCollider>();
            box.size = new Vector3(80, 100, 100);
            box.center = new Vector3(0 , 100, 0);
         
        }
        RaycastHit hit;

        Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit, 100.0f) && hit.collider.gameObject.name == MountAndPetDataCenter.currentPetid)
        {
            Debug.Log("========" + hit.collider.name);
         
            isHitMounter = true;
            rotationObj = hit.collider.gameObject;
        }
        else
        {
            isHitMounter = false;
        }
         


    }
    /// <summary>
    /// Mouse and touch input work the same way. Each frame with sideways movement turns the model
    /// by a fixed 5 degrees whatever the speed, and moving right gives -5.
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
        // Only the first touch is read; a new touch re-runs the hit test, so rotation follows
        // whichever press last landed on the model.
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
    /// Kept as fields, though Update rewrites them each frame before reading them.
    /// </summary>
    private Touch tTouch;
    private float newx;
}
